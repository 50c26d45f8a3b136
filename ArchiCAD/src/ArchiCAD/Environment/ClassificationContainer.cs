/*
 * Caches Archicad classification systems, each mapped to a tree of its classification items, and
 * keeps a separate availability handler in step with the item ids. Init queries all system ids,
 * fetches each system and its item trees, and grafts those trees under a blank root before storing
 * them. The add, update and remove methods take notification args, query the affected objects
 * again and patch the dictionary or the trees in place. They return the ids that actually changed.
 * Item lookups scan flattened trees. The public methods that talk to Archicad catch exceptions and
 * return false or an empty sequence, and Clear empties both stores together.
 */
using ArchiCAD.Collection;
using ArchiCAD.Commands;
using ArchiCAD.Commands.Http;
using ArchiCAD.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ArchiCAD.Notification;
using ClassificationItem = ArchiCAD.Model.ClassificationItem;
using ClassificationSystem = ArchiCAD.Model.ClassificationSystem;
using static ArchiCAD.Environment.Environment;

namespace ArchiCAD.Environment
{
    /// <summary>
    /// Each instance keeps its own cache in instance properties, so Init, the notification methods
    /// and the lookups must all be called on the same instance.
    /// </summary>
    public class ClassificationContainer
    {
        /// <summary>
        ///     Fetch classification system availability from Archicad.
        /// </summary>
        /// <returns>True on success.</returns>
        public async Task<bool> Init()
        {
            try
            {
                // Two round trips start the load: first the ids of every classification system,
                // then the system objects for those ids.
                var classificationSystemIds = await Project.CommandExecutor.Execute(new GetClassificationSystemIds());
                var classificationSystems = await GetClassificationSystems(classificationSystemIds);
                foreach (var classificationSystem in classificationSystems)
                {
                    var classificationItemTrees = await Project.CommandExecutor.Execute(new GetClassificationItemTree(classificationSystem.Id));
                    // The root holds a blank ClassificationItem so that several top-level trees
                    // returned for one system can share one tree. Later top-level items are
                    // attached under this same root.
                    var classificationItemTree = new Tree<ClassificationItem>(new TreeNode<ClassificationItem>(new ClassificationItem()));
                    foreach (var child in classificationItemTrees)
                    {
                        // Each returned tree's root becomes a child of the blank root. For
                        // example, top-level items A and B give a tree with root → {A, B}.
                        classificationItemTree.Root.Add(child.Root);
                    }

                    // This fails when an equal system key is already stored, for example when Init
                    // runs twice without Clear. Systems stored earlier in this loop stay cached
                    // after the early false.
                    if (!AddClassificationSystem(classificationSystem, classificationItemTree))
                    {
                        return false;
                    }

                    // Ids are taken from the command's own trees, so the blank placeholder root is
                    // not among the ids registered here.
                    var classificationItemIds = classificationItemTrees.SelectMany(tree => tree.Flatten().Select(node => node.Data.Id));
                    // Availability is registered one system at a time. A false result stops Init,
                    // leaving the systems already added in place.
                    if (!await AvailabilityHandler.AddAvailability(classificationItemIds))
                    {
                        return false;
                    }
                }

                return true;
            }
            catch (Exception)
            {
            }

            // This is reached only after an exception, because every path through the try returns.
            return false;
        }

        /// <summary>
        ///     Remove cached classification system availability.
        /// </summary>
        public void Clear()
        {
            // Both stores are cleared together so availability never lists items that are no
            // longer in any cached tree.
            Classifications.Clear();
            AvailabilityHandler.Clear();
        }

        /// <summary>
        ///     Get available classification systems.
        /// </summary>
        /// <returns>The available classification systems.</returns>
        public IEnumerable<ClassificationSystem> GetClassificationSystems()
        {
            return Classifications.Keys;
        }

        /// <summary>
        ///     Get the classification system specified by its id.
        /// </summary>
        /// <param name="classificationSystemId">A classification system id.</param>
        /// <returns>The classification system.</returns>
        public ClassificationSystem GetClassificationSystem(ObjectId classificationSystemId)
        {
            // This is a linear scan matching on Id rather than a dictionary lookup, and it returns
            // null when no cached system has that id.
            return Classifications.Keys.FirstOrDefault(cSystem => cSystem.Id == classificationSystemId);
        }

