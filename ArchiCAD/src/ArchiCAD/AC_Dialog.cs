/*
 * Two custom-drawn Eto controls: a check button that repaints whenever its checked state is set,
 * and an icon item that passes its text and image through to an inner label and image view.
 */
#region Using Directives



using ArchiCAD.Base;
using Eto;
using Eto.Forms;
using Eto.Drawing;

using System.Security.AccessControl;

#endregion

namespace ArchiCAD
{
    namespace Dialogs
    {
        public partial class ImageCheckButton : Drawable
        {
            public bool Checked
            {
                get { return mChecked; }

                set
                {
                    mChecked = value;

                    // Invalidate makes the drawable repaint, so the new checked state shows at
                    // once.
                    Invalidate();
                }
            }
        }

        public partial class IconItem : Drawable
        {
            public string Text
            {
                get { return label.Text; }

                set
                {
                    label.Text = value;
                }
            }

            public Eto.Drawing.Image Image
            {
                get { return imageView.Image; }

                set
                {
                    imageView.Image = value;

                    // A null image shrinks the image view to 0 by 0.
                    imageView.Size = value != null ? value.Size : new Size(0, 0);
                }
            }
        }
    }
}
