/*
 * Keeps a local database of model attributes and their folders in step with the remote model, and
 * holds the active model pen table. Init fills it concurrently: the pen table loads while, for
 * every queryable attribute type, the attributes and their folders are fetched through the
 * attribute query and added to the database. Afterwards, change notifications are routed by kind
 * to add, update or remove steps. Adds and updates fetch the objects again by id, while removals
 * look them up in the local database. All of these go through one batch helper that reports true
 * only when it had at least one non-null item to apply.
 */
using System;
using Grasshopper.Kernel;
using ArchiCAD.Model;
using ArchiCAD.Model.Database;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Collection;
using ArchiCAD.Metadata;
using ArchiCAD.Notification;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ArchiCAD.Environment
{
    public class AttributeManager
    {
        #region ..properties
        private IDatabase Database { get; }
        private IAttributeQuery AttributeQuery { get; }
        private ModelPenTable ModelPenTable { get; }
        /// <summary>
        /// Reads the pen table's current collection on each access, so callers see the new instance
        /// after every pen table Init or Clear.
        /// </summary>
        public PenCollection ActiveModelPens => ModelPenTable.Pens;
        #endregion

        #region ..ctors
        public AttributeManager(IDatabase database, IAttributeQuery attributeQuery)
        {
            Database = database ?? throw new ArgumentNullException();
            AttributeQuery = attributeQuery ?? throw new ArgumentNullException();
            // The pen table shares the same query object, so pens and attributes come from one
            // source.
            ModelPenTable = new ModelPenTable(attributeQuery);
        }
        #endregion

        #region ..methods
        /// <summary>
        /// Starts pen loading and attribute loading together and waits for both. The result is true
        /// only if every part succeeded, so one empty or failed attribute type makes the whole call
        /// false even though the other types were still added.
        /// </summary>
        public async Task<bool> Init()
        {
            bool[] results = await Task.WhenAll(new List<Task<bool>>
            {
                ModelPenTable.Init(),
                InitAttributes(),
            });

            return results.All(result => result);
        }

        public void Clear()
        {
            ModelPenTable.Clear();
        }

        public IEnumerable<TAttribute> Get<TAttribute>() where TAttribute : IAttribute
        {
            return Database.GetObjects<TAttribute>();
        }

        public TAttribute Get<TAttribute>(ObjectId attributeId) where TAttribute : IAttribute
        {
            return Database.GetObject<TAttribute>(attributeId);
        }

        public Tree<Folder> GetFolderStructure<TAttribute>() where TAttribute : IAttribute
        {
            // A folder counts as a child of a parent when the parent's SubfolderIds lists the
            // folder's Id. The tree is built only from folders whose Type equals TAttribute
            // exactly, so folders of other attribute types never appear.
            Tree<Folder>.IsChildOf isChildOf = (folder, parent) => parent.SubfolderIds.Contains(folder.Id);
            return new Tree<Folder>(Database.GetObjects<Folder>().Where(f => f.Type == typeof(TAttribute)), isChildOf);
        }

        public Task<bool> ProcessAttributeChanges(AttributeNotificationType notificationType, Type attributeType, IEnumerable<ObjectId> attributeIds)
        {
            // An unknown notification kind throws here, synchronously, instead of returning a
            // faulted task as RemoveAttributes does for lookup errors.
            switch(notificationType)
            {
                case AttributeNotificationType.Created:
                    return AddAttributes(attributeType, attributeIds);
                case AttributeNotificationType.Modified:
                    return UpdateAttributes(attributeType, attributeIds);
                case AttributeNotificationType.Deleted:
                    return RemoveAttributes(attributeIds);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public Task<bool> ProcessAttributeFolderChanges(AttributeFolderNotificationType notificationType, Type attributeType, IEnumerable<ObjectId> attributeFolderIds)
        {
            switch (notificationType)
            {
                case AttributeFolderNotificationType.Created:
                    return AddFolders(attributeType, attributeFolderIds);
                case AttributeFolderNotificationType.Modified:
                    return UpdateFolders(attributeType, attributeFolderIds);
                case AttributeFolderNotificationType.Deleted:
                    return RemoveFolders(attributeFolderIds);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// A pen table change reloads the whole active table rather than applying individual
        /// changes; on failure the previous pens stay in place.
        /// </summary>
        public Task<bool> ProcessModelPenTableChanges()
        {
            return ModelPenTable.Init();
        }

        #region ..privates
        private async Task<bool> AddAttributes(Type type, IEnumerable<ObjectId> attributeIds)
        {
            // With the AttributeQuery implementation, a non-queryable type or a failed request
            // gives null here, which the batch helper turns into false.
            var attributes = await AttributeQuery.GetAttributes(type, attributeIds);
            return ExecuteBatchOperation(attributes, attribute => Database.AddObject(attribute));
        }

        private async Task<bool> UpdateAttributes(Type type, IEnumerable<ObjectId> attributeIds)
        {
            var attributes = await AttributeQuery.GetAttributes(type, attributeIds);
            return ExecuteBatchOperation(attributes, attribute => Database.UpdateObject(attribute));
        }

        private Task<bool> RemoveAttributes(IEnumerable<ObjectId> ids)
        {
            try
            {
                // ToList forces every database lookup to run now, inside the try, so a failing
                // lookup becomes a faulted task instead of escaping later during enumeration.
                var attributes = ids.Select(id => Database.GetObject<IAttribute>(id)).ToList();
                return Task.FromResult(ExecuteBatchOperation(attributes, attribute => Database.RemoveObject(attribute)));
            }
            catch (Exception err)
            {
                return Task.FromException<bool>(err);
            }
        }

        private async Task<bool> AddFolders(Type type, IEnumerable<ObjectId> ids)
        {
            var attributes = await AttributeQuery.GetFolders(ids);
            return ExecuteBatchOperation(attributes, folder => Database.AddObject(folder));
        }

        private async Task<bool> UpdateFolders(Type type, IEnumerable<ObjectId> ids)
        {
            var attributes = await AttributeQuery.GetFolders(ids);
            return ExecuteBatchOperation(attributes, folder => Database.UpdateObject(folder));
        }

        private Task<bool> RemoveFolders(IEnumerable<ObjectId> ids)
        {
            try
            {
                var attributes = ids.Select(id => Database.GetObject<Folder>(id)).ToList();
                return Task.FromResult(ExecuteBatchOperation(attributes, folder => Database.RemoveObject(folder)));
            }
            catch (Exception err)
            {
                return Task.FromException<bool>(err);
            }
        }

        private async Task<bool> QueryAttributes(Type type)
        {
            try
            {
                // Any failure, including one during the database adds, is reported as false rather
                // than thrown, so one type cannot fault the Task.WhenAll in InitAttributes.
                IEnumerable<IAttribute> attributes = await AttributeQuery.GetAttributes(type);
                return ExecuteBatchOperation(attributes, attribute => Database.AddObject(attribute));
            }
            catch (Exception)
            {
                return false;
            }
        }

        private async Task<bool> QueryAttributeFolders(Type type)
        {
            try
            {
                IEnumerable<Folder> folders = await AttributeQuery.GetFolders(type);
                return ExecuteBatchOperation(folders, folder => Database.AddObject(folder));
            }
            catch (Exception)
            {
                return false;
            }
        }
        private async Task<bool> InitAttributes()
        {
            // Selects each type from ObjectTypeDatabase that implements IAttribute and is
            // queryable, and starts two tasks per type: one for attributes and one for their
            // folders. For three such types, WhenAll waits on six tasks.
            bool[] results = await Task.WhenAll(ObjectTypeDatabase.Query(t => typeof(IAttribute).IsAssignableFrom(t) && AttributeAccessor.IsQueryable(t)).SelectMany(attributeType => new[]
            {
                QueryAttributes(attributeType),
                QueryAttributeFolders(attributeType),
            }));

            return results.All(retValue => retValue);
        }

        /// <summary>
        /// Applies the predicate to each non-null item and returns true once it has run on at least
        /// one. Null or all-null input returns false, and the predicate's own bool return does not
        /// affect the result.
        /// </summary>
        private bool ExecuteBatchOperation(IEnumerable<IObject> items, Predicate<IObject> predicate)
        {
            if (items == null)
                return false;

            // Where is lazy and is enumerated twice, once by Any and once by the loop, so items is
            // read twice.
            IEnumerable<IObject> attributes = items.Where(i => i != null);
            if (!attributes.Any())
                return false;

            foreach (IObject attribute in attributes)
                predicate(attribute);
            return true;
        }
        #endregion
        #endregion
    }
}