        /// <summary>
        ///     Get classification system tree for the given classification system.
        /// </summary>
        /// <param name="classificationSystemId">A classification system id.</param>
        /// <returns>The classification system tree.</returns>
        public Tree<ClassificationItem> GetClassificationItemTree(ObjectId classificationSystemId)
        {
            var classificationSystem = GetClassificationSystem(classificationSystemId);
            if (classificationSystem == null)
            {
                return null;
            }

            // The second lookup goes through the dictionary's key equality and can still miss if
            // the key was removed after the scan above.
            if (!Classifications.TryGetValue(classificationSystem, out var classificationItemTree))
            {
                return null;
            }

            return classificationItemTree;
        }

        /// <summary>
        /// Gets the classification item specified by the provided id.
        /// </summary>
        /// <param name="classificationItemId">A classification item id.</param>
        /// <returns>A classification item.</returns>
        public ClassificationItem GetClassificationItem(ObjectId classificationItemId)
        {
            // All systems are searched, so the first node with this id in dictionary enumeration
            // order is returned, and null is returned when there is none.
            return GetClassificationItemNode(classificationItemId)?.Data;
        }

        /// <summary>
        ///     Gets the classification system ids where the item specified by the provided id is available.
        /// </summary>
        /// <param name="classificationItemId">A classification item id.</param>
        /// <returns>All classification system ids where the item is available.</returns>
        public IEnumerable<ObjectId> GetClassificationItemAvailability(ObjectId classificationItemId)
        {
            return AvailabilityHandler.GetAvailability(classificationItemId);
        }

        /// <summary>
        ///     Fetch new available classification systems.
        /// </summary>
        /// <param name="args">Classification system notification args.</param>
        /// <returns>The added classification systems.</returns>
        public async Task<IEnumerable<ObjectId>> AddClassificationSystems(ClassificationSystemArgs args)
        {
            try
            {
                // Null entries in the query result are skipped in the loop below.
                var classificationSystems = await GetClassificationSystems(args.IdInformations);
                var addedClassificationSystem = new List<ObjectId>();
                foreach (var classificationSystem in classificationSystems)
                {
                    // A newly added system starts with only the blank root. Its items arrive later
                    // through AddClassificationItems.
                    if (classificationSystem != null && AddClassificationSystem(classificationSystem))
                    {
                        addedClassificationSystem.Add(classificationSystem.Id);
                    }
                }

                return addedClassificationSystem;
            }
            catch (Exception)
            {
            }

            return Enumerable.Empty<ObjectId>();
        }

        /// <summary>
        ///     Update available classification systems.
        /// </summary>
        /// <param name="args">Classification system notification args.</param>
        /// <returns>The updated classification systems.</returns>
        public async Task<IEnumerable<ObjectId>> UpdateClassificationSystems(ClassificationSystemArgs args)
        {
            try
            {
                var classificationSystems = await GetClassificationSystems(args.IdInformations);
                var updatedClassificationSystem = new List<ObjectId>();
                foreach (var classificationSystem in classificationSystems)
                {
                    // An id is reported only when the freshly queried system object matches an
                    // existing key under the dictionary's equality.
                    if (classificationSystem != null && UpdateClassificationSystem(classificationSystem))
                    {
                        updatedClassificationSystem.Add(classificationSystem.Id);
                    }
                }

                return updatedClassificationSystem;
            }
            catch (Exception)
            {
            }

            return Enumerable.Empty<ObjectId>();
        }

        /// <summary>
        ///     Remove available classification systems.
        /// </summary>
        /// <param name="args">Classification system notification args.</param>
        /// <returns>The removed classification systems.</returns>
        public Task<IEnumerable<ObjectId>> RemoveClassificationSystems(ClassificationSystemArgs args)
        {
            try
            {
                var removedClassificationSystem = new List<ObjectId>();
                foreach (var id in args.IdInformations)
                {
                    // Ids with no cached system are skipped and left out of the result.
                    if (RemoveClassificationSystem(id))
                    {
                        removedClassificationSystem.Add(id);
                    }
                }

                // No work here is asynchronous, so the result is wrapped in a completed task to
                // match the async signatures of the other handlers.
                return Task.FromResult(removedClassificationSystem.AsEnumerable());
            }
            catch (Exception)
            {
            }

            return Task.FromResult(Enumerable.Empty<ObjectId>());
        }

