/*
 * Shows a folder using a fixed bitmap given at construction, returned at any size in place of the
 * usual empty or general folder icons.
 */
using Eto.Drawing;
using ArchiCAD.Model.Attributes;

namespace ArchiCAD.ModelVisualization.Attributes
{
    public sealed class RootFolderPickerVisualizer : FolderPickerVisualizer
    {
        private Bitmap Image { get; }

        public RootFolderPickerVisualizer(Folder folder, Bitmap image) : base(folder) => Image = image;

        public override Image RenderImage(Size size) => Image;
    }
}
