/*
 * Describes zone categories for the picker with a root folder icon and factories that wrap each
 * category in a tooltip or picker visualizer. The parameterless constructor passes a null status
 * descriptor to the base.
 */
using Eto.Drawing;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Resources;

namespace ArchiCAD.ModelVisualization.Attributes
{
    public sealed class ZoneCategoryPickerDescriptor : PickerDescriptor<ZoneCategory>
    {
        public override Bitmap RootFolder => EtoImages.Folders.ZoneCategory;

        public ZoneCategoryPickerDescriptor() : this(null) { }

        public ZoneCategoryPickerDescriptor(PickerStatusDescriptor pickerStatus) : base(pickerStatus) { }

        public override ITooltipVisualizer CreateTooltipVisualizer(ZoneCategory attribute) => new ZoneCategoryTooltipVisualizer(attribute);
        public override IPickerVisualizer CreatePickerVisualizer(ZoneCategory attribute) => new ZoneCategoryPickerVisualizer(attribute);
    }
}
