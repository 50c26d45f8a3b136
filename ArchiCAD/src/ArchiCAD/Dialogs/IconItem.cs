/*
 * A selectable tile that lays out an image beside a word-wrapped label and paints its own
 * background according to its state. The constructor builds the StackLayout, then hooks Paint to
 * fill white, a translucent light blue while hovered, or opaque light blue with a one-pixel border
 * when Selected. MouseEnter and MouseLeave flip Hovered and invalidate the control so the next
 * paint reflects the change.
 */
using Eto.Drawing;
using Eto.Forms;

namespace ArchiCAD.Dialogs
{
    public class IconItem : Drawable
    {
        private readonly ImageView imageView;
        private readonly Label     label;

        public IconItem()
        {
            var layout = new StackLayout
                         {
                             Spacing                   = 5,
                             HorizontalContentAlignment = HorizontalAlignment.Stretch,
                             VerticalContentAlignment   = VerticalAlignment.Center,
                             Orientation                = Orientation.Horizontal
                         };
            imageView               = new ImageView  { Size      = new Size(64, 64) };
            label = new Label { TextAlignment = TextAlignment.Center, Wrap = WrapMode.Word };

            layout.Items.Add(imageView);
            layout.Items.Add(label);

            Content = layout;

            Paint += (s, pe) =>
                     {
                         int width  = Width;
                         int height = Height;

                         var white = Colors.White;

                         // Eto's FromArgb takes red, green, blue, then alpha, so these are opaque
                         // blues except lightColor, whose alpha of 150 makes the hover fill partly
                         // transparent.
                         var borderColor = Color.FromArgb(153, 209, 255, 255);
                         var selectedColor = Color.FromArgb(204, 232, 255, 255);
                         var lightColor    = Color.FromArgb(204, 232, 255, 150);

                         // Selected takes priority over Hovered. Selected is a plain property, so
                         // a change appears only at the next repaint, triggered by Invalidate or a
                         // mouse enter or leave.
                         if (!Selected)
                         {
                             pe.Graphics.FillRectangle(Hovered ? lightColor : white, 0, 0, width, height);
                         }
                         else
                         {
                             pe.Graphics.FillRectangle(selectedColor, 0, 0, width, height);

                             // The edges are drawn at width - 1 and Height - 1 so the border stays
                             // within the control's pixels.
                             pe.Graphics.DrawLine(borderColor, 0, 0, 0, Height);
                             pe.Graphics.DrawLine(borderColor, width - 1, 0, width - 1, Height);
                             pe.Graphics.DrawLine(borderColor, 0, 0, width - 1, 0);
                             pe.Graphics.DrawLine(borderColor, 0, Height - 1, width - 1, Height - 1);
                         }

                         return;
                     };

            MouseEnter += (sender, e) =>
                          {
                              Hovered = true;
                              Invalidate();
                          };
            MouseLeave += (sender, e) =>
                          {
                              Hovered = false;
                              Invalidate();
                          };
        }

        public bool   Selected { get; set; }
        public bool   Hovered  { get; set; }

        public string Text
        {
            get => label.Text;
            set => label.Text = value;
        }

        public Image Image
        {
            get => imageView.Image;
            set
            {
                imageView.Image = value;
                // The view takes the image's own size, replacing the initial 64 by 64; a null
                // image collapses it to 0 by 0.
                imageView.Size  = value != null ? value.Size : new Size(0, 0);
            }
        }

        public Orientation StackOrientation
        {
            set
            {
                // Does nothing if Content has been replaced by something other than a StackLayout.
                var layout = Content as StackLayout;
                if (layout != null)
                {
                    layout.Orientation = value;
                }
            }
        }
    }
}
