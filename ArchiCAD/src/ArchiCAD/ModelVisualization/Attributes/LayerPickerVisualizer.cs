/*
 * Wraps a layer for the picker with its name and id, plus two extra images that show lock state
 * and wireframe versus shaded style.
 */
using Eto.Drawing;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Resources;

namespace ArchiCAD.ModelVisualization.Attributes
{
    public sealed class LayerPickerVisualizer : GeneralVisualizer<Layer>, IPickerVisualizer
    {
        public string Name => DataValue.Name;
        public ObjectId Id => DataValue.Id;
        public Image IsLocked => DataValue.IsLocked ? EtoImages.Tooltips.Information_Layer_Locked : EtoImages.Tooltips.Information_Layer_Unlocked;
        public Image Style => DataValue.IsWireframe ? EtoImages.Tooltips.Information_Layer_Wired : EtoImages.Tooltips.Information_Layer_Shaded;

        public LayerPickerVisualizer(Layer attribute) : base(attribute) { }

        /// <summary>
        /// The picker image shows visibility as a hidden or visible icon and ignores the requested
        /// size.
        /// </summary>
        public Image RenderImage(Size size)
        {
            return DataValue.IsHidden ? EtoImages.Tooltips.Information_Layer_Hidden : EtoImages.Tooltips.Information_Layer_Visible;
        }
    }
}
