/*
 * Story notification kinds; AC_StoryItemManager acts on values 0 to 2 and ignores AC_None (-1).
 */
namespace ArchiCAD.Commands.Get
{
    public enum AC_StoryEvent_Type
    {
        AC_None=-1,
        AC_Created,
        AC_Changed,
        AC_Deleted
    };
}
