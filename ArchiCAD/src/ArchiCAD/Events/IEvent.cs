/*
 * Event kinds the code distinguishes, and a minimal interface for an event that handles itself.
 * NoChanges is 0, so a default AC_Event_Type is NoChanges.
 */
namespace ArchiCAD.Events
{
    public enum AC_Event_Type
    {
        NoChanges,
        SelectRequested,
        SyncRequested,
        LibraryChanged,
        AttributesChanged,
        AttributeFoldersChanged,
        ViewpointsChanged,
        PropertyDefinitionChanged,
        PropertyGroupChanged,
        PreviewChanged,
        ClassificationItem,
        ClassificationSystem,
        ElementChanged,
        ElementLockChanged,
        ActivePenTableChanged,
    }

    public interface IEvent
    {
        void HandleEvent();
    }
}
