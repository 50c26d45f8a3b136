/*
 * Builds the tooltip for a composite: a type icon, its name, a 90x90 preview drawn with the active
 * pens, and three information rows. The first row shows thickness and the second shows core status
 * as both an icon and text. The third row carries only icons for the composite's structural uses.
 * All rows are rebuilt on each read, so they follow the composite's current flags.
 */
using System.Collections.Generic;
using Eto.Drawing;
using ArchiCAD.Environment;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Resources;

namespace ArchiCAD.ModelVisualization.Attributes
{
    public sealed class CompositeTooltipVisualizer : GeneralVisualizer<Composite>, ITooltipVisualizer
    {
        private PenCollection DrawingPens { get; }
        public Bitmap TypeIcon => EtoImages.Tooltips.Composite;
        public string Name => DataValue.Name;
        public IEnumerable<TooltipInformation> AdditionalInformations => new[]
        {
            new TooltipInformation()
            {
                Images = new[] {EtoImages.Tooltips.Information_Width},
                Text = Thickness
            },
            new TooltipInformation()
            {
                Images = new[] {CoreStatusImage},
                Text = CoreStatusText
            },
            new TooltipInformation()
            {
                Images = new[] { WallCompatibility, SlabCompatibility, RoofCompatibility, ShellCompatibility },
            }
        };

        /// <summary>
        /// Relies on the implicit Length-to-string conversion, the same one used for the picker's
        /// thickness column.
        /// </summary>
        private string Thickness =>  new Length(DataValue.Thickness);
        /// <summary>
        /// The core labels are literal strings, not resource entries, so they are not localized
        /// like the missing-name text.
        /// </summary>
        private string CoreStatusText => DataValue.IsCore ? "Has Core" : "Without core";
        private Bitmap CoreStatusImage => DataValue.IsCore ? EtoImages.Tooltips.Information_HasCore : EtoImages.Tooltips.Information_NoCore;
        /// <summary>
        /// Each compatibility image picks between a paired true and false icon, and the third
        /// tooltip row lists them in wall, slab, roof, shell order without setting any Text.
        /// </summary>
        private Bitmap RoofCompatibility => DataValue.IsRoof ? EtoImages.Tooltips.Information_RoofCompatible : EtoImages.Tooltips.Information_RoofIncompatible;
        private Bitmap ShellCompatibility => DataValue.IsShell ? EtoImages.Tooltips.Information_ShellCompatible : EtoImages.Tooltips.Information_ShellIncompatible;
        private Bitmap SlabCompatibility => DataValue.IsSlab ? EtoImages.Tooltips.Information_SlabCompatible : EtoImages.Tooltips.Information_SlabIncompatible;
        private Bitmap WallCompatibility => DataValue.IsWall ? EtoImages.Tooltips.Information_WallCompatible : EtoImages.Tooltips.Information_WallIncompatible;

        public CompositeTooltipVisualizer(Composite attribute, PenCollection activeDrawingPens) : base(attribute)
        {
            DrawingPens = activeDrawingPens;
        }

        public Bitmap RenderPreviewImage()
        {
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
