/*
 * Empty type that only carries the "Beam" command object registration and has no members.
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

[CommandObject("Beam", "beam")]
public sealed class Beam
{
}
