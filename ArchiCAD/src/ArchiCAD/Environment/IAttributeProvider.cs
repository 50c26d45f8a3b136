/*
 * Synchronous attribute lookup: one attribute by id, all attributes of one type, the folder tree
 * for that type, and the active model pens.
 */
using ArchiCAD.Collection;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using System;
using System.Collections.Generic;

namespace ArchiCAD.Environment
{
    public interface IAttributeProvider
    {
        TAttribute GetAttribute<TAttribute>(ObjectId id) where TAttribute : IAttribute;

        IEnumerable<TAttribute> GetAttributes<TAttribute>() where TAttribute : IAttribute;

        Tree<Folder> GetFolderStructure<TAttribute>() where TAttribute : IAttribute;

        PenCollection ActiveModelPens { get; }
    }
}
