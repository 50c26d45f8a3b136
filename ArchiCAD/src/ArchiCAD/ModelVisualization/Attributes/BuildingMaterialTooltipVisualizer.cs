/*
 * Supplies tooltip content for a building material. It provides a type icon, the material's name,
 * three icon-and-text rows (cut fill, cut surface and connection priority) and a 90x90 preview
 * drawn with the pens passed at construction. The row array is rebuilt on every read of
 * AdditionalInformations, so the names it shows follow the material's current references.
 */
using System.Collections.Generic;
using Eto.Drawing;
using ArchiCAD.Environment;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Resources;

namespace ArchiCAD.ModelVisualization.Attributes
{
    public sealed class BuildingMaterialTooltipVisualizer : GeneralVisualizer<BuildingMaterial>, ITooltipVisualizer
    {
        private PenCollection DrawingPens { get; }
        public Bitmap TypeIcon => EtoImages.Tooltips.BuildingMaterial;
        public string Name => DataValue.Name;

        public IEnumerable<TooltipInformation> AdditionalInformations =>
            new[]
            {
                new TooltipInformation()
                {
                    Images = new[] { EtoImages.Tooltips.Information_Fill },
                    Text = CutFillName
                },
                new TooltipInformation()
                {
                    Images = new[] {EtoImages.Tooltips.Information_Surface},
                    Text = CutSurfaceName
                },
                new TooltipInformation()
                {
                    Images = new[] {EtoImages.Tooltips.Information_IntersectionPriority},
                    Text = DataValue.ConnectionPriority.ToString()
                }
            };

        private string CutFillName
        {
            get
            {
                // A null CutFill and a null result from Get both fall back to the localized
                // missing text, so an unresolved reference never throws here.
                var fillPattern = DataValue.CutFill?.Get;
                return fillPattern != null ? fillPattern.Name : Resources.Resources.AC_Model_Visualization_Missing;
            }
        }

        private string CutSurfaceName
        {
            get
            {
                // Uses the same null fallback as the fill name, applied to the cut surface
                // reference.
                var material = DataValue.CutSurface?.Get;
                return material != null ? material.Name : Resources.Resources.AC_Model_Visualization_Missing;
            }
        }

        public BuildingMaterialTooltipVisualizer(BuildingMaterial attribute, PenCollection activeDrawingPens) : base(attribute)
        {
            DrawingPens = activeDrawingPens;
        }

        public Bitmap RenderPreviewImage()
        {
            // The preview size is fixed at 90x90 wherever the tooltip is shown, and a new bitmap
            // is drawn on each call.
            var size = new Size(90, 90);
            var bitmap = new Bitmap(size, PixelFormat.Format32bppRgba);
            using (var graphics = new Graphics(bitmap))
            {
                AttributeDrawer.Draw(DataValue, graphics, new RectangleF(PointF.Empty, size), DrawingPens);
            }

            return bitmap;
        }
    }
}
