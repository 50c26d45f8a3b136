/*
 * Central access point to the connected model: the database, the attribute, viewpoint and property
 * providers, and the CommandExecutor. Init is asynchronous and reports its outcome as a bool, and
 * Clear takes no arguments. The Notify methods take change arguments for each item family and
 * return tasks.
 */
using ArchiCAD.Commands.Http;
using ArchiCAD.Model.Database;
using ArchiCAD.Notification;
using System;
using System.Threading.Tasks;

namespace ArchiCAD.Environment
{
    public interface IEnvironment
    {
        /// <summary>
        /// Each change kind has Created, Modified and Deleted events, except the model pen table,
        /// which has the single ModelPenTableChanged.
        /// </summary>
        event EventHandler<AttributeEventArgs>               AttributeCreated;
        event EventHandler<AttributeEventArgs>               AttributeModified;
        event EventHandler<AttributeEventArgs>               AttributeDeleted;        
        event EventHandler<ModelPenTableEventArgs>           ModelPenTableChanged;
        event EventHandler<ViewpointEventArgs>               ViewpointCreated;
        event EventHandler<ViewpointEventArgs>               ViewpointModified;
        event EventHandler<ViewpointEventArgs>               ViewpointDeleted;
        event EventHandler<ClassificationItemEventArgs>      ClassificationItemCreated;
        event EventHandler<ClassificationItemEventArgs>      ClassificationItemModified;
        event EventHandler<ClassificationItemEventArgs>      ClassificationItemDeleted;
        event EventHandler<ClassificationSystemEventArgs>    ClassificationSystemCreated;
        event EventHandler<ClassificationSystemEventArgs>    ClassificationSystemModified;
        event EventHandler<ClassificationSystemEventArgs>    ClassificationSystemDeleted;
        event EventHandler<PropertyDefinitionEventArgs>      PropertyDefinitionCreated;
        event EventHandler<PropertyDefinitionEventArgs>      PropertyDefinitionModified;
        event EventHandler<PropertyDefinitionEventArgs>      PropertyDefinitionDeleted;        
        event EventHandler<PropertyGroupEventArgs>           PropertyGroupCreated;
        event EventHandler<PropertyGroupEventArgs>           PropertyGroupModified;
        event EventHandler<PropertyGroupEventArgs>           PropertyGroupDeleted;
        

        IDatabase Database { get; }

        IAttributeProvider AttributeProvider { get; }

        IViewpointProvider ViewpointProvider { get; }

        IPropertyProvider PropertyProvider { get; }

        CommandExecutor CommandExecutor { get; }

        Task<bool> Init();

        void Clear();

        Task NotifyAttributeChanges(AttributeArgs ev);

        /// <summary>
        /// Attribute folder changes have no event of their own in this interface.
        /// NotifyActivePenTableChanges takes no arguments.
        /// </summary>
        Task NotifyAttributeFolderChanges(AttributeFolderArgs ev);

        Task NotifyActivePenTableChanges();

        Task NotifyViewpointChanges(ViewpointArgs ev);

        Task NotifyClassificationItemChanges(ClassificationItemArgs args);

        Task NotifyClassificationSystemChanges(ClassificationSystemArgs args);

        Task NotifyPropertyDefinitionChanges(PropertyDefinitionArgs args);

        Task NotifyPropertyGroupChanges(PropertyGroupArgs args);
    }
}
