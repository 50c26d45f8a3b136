/*
 * Kinds of change a get command reports, numbered implicitly from No_Changes at 0 to
 * Classification_Changed at 15, with attribute, navigator and connection kinds grouped together.
 */
namespace ArchiCAD.Commands.Get
{
    public enum AC_Command_Get_Type
    {
        No_Changes,
        Select,
        Refresh,
        LibPart_Changes,

        Attribute_Created,
        Attribute_Changed,
        Attribute_Deleted,

        Navigator_Created,
        Navigator_Changed,
        NaviItem_Deleted,

        Connection_Started,
        StoryEvent,
        Property_Changed,
        Connection_Ended,
        Preview_Changed,
        Classification_Changed
    };
}
