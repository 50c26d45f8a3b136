/*
 * Empty type registered as the "Wall" command object; Composite.IsWall looks for it in
 * availability lists.
 */
using System.Numerics;
using ArchiCAD.Json;
using ArchiCAD.Json.Converters;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using ArchiCAD.Metadata;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Database;

#nullable enable
namespace ArchiCAD.Model.Elements;

[CommandObject("Wall", "wall")]
public sealed class Wall
{
}
