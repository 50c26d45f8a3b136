/*
 * Gives a story a label that puts its floor number first. Example: floor 2 named "Level" becomes
 * "2. Level". The floor number is also exposed on its own.
 */
using Story = ArchiCAD.Model.Viewpoints.Story;

namespace ArchiCAD.ModelVisualization
{
    public class HotlinkStoryVisualizer : GeneralVisualizer<Story>
    {
        public string StoryName => DataValue.FloorNumber + ". " + DataValue.Name;
        public int StoryNumber => DataValue.FloorNumber;

        public HotlinkStoryVisualizer(Story storyItem) : base(storyItem)
        {
        }
    }
}