        /// <summary>
        ///     Fetch new available classification items.
        /// </summary>
        /// <param name="args">Classification item notification args.</param>
        /// <returns>The added classification items.</returns>
        public async Task<IEnumerable<ObjectId>> AddClassificationItems(ClassificationItemArgs args)
        {
            try
            {
                // The items are queried by id alone, and the system and parent ids come from the
                // notification entries below.
                var classificationItems = await GetClassificationItems(args.IdInformations.Select(info => info.Id));
                var ids = new List<ObjectId>();
                foreach (var classificationItem in classificationItems)
                {
                    if (classificationItem == null)
                    {
                        continue;
                    }

                    // This recovers the target system and parent for the item. If an id appears
                    // twice in args the first entry wins, and if none matches, First throws and
                    // the catch returns an empty sequence.
                    var idInformation = args.IdInformations.First(info => info.Id == classificationItem.Id);
                    if (AddClassificationItem(classificationItem, idInformation.SystemId, idInformation.ParentId))
                    {
                        ids.Add(classificationItem.Id);
                    }
                }

                // Only ids that were actually inserted into a tree are registered, and the
                // handler's bool result is not checked here.
                await AvailabilityHandler.AddAvailability(ids);
                return ids;
            }
            catch (Exception)
            {
            }

            return Enumerable.Empty<ObjectId>();
        }

        /// <summary>
        ///     Update available classification items.
        /// </summary>
        /// <param name="args">Classification item notification args.</param>
        /// <returns>The updated classification items.</returns>
        public async Task<IEnumerable<ObjectId>> UpdateClassificationItem(ClassificationItemArgs args)
        {
            try
            {
                var classificationItems = await GetClassificationItems(args.IdInformations.Select(info => info.Id));
                var ids = new List<ObjectId>();
                foreach (var classificationItem in classificationItems)
                {
                    if (classificationItem == null)
                    {
                        continue;
                    }

                    var idInformation = args.IdInformations.First(info => info.Id == classificationItem.Id);
                    // This overload replaces the node's data and moves it under the notified
                    // parent when the parent differs.
                    if (UpdateClassificationItem(classificationItem, idInformation.SystemId, idInformation.ParentId))
                    {
                        ids.Add(classificationItem.Id);
                    }
                }

                // Availability is refreshed only for items whose tree update succeeded.
                await AvailabilityHandler.UpdateAvailability(ids);
                return ids;
            }
            catch (Exception)
            {
            }

            return Enumerable.Empty<ObjectId>();
        }

        /// <summary>
        ///     Remove available classification items.
        /// </summary>
        /// <param name="args">Classification item notification args.</param>
        /// <returns>The removed classification items.</returns>
        public Task<IEnumerable<ObjectId>> RemoveClassificationItem(ClassificationItemArgs args)
        {
            try
            {
                foreach (var id in args.IdInformations.Select(item => item.Id))
                {
                    // The per-item result is discarded, so ids that are not in any tree are still
                    // passed on below.
                    RemoveClassificationItem(id);
                }

                AvailabilityHandler.RemoveAvailability(args.IdInformations.Select(item => item.Id));
                // The returned ids are exactly the requested ids, whether or not a node was found
                // for each one.
                return Task.FromResult(args.IdInformations.Select(item => item.Id));
            }
            catch (Exception)
            {
            }

            return Task.FromResult(Enumerable.Empty<ObjectId>());
        }
        #region Private

        private async Task<IEnumerable<ClassificationSystem>> GetClassificationSystems(IEnumerable<ObjectId> classificationSystemId)
        {
            try
            {
                // Any exception is rethrown unchanged to the public caller's catch block.
                return await Project.CommandExecutor.Execute(new QueryObjects<ClassificationSystem>(classificationSystemId));
            }
            catch (Exception)
            {
                throw;
            }
        }

        private async Task<IEnumerable<ClassificationItem>> GetClassificationItems(IEnumerable<ObjectId> classificationItemId)
        {
            try
            {
                return await Project.CommandExecutor.Execute(new QueryObjects<ClassificationItem>(classificationItemId));
            }
            catch (Exception)
            {
                throw;
            }
        }

        private bool AddClassificationSystem(ClassificationSystem classificationSystem, Tree<ClassificationItem> classificationItemTree)
        {
            if (classificationSystem == null)
            {
                return false;
            }

            if (classificationItemTree == null)
            {
                return false;
            }

            // TryAdd returns false instead of overwriting when an equal key exists, which is what
            // makes a duplicate add report failure.
            return Classifications.TryAdd(classificationSystem, classificationItemTree);
        }

        private bool AddClassificationSystem(ClassificationSystem classificationSystem)
        {
            // A new tree gets the same blank placeholder root that Init builds, so scoped lookups
            // with an invalid parent id find a root to attach to.
            var classificationItemTree = new Tree<ClassificationItem>(new TreeNode<ClassificationItem>(new ClassificationItem()));
            return AddClassificationSystem(classificationSystem, classificationItemTree);
        }

