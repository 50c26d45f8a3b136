/*
 * Exposes the viewpoint manager's read queries through IViewpointProvider, forwarding each call
 * unchanged.
 */
using System;
using System.Collections.Generic;


using ArchiCAD.Collection;

using ArchiCAD.Model;
using ArchiCAD.Model.Elements;
using ArchiCAD.Model.Viewpoints;

namespace ArchiCAD.Environment
{
    public sealed class ViewpointProvider : IViewpointProvider
    {
        private ViewpointManager ViewManager { get; }

        public Tree<GeneralViewpoint> ViewTree
        {
            // The tree is rebuilt from the database on every access, so a tree held by a caller
            // does not reflect later changes.
            get { return ViewManager.GetViewTree(); }
        }
        
        public ViewpointProvider(ViewpointManager viewManager)
        {
            ViewManager = viewManager;
        }

        public T GetViewpoint<T>(ObjectId id)
            where T : GeneralViewpoint
        {
            return ViewManager.GetViewpoint<T>(id);
        }

        public IEnumerable<T> GetViewpoints<T>()
            where T : GeneralViewpoint
        {
            return ViewManager.GetViewpoints<T>();
        }
    }
}
