/*
 * Exposes the viewpoint tree and typed lookups, one by id or all, where T narrows results to a
 * GeneralViewpoint subtype.
 */
using ArchiCAD.Collection;
using ArchiCAD.Model;
using ArchiCAD.Model.Viewpoints;
using System;
using System.Collections.Generic;

namespace ArchiCAD.Environment
{
    public interface IViewpointProvider
    {
        Tree<GeneralViewpoint> ViewTree { get; }

        T GetViewpoint<T>(ObjectId guid) where T : GeneralViewpoint;

        IEnumerable<T> GetViewpoints<T>() where T : GeneralViewpoint;
    }
}
