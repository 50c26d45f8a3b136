/*
 * Wraps a composite for the picker, exposing its name, id and a thickness string, and draws its
 * image with the pen collection passed at construction.
 */
using Eto.Drawing;
using ArchiCAD.Environment;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Resources;

namespace ArchiCAD.ModelVisualization.Attributes
{
    public sealed class CompositePickerVisualizer : GeneralVisualizer<Composite>, IPickerVisualizer
    {
        private PenCollection DrawingPens { get; }
        public string Name => DataValue.Name;
        public ObjectId Id => DataValue.Id;
        /// <summary>
        /// The Length value is converted to string implicitly, so Length's formatting decides how
        /// the thickness reads.
        /// </summary>
        public string Thickness => new Length(DataValue.Thickness);

        public CompositePickerVisualizer(Composite attribute, PenCollection activeDrawingPens) : base(attribute)
        {
            DrawingPens = activeDrawingPens;
        }

        public Image RenderImage(Size size)
        {
            var bitmap = new Bitmap(size, PixelFormat.Format32bppRgba);
            using (var graphics = new Graphics(bitmap))
            {
                AttributeDrawer.Draw(DataValue, graphics, new RectangleF(PointF.Empty, size), DrawingPens);
            }

            return bitmap;
        }
    }
}
