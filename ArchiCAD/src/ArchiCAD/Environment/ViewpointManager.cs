/*
 * Keeps the local database of ArchiCAD viewpoints in step with the application. Init fetches the
 * viewpoint tree once and queries every listed type in parallel. After that,
 * ProcessViewpointChanges applies created, modified and deleted notifications by re-querying or
 * removing the affected ids. Read queries go straight to the database, and GetViewTree rebuilds a
 * two-level tree from the built-in containers. Every update path reports success as a bool rather
 * than throwing, except an unknown notification type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using ArchiCAD.Collection;
using ArchiCAD.Notification;

using ArchiCAD.Commands.Http;
using ArchiCAD.Model;
using ArchiCAD.Model.Database;
using ArchiCAD.Model.Elements;
using ArchiCAD.Model.Viewpoints;

using ArchiCAD.Types;
using ArchiCAD.Metadata;
using static ArchiCAD.Environment.Environment;

using Eto.Drawing;

namespace ArchiCAD.Environment
{
    public class ViewpointManager
    {
        private IDatabase Database { get; }

        public ViewpointManager(IDatabase database)
        {
            this.Database = database;
        }

        #region Query API

        public IEnumerable<T> GetViewpoints<T>()
            where T : GeneralViewpoint
        {
            return Database.GetObjects<T>();
        }

        public T GetViewpoint<T>(ObjectId id)
            where T : GeneralViewpoint
        {
            return Database.GetObject<T>(id);
        }

        /// <summary>
        /// The result has a root with a null value, one branch per built-in container, and that
        /// container's contents as leaves. It is rebuilt on each call.
        /// </summary>
        public Tree<GeneralViewpoint> GetViewTree()
        {
            var tree = new Tree<GeneralViewpoint>(new TreeNode<GeneralViewpoint>(null));
            foreach (var n in Database.GetObjects<BuiltInContainer>())
            {
                var branch = new TreeNode<GeneralViewpoint>(n);
                foreach (var i in n.ContentIds)
                {
                    var t = Database.GetObject<GeneralViewpoint>(i);
                    // Content ids that are not in the database yet are skipped, so a branch can
                    // have fewer children than its container lists.
                    if (t != null)
                        branch.Add(new TreeNode<GeneralViewpoint>(t));
                }
                tree.Root.Add(branch);
            }

            return tree;
        }

        #endregion Query API

        #region Update API

        public async Task<bool> Init()
        {
            return await InitViewpoints();
        }

        public void Clear()
        {

        }

        /// <summary>
        /// Created and modified ids are fetched again from ArchiCAD before they are stored. Deleted
        /// ids are removed locally without a query.
        /// </summary>
        public Task<bool> ProcessViewpointChanges(ViewpointArgs ev)
        {
            switch (ev.NotificationType)
            {
                case ViewpointNotificationType.Created:
                return AddViewpoints(ev.Ids, ev.Type);

                case ViewpointNotificationType.Modified:
                return UpdateViewpoints(ev.Ids, ev.Type);

                case ViewpointNotificationType.Deleted:
                return RemoveViewpoints(ev.Ids);

                default:
                // Any notification type other than the three handled ones throws instead of
                // returning false.
                throw new NotSupportedException();
            }
        }

        private async Task<bool> AddViewpoints(IEnumerable<ObjectId> ids, Type type)
        {
            var viewpoints = await ViewpointQuery.GetViewpoints(type, ids);
            return ExecuteBatchOperation(viewpoints, viewpoint => Database.AddObject(viewpoint));
        }

        private async Task<bool> UpdateViewpoints(IEnumerable<ObjectId> ids, Type type)
        {
            var viewpoints = await ViewpointQuery.GetViewpoints(type, ids);
            return ExecuteBatchOperation(viewpoints, viewpoint => Database.UpdateObject(viewpoint));
        }

        private async Task<bool> RemoveViewpoints(IEnumerable<ObjectId> ids)
        {
            // This query is deferred. It is evaluated at the Any check and again inside
            // UpdateViewpoints, both after the removal loop below, so it reads the database as it
            // is once the objects are gone.
            var containerIdsToUpdate = Database.GetObjects<BuiltInContainer>()
                .Where(c => c.ContentIds.Any(cc => ids.Contains(cc))).Select(c => c.Id);

            foreach (var id in ids)
            {
                var o = Database.GetObject<IObject>(id);
                Database.RemoveObject(o);
            }

            if (!containerIdsToUpdate.Any())
            {
                return true;
            }

            // Containers that listed a removed id are re-queried so that their ContentIds drop it.
            return await UpdateViewpoints(containerIdsToUpdate, typeof(BuiltInContainer));
        }

        /// <summary>
        /// It is the same as AddViewpoints but swallows exceptions, so one failing type yields
        /// false inside InitViewpoints instead of faulting Task.WhenAll.
        /// </summary>
        private async Task<bool> QueryViewpoints(Type type, IEnumerable<ObjectId> ids)
        {
            try
            {
                var viewpoints = await ViewpointQuery.GetViewpoints(type, ids);
                return ExecuteBatchOperation(viewpoints, viewpoint => Database.AddObject(viewpoint));
            }
            catch (Exception)
            {

            }

            return false;
        }

        private async Task<bool> InitViewpoints()
        {
            try
            {
                var dict = await Project.CommandExecutor.Execute(new GetViewpointTree());
                var types = ObjectTypeDatabase.Query(t => typeof(GeneralViewpoint).IsAssignableFrom(t) == AttributeAccessor.IsQueryable(t));
                var tasks = new System.Collections.Generic.List<Task<bool>>();

                foreach (var type in types)
                {
                    // Only types that appear in the tree response get a query. Each one starts at
                    // once and runs alongside the others.
                    if (dict.ContainsKey(type))
                        tasks.Add(QueryViewpoints(type, dict[type]));
                }

                var results = await Task.WhenAll(tasks);
                // The result is true only when every query succeeded. An empty task list gives
                // true.
                return results.All(result => result == true);
            }
            catch (Exception)
            {

            }

            return false;
        }

        /// <summary>
        /// A null sequence, which ViewpointQuery returns on any failure, counts as failure. Null
        /// elements are skipped, and the predicate's own result is ignored, so a rejected add or
        /// update still counts as success.
        /// </summary>
        private bool ExecuteBatchOperation(IEnumerable<GeneralViewpoint> items, Predicate<GeneralViewpoint> predicate)
        {
            if (items == null)
                return false;

            foreach (var v in items)
            {
                if (v != null)
                    predicate(v);
            }

            return true;
        }

        #endregion
    }
}
