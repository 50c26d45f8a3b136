/*
 * Change kinds for each notified item family. All list Created, Modified and Deleted in that
 * order, so the values 0, 1 and 2 match across the separate enums, and the default value of each
 * is Created.
 */
namespace ArchiCAD.Notification
{
    using ArchiCAD.Model;
    using ArchiCAD.Model.Attributes;

    public enum AttributeNotificationType
    {
        Created,
        Modified,
        Deleted,
    }

    public enum AttributeFolderNotificationType
    {
        Created,
        Modified,
        Deleted,
    }

    public enum ViewpointNotificationType
    {
        Created,
        Modified,
        Deleted,
    }

    public enum PropertyDefinitionNotificationType
    {
        Created,
        Modified,
        Deleted,
    }

    public enum PropertyGroupNotificationType
    {
        Created,
        Modified,
        Deleted,
    }

    public enum ClassificationItemNotificationType
    {
        Created,
        Modified,
        Deleted,
    }

    public enum ClassificationSystemNotificationType
    {
        Created,
        Modified,
        Deleted,
    }
}
