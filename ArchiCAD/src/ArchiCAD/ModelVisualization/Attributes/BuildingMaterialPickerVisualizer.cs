/*
 * Wraps a building material for the picker: the name, name id and object id come straight from the
 * wrapped value, and the picker image is drawn on request using the pen collection passed in at
 * construction.
 */
using Eto.Drawing;
using ArchiCAD.Environment;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Resources;

namespace ArchiCAD.ModelVisualization.Attributes
{
    public sealed class BuildingMaterialPickerVisualizer : GeneralVisualizer<BuildingMaterial>, IPickerVisualizer
    {
        private PenCollection DrawingPens { get; }
        public string Name => DataValue.Name;
        public string NameId => DataValue.NameId;
        public ObjectId Id => DataValue.Id;

        public BuildingMaterialPickerVisualizer(BuildingMaterial attribute, PenCollection activeDrawingPens) : base(attribute)
        {
            DrawingPens = activeDrawingPens;
        }

        public Image RenderImage(Size size)
        {
            // Each call draws into a new 32-bit RGBA bitmap of the requested size, which is
            // returned and not kept.
            var bitmap = new Bitmap(size, PixelFormat.Format32bppRgba);
            using (var graphics = new Graphics(bitmap))
            {
                AttributeDrawer.Draw(DataValue, graphics, new RectangleF(PointF.Empty, size), DrawingPens);
            }

            return bitmap;
        }
    }
}
