/*
 * Owns the shared model database, the command executor and the attribute, viewpoint and property
 * managers, and turns incoming change notifications into .NET events. Init starts all three
 * managers concurrently and wipes every cache if any of them reports failure. Each Notify method
 * ignores a null argument and lets the matching manager update its state first. It raises the
 * Created, Modified or Deleted event only when that step succeeded or returned ids. The static
 * Project instance is the process-wide environment that other classes use, for example to run
 * commands.
 */
using ArchiCAD.Commands.Http;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Database;
using ArchiCAD.Notification;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace ArchiCAD.Environment
{
    public class Environment : IEnvironment
    {
        /// <summary>
        /// Events are raised synchronously on whichever thread resumes after the manager's await,
        /// and raising one with no subscribers does nothing.
        /// </summary>
        public event EventHandler<AttributeEventArgs> AttributeCreated;

        public event EventHandler<AttributeEventArgs> AttributeModified;

        public event EventHandler<AttributeEventArgs> AttributeDeleted;

        public event EventHandler<ModelPenTableEventArgs> ModelPenTableChanged;

        public event EventHandler<ViewpointEventArgs> ViewpointCreated;

        public event EventHandler<ViewpointEventArgs> ViewpointModified;

        public event EventHandler<ViewpointEventArgs> ViewpointDeleted;

        public event EventHandler<ClassificationItemEventArgs> ClassificationItemCreated;

        public event EventHandler<ClassificationItemEventArgs> ClassificationItemModified;

        public event EventHandler<ClassificationItemEventArgs> ClassificationItemDeleted;

        public event EventHandler<ClassificationSystemEventArgs> ClassificationSystemCreated;

        public event EventHandler<ClassificationSystemEventArgs> ClassificationSystemModified;

        public event EventHandler<ClassificationSystemEventArgs> ClassificationSystemDeleted;

        public event EventHandler<PropertyDefinitionEventArgs> PropertyDefinitionCreated;

        public event EventHandler<PropertyDefinitionEventArgs> PropertyDefinitionModified;

        public event EventHandler<PropertyDefinitionEventArgs> PropertyDefinitionDeleted;

        public event EventHandler<PropertyGroupEventArgs> PropertyGroupCreated;

        public event EventHandler<PropertyGroupEventArgs> PropertyGroupModified;

        public event EventHandler<PropertyGroupEventArgs> PropertyGroupDeleted;

        private ArchiCAD.Model.Database.IDatabase ModelDatabase { get; } = GlobalDatabase.Get;

        /// <summary>
        /// A single executor with its own CommunicationHandler is shared by the attribute query and
        /// exposed through CommandExecutor.
        /// </summary>
        private CommandExecutor Executor { get; } = new CommandExecutor(new CommunicationHandler());

        private AttributeManager AttributeManager { get; }

        private ViewpointManager ViewpointManager { get; }

        /// <summary>
        /// PropertyManager takes no constructor arguments, so it is created inline, unlike the
        /// other two managers, which need the database.
        /// </summary>
        private PropertyManager PropertyManager { get; } = new PropertyManager();

        /// <summary>
        /// Only one Global Enviornment: see <see cref="Project"/>
        /// </summary>
        public Environment()
        {
            // Field initializers run before the constructor body, so ModelDatabase and Executor
            // are already set when the managers are built from them.
            AttributeManager = new AttributeManager(ModelDatabase, new AttributeQuery(Executor));
            ViewpointManager = new ViewpointManager(ModelDatabase);
        }

        /// <summary>
        /// Each read builds a fresh provider, but every provider wraps the same manager and so sees
        /// the same cached state.
        /// </summary>
        public IAttributeProvider AttributeProvider => new AttributeProvider(AttributeManager);

        public IViewpointProvider ViewpointProvider => new ViewpointProvider(ViewpointManager);

        public IPropertyProvider PropertyProvider => new PropertyProvider(PropertyManager);

        public IDatabase Database => ModelDatabase;

        public CommandExecutor CommandExecutor => Executor;

        /// <summary>
        /// Static defaults shared by the whole process; the setters let another implementation be
        /// swapped in.
        /// </summary>
        public static IEnvironment Project { get; set; } = new Environment();

        public static IModelSettings ModelSettings { get; set; } = new RhinoDocSettings();

        public static IFontProvider FontProvider { get; set; } = new GH_FontProvider();

        public async Task<bool> Init()
        {
            // The three managers initialise concurrently, and success needs every one of them to
            // return true. An exception from any of them propagates out of the await and skips the
            // Clear below.
            var success = (await Task.WhenAll(
                AttributeManager.Init(),
                ViewpointManager.Init(),
                PropertyManager.Init())
                ).All(r => r);
            
            if (!success)
            {
                // Clears everything so that no manager keeps loaded data while another failed.
                Clear();
                return false;
            }

            return true;
        }

        public void Clear()
        {
            ModelDatabase.Clear();
            AttributeManager.Clear();
            ViewpointManager.Clear();
            PropertyManager.Clear();
        }

        public async Task NotifyAttributeChanges(AttributeArgs ev)
        {
            if (ev is null)
            {
                return;
            }

            // The manager applies the change first, and a false result suppresses the event, so
            // subscribers only hear about changes that reached the cache.
            var success = await AttributeManager.ProcessAttributeChanges(ev.NotificationType, ev.Type, ev.Ids);
            if (!success)
            {
                return;
            }

            switch (ev.NotificationType)
            {
                case AttributeNotificationType.Created:
                    // Attribute events carry the ids from the notification itself. The property
                    // and classification events below instead carry the ids the manager returned.
                    AttributeCreated?.Invoke(this, new AttributeEventArgs(ev.Ids));
                    break;
                case AttributeNotificationType.Modified:
                    AttributeModified?.Invoke(this, new AttributeEventArgs(ev.Ids));
                    break;
                case AttributeNotificationType.Deleted:
                    AttributeDeleted?.Invoke(this, new AttributeEventArgs(ev.Ids));
                    break;
                default:
                    // An unknown notification type throws only after the manager has already
                    // processed the change.
                    throw new NotSupportedException();
            }
        }

        public async Task NotifyAttributeFolderChanges(AttributeFolderArgs ev)
        {
            if (ev is null)
            {
                return;
            }

            // Folder changes are applied to the manager but raise no event, and the manager's
            // result is not checked.
            await AttributeManager.ProcessAttributeFolderChanges(ev.NotificationType, ev.Type, ev.Ids);
        }

        public async Task NotifyActivePenTableChanges()
        {
            var success = await AttributeManager.ProcessModelPenTableChanges();
            if (!success)
            {
                return;
            }

            // Subscribers receive the manager's ActiveModelPens as they stand after processing.
            ModelPenTableChanged?.Invoke(this, new ModelPenTableEventArgs(AttributeManager.ActiveModelPens));
        }

        public async Task NotifyViewpointChanges(ViewpointArgs ev)
        {
            if (ev is null)
            {
                return;
            }

            // The whole args object goes to the viewpoint manager, not just the type and ids.
            var success = await ViewpointManager.ProcessViewpointChanges(ev);
            if (!success)
            {
                return;
            }

            switch (ev.NotificationType)
            {
                case ViewpointNotificationType.Created:
                    ViewpointCreated?.Invoke(this, new ViewpointEventArgs(ev.Ids));
                    break;
                case ViewpointNotificationType.Modified:
                    ViewpointModified?.Invoke(this, new ViewpointEventArgs(ev.Ids));
                    break;
                case ViewpointNotificationType.Deleted:
                    ViewpointDeleted?.Invoke(this, new ViewpointEventArgs(ev.Ids));
                    break;
                default:
                    throw new NotSupportedException();
            }
        }

        public async Task NotifyClassificationItemChanges(ClassificationItemArgs args)
        {
            if (args is null)
            {
                return;
            }

            // Here the manager returns the affected ids instead of a bool; an empty result raises
            // no event.
            var itemIds = await PropertyManager.ProcessClassificationItemChanges(args);

            if (!itemIds.Any())
            {
                return;
            }

            // This switch reads args.Type, whereas the attribute and viewpoint handlers read
            // NotificationType.
            switch (args.Type)
            {
                case ClassificationItemNotificationType.Created:
                    ClassificationItemCreated?.Invoke(this, new ClassificationItemEventArgs(itemIds));
                    break;
                case ClassificationItemNotificationType.Modified:
                    ClassificationItemModified?.Invoke(this, new ClassificationItemEventArgs(itemIds));
                    break;
                case ClassificationItemNotificationType.Deleted:
                    ClassificationItemDeleted?.Invoke(this, new ClassificationItemEventArgs(itemIds));
                    break;
                default:
                    throw new NotSupportedException();
            }
        }

        public async Task NotifyClassificationSystemChanges(ClassificationSystemArgs args)
        {
            if (args is null)
            {
                return;
            }

            // Works like the classification item handler: the events carry the ids returned by
            // PropertyManager, not the raw notification ids.
            var itemIds = await PropertyManager.ProcessClassificationSystemChanges(args);

            if (!itemIds.Any())
            {
                return;
            }

            switch (args.Type)
            {
                case ClassificationSystemNotificationType.Created:
                    ClassificationSystemCreated?.Invoke(this, new ClassificationSystemEventArgs(itemIds));
                    break;
                case ClassificationSystemNotificationType.Modified:
                    ClassificationSystemModified?.Invoke(this, new ClassificationSystemEventArgs(itemIds));
                    break;
                case ClassificationSystemNotificationType.Deleted:
                    ClassificationSystemDeleted?.Invoke(this, new ClassificationSystemEventArgs(itemIds));
                    break;
                default:
                    throw new NotSupportedException();
            }
        }

        public async Task NotifyPropertyDefinitionChanges(PropertyDefinitionArgs args)
        {
            if (args is null)
            {
                return;
            }

            // Property definitions follow the same process-then-raise flow, and an empty id set
            // returns here without an event.
            var itemIds = await PropertyManager.ProcessPropertyDefinitionChanges(args);

            if (!itemIds.Any())
            {
                return;
            }

            switch (args.Type)
            {
                case PropertyDefinitionNotificationType.Created:
                    PropertyDefinitionCreated?.Invoke(this, new PropertyDefinitionEventArgs(itemIds));
                    break;
                case PropertyDefinitionNotificationType.Modified:
                    PropertyDefinitionModified?.Invoke(this, new PropertyDefinitionEventArgs(itemIds));
                    break;
                case PropertyDefinitionNotificationType.Deleted:
                    PropertyDefinitionDeleted?.Invoke(this, new PropertyDefinitionEventArgs(itemIds));
                    break;
                default:
                    throw new NotSupportedException();
            }
        }

        public async Task NotifyPropertyGroupChanges(PropertyGroupArgs args)
        {
            if (args is null)
            {
                return;
            }

            // Property groups follow the same flow: PropertyManager updates first, then one event
            // carrying its returned ids is raised, or none if the set is empty.
            var itemIds = await PropertyManager.ProcessPropertyGroupChanges(args);

            if (!itemIds.Any())
            {
                return;
            }

            switch (args.Type)
            {
                case PropertyGroupNotificationType.Created:
                    PropertyGroupCreated?.Invoke(this, new PropertyGroupEventArgs(itemIds));
                    break;
                case PropertyGroupNotificationType.Modified:
                    PropertyGroupModified?.Invoke(this, new PropertyGroupEventArgs(itemIds));
                    break;
                case PropertyGroupNotificationType.Deleted:
                    PropertyGroupDeleted?.Invoke(this, new PropertyGroupEventArgs(itemIds));
                    break;
                default:
                    // Reached only for an enum value that has no case, by which time the group
                    // change has already been processed.
                    throw new NotSupportedException();
            }
        }
    }
}
