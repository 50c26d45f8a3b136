/*
 * Fetches viewpoints of a type that is known only at run time. The type is turned into a generic
 * QueryObjects command by reflection and run through the project's command executor. Every failure
 * path, including a type that is not queryable, ends in null rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

using ArchiCAD.Commands;
using ArchiCAD.Commands.Http;
using ArchiCAD.Model;
using ArchiCAD.Model.Viewpoints;

using ArchiCAD.Metadata;
using ArchiCAD.Types;
using static ArchiCAD.Environment.Environment;

namespace ArchiCAD.Environment
{
    internal static class ViewpointQuery
    {
        public static async Task<IEnumerable<GeneralViewpoint>> GetViewpoints(Type type, IEnumerable<ObjectId> ids)
        {
            // A non-queryable type returns null just as a failed query does, so callers cannot
            // tell the two apart.
            if (!AttributeAccessor.IsQueryable(type))
                return null;

            try
            {
                return await InvokeQuery(type, ids);
            }
            catch (Exception e)
            {

            }

            return null;
        }

        private static Task<IEnumerable<GeneralViewpoint>> QueryViewpoints<TViewpoint>(IEnumerable<ObjectId> ids)
            where TViewpoint : GeneralViewpoint
        {
            // Reading res.Result rethrows a faulted command, and that is caught here. The as cast
            // yields null if the result is not an IEnumerable<GeneralViewpoint>.
            return Project.CommandExecutor.Execute(new QueryObjects<TViewpoint>(ids)).ContinueWith((res) =>
            {
                try
                {
                    return res.Result as IEnumerable<GeneralViewpoint>;
                }
                catch (Exception e)
                {

                }

                return null;

            });
        }

        /// <summary>
        /// The private generic method is found by its single IEnumerable&lt;ObjectId&gt; parameter
        /// and then closed over the runtime type. MakeGenericMethod throws if the type does not
        /// meet the GeneralViewpoint constraint, and GetViewpoints catches that.
        /// </summary>
        private static async Task<IEnumerable<GeneralViewpoint>> InvokeQuery(Type type, IEnumerable<ObjectId> ids)
        {
            /* Invoke typed query */
            var typedQueryObject = typeof(ViewpointQuery)
                .GetMethod(nameof(QueryViewpoints), BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(IEnumerable<ObjectId>) }, null)
                .MakeGenericMethod(type);

            var taskObject = new object[] { ids };

            return await (Task<IEnumerable<GeneralViewpoint>>)typedQueryObject.Invoke(null, taskObject);
        }

    }
}
