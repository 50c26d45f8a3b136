/*
 * Exposes a story's floor number, floor level and name unchanged, for a story selector dialog.
 */
using Eto.Drawing;
using EtoImages = ArchiCAD.Resources.EtoImages;
using Story = ArchiCAD.Model.Viewpoints.Story;

namespace ArchiCAD.ModelVisualization
{
    public class StoryItemSelectorDialogVisualizer : GeneralVisualizer<Story>
    {
        public int FloorNumber => DataValue.FloorNumber;

        public double FloorLevel => DataValue.FloorLevel;

        public string StoryName => DataValue.Name;

        public StoryItemSelectorDialogVisualizer(Story storyItem) : base(storyItem)
        {
        }
    }
}
