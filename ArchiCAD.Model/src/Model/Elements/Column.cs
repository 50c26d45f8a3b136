/*
 * Empty type that only carries the "Column" command object registration and has no members.
 */
using System.Numerics;
using ArchiCAD.Json;
using ArchiCAD.Json.Converters;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Metadata;
using ArchiCAD.Model.Database;

#nullable enable
namespace ArchiCAD.Model.Elements;

[CommandObject("Column", "column")]
public sealed class Column
{
}
