/*
 * Wraps a profile for the picker with its name, id and a width-by-height string, and returns an
 * image fetched beforehand rather than drawing one.
 */
using Eto.Drawing;
using ArchiCAD.Environment;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Resources;

namespace ArchiCAD.ModelVisualization.Attributes
{
    public sealed class ProfilePickerVisualizer : GeneralVisualizer<Profile>, IPickerVisualizer
    {
        private Bitmap Image { get; }
        public string Name => DataValue.Name;
        public ObjectId Id => DataValue.Id;
        public string Size => $"{new Length(DataValue.Width)} x {new Length(DataValue.Height)}";

        public ProfilePickerVisualizer(Profile attribute,Bitmap image) : base(attribute)
        {
            Image = image;
        }

        /// <summary>
        /// The size is ignored, and the same bitmap, possibly null, is returned on every call.
        /// </summary>
        public Image RenderImage(Size size) => Image;
    }
}
