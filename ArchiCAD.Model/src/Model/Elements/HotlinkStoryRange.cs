/*
 * Whether a hotlink spans one story or all stories.
 */
namespace ArchiCAD.Model.Elements
{
    public enum HotlinkStoryRange
    {
        SingleStory,
        AllStories
    }
}
