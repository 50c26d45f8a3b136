using static ArchiCAD.Model.Elements.HotlinkModule;

namespace ArchiCAD.ModelVisualization
{
    /// <summary>
    /// Exposes a single hotlink story's number and name for display.
    /// </summary>
    public class HotlinkStoryInfoVisualizer : GeneralVisualizer<StoryInfo>
    {
        /// <summary>
        /// the string viusalization of the story info
        /// </summary>
        public string StoryName
        {
            // Combines the floor number and name, for example floor 2 named "Ground" gives "2.
            // Ground".
            get
            {
                return DataValue.FloorNumber.ToString() + ". " + DataValue.Name;
            }
        }

        /// <summary>
        /// Viusalization of the story number
        /// </summary>
        public int StoryNumber
        {
            get
            {
                return DataValue.FloorNumber;
            }
        }

        /// <summary>
        /// The story info is passed to the base visualizer and read through DataValue.
        /// </summary>
        public HotlinkStoryInfoVisualizer(StoryInfo storyInfo) : base(storyInfo)
        {
        }
    }
}