        private bool UpdateClassificationSystem(ClassificationSystem classificationSystem)
        {
            if (classificationSystem == null)
            {
                return false;
            }

            // Removing and re-adding under the new object swaps the stored key for the freshly
            // queried system while keeping its existing item tree.
            if (!Classifications.TryRemove(classificationSystem, out var classificationItemTree))
            {
                return false;
            }

            return Classifications.TryAdd(classificationSystem, classificationItemTree);
        }

        private bool RemoveClassificationSystem(ObjectId classificationSystemId)
        {
            var classificationSystem = GetClassificationSystem(classificationSystemId);
            if (classificationSystem == null)
            {
                return false;
            }

            // The stored key found by Id is removed together with its whole item tree.
            return Classifications.TryRemove(classificationSystem, out var _);
        }

        private bool AddClassificationItem(ClassificationItem classificationItem, ObjectId classificationSystemId, ObjectId classificationItemParentId)
        {
            if (classificationItem == null)
            {
                return false;
            }

            // The parent is searched only inside the given system. An invalid parent id resolves
            // to the blank root, so a top-level item is attached directly under it.
            var classificationItemParent = GetClassificationItemNode(classificationItemParentId, classificationSystemId);
            if (classificationItemParent == null)
            {
                return false;
            }

            // The new node wraps the queried item, and the result of TreeNode.Add decides whether
            // the id is reported as added.
            return classificationItemParent.Add(new TreeNode<ClassificationItem>(classificationItem));
        }

        private bool UpdateClassificationItem(ClassificationItem classificationItem, ObjectId classificationSystemId, ObjectId classificationItemParentId)
        {
            if (classificationItem == null)
            {
                return false;
            }

            // Both the node and its new parent must exist in the same system, otherwise nothing is
            // changed and false is returned.
            var node = GetClassificationItemNode(classificationItem.Id, classificationSystemId);
            if (node == null)
            {
                return false;
            }

            var parentNode = GetClassificationItemNode(classificationItemParentId, classificationSystemId);
            if (parentNode == null)
            {
                return false;
            }

            // Data is replaced before the parent check, so a failed Move still leaves the new data
            // on a node under its old parent.
            node.Data = classificationItem;
            // When the parent is unchanged, only the data swap is needed.
            if (node.Parent == parentNode)
            {
                return true;
            }

            return node.Move(parentNode);
        }

        private bool RemoveClassificationItem(ObjectId classificationItemId)
        {
            var node = GetClassificationItemNode(classificationItemId);
            if (node == null)
            {
                return false;
            }

            // This removes the first node with this id found across all systems from that node's
            // parent.
            return node.Parent.Remove(node);
        }

        private TreeNode<ClassificationItem> GetClassificationItemNode(ObjectId classificationItemId)
        {
            // Each tree is flattened lazily and scanned only until a match is found, and Data?.Id
            // tolerates nodes without data.
            foreach (var classificationItemNode in Classifications.Values.Select(item => item.Flatten().FirstOrDefault(node => node.Data?.Id == classificationItemId)))
            {
                if (classificationItemNode != null)
                {
                    return classificationItemNode;
                }
            }

            return null;
        }

        /// <summary>
        /// Trees are filtered by system Id, and an invalid item id is the signal to return that
        /// system's root.
        /// </summary>
        private TreeNode<ClassificationItem> GetClassificationItemNode(ObjectId classificationItemId, ObjectId classificationSystemId)
        {
            foreach (var classificationItemTree in Classifications)
            {
                if (classificationItemTree.Key.Id != classificationSystemId)
                {
                    continue;
                }

                if (!classificationItemId.IsValid)
                {
                    // An invalid id means "top level", which is how AddClassificationItem and
                    // UpdateClassificationItem place items directly under the root.
                    return classificationItemTree.Value.Root;
                }

                // If this tree lacks the item, the loop keeps going, so another stored system with
                // the same Id can still match.
                var classificationItemNode = classificationItemTree.Value.Flatten().FirstOrDefault(item => item.Data?.Id == classificationItemId);
                if (classificationItemNode != null)
                {
                    return classificationItemNode;
                }
            }

            return null;
        }

        #endregion // Private

        #region Data

        /// <summary>
        /// Keys are the system objects and values are their item trees. Every tree built in this
        /// class has a blank placeholder root.
        /// </summary>
        private ConcurrentDictionary<ClassificationSystem, Tree<ClassificationItem>> Classifications { get; } = new ConcurrentDictionary<ClassificationSystem, Tree<ClassificationItem>>();

        /// <summary>
        /// This records, per item id, the classification systems where the item is available, and
        /// it is fed from the ids collected by the methods above.
        /// </summary>
        private ClassificationAvailabilityHandler AvailabilityHandler { get; } = new ClassificationAvailabilityHandler();

        #endregion // Data
    }
}
