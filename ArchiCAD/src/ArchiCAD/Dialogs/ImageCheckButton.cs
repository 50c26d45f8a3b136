/*
 * Drawable that toggles its Checked state on each mouse press and paints a light tint when
 * checked, a more transparent tint of the same colour when hovered, and nothing otherwise, then
 * draws a frame and the image centred. Clicks raise CheckedStateChanged, but setting Checked in
 * code does not.
 */
using System;
using Eto.Drawing;
using Eto.Forms;

namespace ArchiCAD.Dialogs
{
    public class ImageCheckButton : Drawable
    {
        private bool mChecked;

        public ImageCheckButton(Image image)
        {
            Image = image;
            Paint += (s, pe) =>
            {
                int width = Width;
                int height = Height;

                Color frameColor = Color.FromArgb(153, 209, 255, 255);
                Color checkColor = Color.FromArgb(204, 232, 255, 255);
                Color hoveredColor = Color.FromArgb(204, 232, 255, 150);

                if (!Checked)
                    pe.Graphics.FillRectangle(Hovered?hoveredColor:Colors.Transparent, 0, 0, width, height);
                else
                    pe.Graphics.FillRectangle(checkColor, 0, 0, width, height);

                pe.Graphics.DrawRectangle(frameColor, 0, 0, pe.ClipRectangle.Width-1, pe.ClipRectangle.Height-1);

                // Draws the image passed to the constructor, so a later change to the Image
                // property does not alter what is painted.
                if (image != null)
                    pe.Graphics.DrawImage(image, (width - image.Width) / 2,(height - image.Height) / 2);
            };
            MouseDown += (object sender, MouseEventArgs e) =>
            {
                // The Checked setter already invalidates, so this second Invalidate only repeats
                // the request.
                Checked = !Checked;
                this.Invalidate();
                if (CheckedStateChanged != null)
                    CheckedStateChanged(this, e);
            };
            MouseEnter += (object sender, MouseEventArgs e) =>
            {
                Hovered = true;
                this.Invalidate();
            };
            MouseLeave += (object sender, MouseEventArgs e) =>
            {
                Hovered = false;
                this.Invalidate();
            };
        }

        public bool Checked
        {
            get { return mChecked; }
            set
            {
                mChecked = value;
                Invalidate();
            }
        }

        public bool Hovered { get; set; }

        public Image Image { get; set; }

        public event EventHandler<EventArgs> CheckedStateChanged;
    }

}
