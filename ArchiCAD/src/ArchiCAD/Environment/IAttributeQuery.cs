/*
 * Asynchronous counterpart keyed by a runtime Type: attributes by type with or without an id
 * filter, folders by type or by ids, and the active pens.
 */
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ArchiCAD.Environment
{
    public interface IAttributeQuery
    {
        Task<IEnumerable<IAttribute>> GetAttributes(Type type, IEnumerable<ObjectId> ids);

        Task<IEnumerable<IAttribute>> GetAttributes(Type type);

        Task<IEnumerable<Folder>> GetFolders(Type type);

        Task<IEnumerable<Folder>> GetFolders(IEnumerable<ObjectId> ids);

        Task<IEnumerable<Pen>> GetActivePens();
    }
}
