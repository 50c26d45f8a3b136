/*
 * Anything stored in a database exposes an ObjectId key and a version.
 */
using System;

#nullable enable
namespace ArchiCAD.Model.Database;

public interface IObject
{
    ObjectId? Id { get; }
    Version Version { get; }
}
