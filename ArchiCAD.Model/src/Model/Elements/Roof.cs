/*
 * Empty type registered as the "Roof" command object; Composite.IsRoof looks for it in a
 * composite's availability list.
 */
using System.Numerics;
using ArchiCAD.Json;
using ArchiCAD.Json.Converters;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using ArchiCAD.Metadata;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Database;
using ArchiCAD.Model.Geometry;

#nullable enable
namespace ArchiCAD.Model.Elements;

[CommandObject("Roof", "roof")]
public sealed class Roof
{
}
