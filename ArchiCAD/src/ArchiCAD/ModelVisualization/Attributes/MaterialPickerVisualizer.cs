/*
 * Wraps a material for the picker. Alongside the name and id, it provides a texture marker that is
 * null when TextureName is null, a small fill pattern swatch, and a full image drawn at any
 * requested size. The swatch is cached across reads, while RenderImage draws a new bitmap every
 * time.
 */
using Eto.Drawing;
using ArchiCAD.Environment;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Resources;

namespace ArchiCAD.ModelVisualization.Attributes
{
    public sealed class MaterialPickerVisualizer : GeneralVisualizer<Material>, IPickerVisualizer
    {
        public string Name => DataValue.Name;
        public ObjectId Id => DataValue.Id;
        public Image Texture => DataValue.TextureName != null ? EtoImages.Tooltips.Information_Texture : null;

        /// <summary>
        /// Together with fillPatternSource, this holds the cached swatch and the exact fill pattern
        /// object it was drawn from.
        /// </summary>
        private Image fillPatternImage;
        private object fillPatternSource;

        /// <summary>
        /// A 20x20 swatch is built on first read and again only when the fill changes. A missing or unresolved fill draws the
        /// missing-image placeholder instead.
        /// </summary>
        public Image FillPattern
        {
            get
            {
                var fillPattern = DataValue.FillPattern?.Get;
                // Because the check compares references, another object for the same pattern
                // forces a redraw, while a null fill keeps returning the cached missing-image
                // swatch once one exists.
                if (fillPatternImage != null && ReferenceEquals(fillPattern, fillPatternSource))
                {
                    return fillPatternImage;
                }

                // The old swatch is disposed before it is replaced, so a swatch returned by an
                // earlier read stops being usable once the fill changes.
                fillPatternImage?.Dispose();
                var bitmap = new Bitmap(new Size(20, 20), PixelFormat.Format32bppRgba);
                using (var graphics = new Graphics(bitmap))
                {
                    if (fillPattern != null)
                    {
                        AttributeDrawer.Draw(fillPattern, graphics, new RectangleF(PointF.Empty, bitmap.Size));
                    }
                    else
                    {
                        AttributeDrawer.DrawMissingImage(graphics, new RectangleF(PointF.Empty, bitmap.Size));
                    }
                }

                fillPatternImage = bitmap;
                fillPatternSource = fillPattern;
                return bitmap;
            }
        }

        public MaterialPickerVisualizer(Material attribute) : base(attribute)
        {
        }

        public Image RenderImage(Size size)
        {
            var bitmap = new Bitmap(size, PixelFormat.Format32bppRgba);
            using (var graphics = new Graphics(bitmap))
            {
                AttributeDrawer.Draw(DataValue, graphics, new RectangleF(PointF.Empty, size));
            }

            return bitmap;
        }
    }
}
