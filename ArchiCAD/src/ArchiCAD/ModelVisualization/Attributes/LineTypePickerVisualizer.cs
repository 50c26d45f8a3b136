/*
 * Wraps a line type for the picker with its name and id, and draws its image through the
 * AttributeDrawer overload that takes no pen collection.
 */
using Eto.Drawing;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Resources;

namespace ArchiCAD.ModelVisualization.Attributes
{
    public sealed class LineTypePickerVisualizer : GeneralVisualizer<LineType>, IPickerVisualizer
    {
        public string Name => DataValue.Name;
        public ObjectId Id => DataValue.Id;

        public LineTypePickerVisualizer(LineType attribute) : base(attribute)
        {
        }

        public Image RenderImage(Size size)
        {
            // Each call allocates and returns a new bitmap of the requested size.
            var bitmap = new Bitmap(size, PixelFormat.Format32bppRgba);
            using (var graphics = new Graphics(bitmap))
            {
                AttributeDrawer.Draw(DataValue, graphics, new RectangleF(PointF.Empty, size));
            }

            return bitmap;
        }
    }
}
