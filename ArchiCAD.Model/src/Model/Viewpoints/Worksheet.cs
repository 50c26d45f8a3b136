/*
 * A worksheet navigator item with no data beyond the base viewpoint, registered as a command
 * object and queried through the viewpoint query descriptor.
 */
using System;
using ArchiCAD.Json;
using ArchiCAD.Json.Converters;
using Newtonsoft.Json;
using ArchiCAD.Metadata;

#nullable enable
namespace ArchiCAD.Model.Viewpoints;

[JsonObject(MemberSerialization.OptIn)]
[JsonConverter(typeof(CommandObjectConverter<Worksheet>))]
[CommandObject("WorksheetItem", "worksheetNavigatorItem")]
[Queryable("API.GetWorksheetNavigatorItems", typeof(ViewpointQueryDescriptor))]
public sealed class Worksheet : GeneralViewpoint
{
    public new Version Version => new Version(1, 0, 0);
}
