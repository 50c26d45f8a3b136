/*
 * Fetches attributes, attribute folders, active pens and profile preview images through an HTTP
 * command executor. Each public call wraps its commands in a try and returns null on any failure,
 * so callers test for null rather than catching exceptions. Attribute queries take a runtime Type,
 * which InvokeQuery turns into a call to the generic QueryAttributes through reflection. A null id
 * list means all ids of that type are fetched first.
 */
using ArchiCAD.Commands.Http;
using ArchiCAD.Metadata;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using Eto.Drawing;
using Pen = ArchiCAD.Model.Pen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using static ArchiCAD.Environment.Environment;

namespace ArchiCAD.Environment
{
    internal class AttributeQuery : IAttributeQuery
    {
        #region ..properties
        private ArchiCAD.Commands.Http.CommandExecutor Executor { get; }
        #endregion

        #region ..ctors
        public AttributeQuery(Commands.Http.CommandExecutor executor)
        {
            this.Executor = executor;
        }
        #endregion

        #region ..methods
        public async Task<IEnumerable<IAttribute>> GetAttributes(Type type, IEnumerable<ObjectId> ids)
        {
            // A type that is not queryable gives null without any command being executed.
            if (!AttributeAccessor.IsQueryable(type))
                return null;

            try
            {
                return await InvokeQuery(type, ids);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public async Task<IEnumerable<IAttribute>> GetAttributes(Type type)
        {
            if (!AttributeAccessor.IsQueryable(type))
                return null;

            try
            {
                // Passing null ids makes QueryAttributes fetch every id of the type first.
                return await InvokeQuery(type, null);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public async Task<IEnumerable<Folder>> GetFolders(Type type)
        {
            try
            {
                // Needs two round trips: first the folder ids for the attribute type, then the
                // folder objects for those ids.
                var ids = await Executor.Execute(new GetAttributeFolderIds(type));
                return await Executor.Execute(new QueryObjects<Folder>(ids));
            }
            catch (Exception)
            {
                return null;
            }
        }
        
        public async Task<IEnumerable<Folder>> GetFolders(IEnumerable<ObjectId> ids)
        {
            try
            {
                return await Executor.Execute(new QueryObjects<Folder>(ids));
            }
            catch (Exception)
            {
                return null;
            }
        }

        public async Task<IEnumerable<Pen>> GetActivePens()
        {
            try
            {
                // Pens come from whichever table is reported as active, so switching the active
                // table yields a different set.
                var tableId = await Executor.Execute(new GetActivePenTableId());
                return await Executor.Execute(new GetPens(tableId));
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static class Utils
        {
            public static async Task<IEnumerable<Bitmap>> GetProfileBitmap(IEnumerable<ObjectId> ids, Size size)
            {
                try
                {
                    // Uses the Project executor from the statically imported Environment class
                    // rather than an instance executor, so no AttributeQuery object is needed.
                    return await Project.CommandExecutor.Execute(new GetProfilePreviewImages(ids, size));
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        private async Task<IEnumerable<IAttribute>> QueryAttributes<TAttribute>(IEnumerable<ObjectId> ids) where TAttribute : IAttribute
        {
            try
            {
                // A null ids argument selects every id of TAttribute. Cast then widens each
                // TAttribute to IAttribute so the non-generic callers share one return type.
                IEnumerable<ObjectId> attributeIds = ids ?? await Executor.Execute(new GetAttributeIds<TAttribute>());
                return (await Executor.Execute(new QueryObjects<TAttribute>(attributeIds))).Cast<IAttribute>();
            }
            catch (Exception)
            {
                return null;
            }
        }

        private async Task<IEnumerable<IAttribute>> InvokeQuery(Type type, IEnumerable<ObjectId> ids)
        {
            // Finds the private generic QueryAttributes by its single IEnumerable<ObjectId>
            // parameter and closes it over the runtime type, so a Type t becomes
            // QueryAttributes<t>. MakeGenericMethod throws if t does not satisfy the IAttribute
            // constraint, and the callers' try blocks turn that into null.
            var queryMethod = typeof(AttributeQuery)
                .GetMethod(nameof(QueryAttributes), BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(IEnumerable<ObjectId>) }, null)
                .MakeGenericMethod(type);
            // Invoke returns object, so the result is cast back to the task type before awaiting.
            // The array always has one element, so a null ids value is passed to Invoke as one
            // null argument.
            return await (Task<IEnumerable<IAttribute>>)queryMethod.Invoke(this, new[] { ids });
        }
        #endregion
    }
}
