/*
 * Wraps a folder for the picker. Instead of drawing anything, it returns one of two shared folder
 * icons and picks the empty one when IsEmpty is set.
 */
using Eto.Drawing;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Resources;

namespace ArchiCAD.ModelVisualization.Attributes
{
    public class FolderPickerVisualizer : GeneralVisualizer<Folder>, IPickerVisualizer
    {
        public string Name => DataValue.Name;
        public ObjectId Id => DataValue.Id;

        public FolderPickerVisualizer(Folder folder) : base(folder) { }

        /// <summary>
        /// The size argument is ignored, and the icon comes back at its own size.
        /// </summary>
        public virtual Image RenderImage(Size size)
        {
            return DataValue.IsEmpty ? EtoImages.Folders.Empty : EtoImages.Folders.General;
        }
    }
}
