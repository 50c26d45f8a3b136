/*
 * Declares navigator item kinds, each a sealed GeneralViewpoint subclass. Each pairs a command
 * name with a JSON key through CommandObject, names the API call that lists its items with
 * ViewpointQueryDescriptor, and routes JSON through CommandObjectConverter. Only the built-in
 * container adds data.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;

using Newtonsoft.Json.Linq;

using ArchiCAD.Json;
using ArchiCAD.Json.Converters;
using ArchiCAD.Metadata;

namespace ArchiCAD.Model.Viewpoints
{
	#region BuiltInContainer

	[JsonObject (MemberSerialization.OptIn)]
	[JsonConverter (typeof (CommandObjectConverter<BuiltInContainer>))]
	[CommandObject ("UndefinedItem", "builtInContainerNavigatorItem")]
	[Queryable ("API.GetBuiltInContainerNavigatorItems", typeof (ViewpointQueryDescriptor))]
	public sealed class BuiltInContainer : GeneralViewpoint
	{
		public Version	  Version => new Version (1, 0, 0);

		/// <summary>
		/// The "contentIds" key must be present. Each element is converted to an ObjectId through
		/// ViewpointId, and an instance built in code starts with an empty list.
		/// </summary>
		[JsonProperty ("contentIds", Required = Required.Always, ItemConverterType = typeof (ViewpointId))]
		public IEnumerable<ObjectId> ContentIds { get; init; } = new List<ObjectId> ();
	}

	#endregion BuiltInContainer

	#region Detail

	[JsonObject (MemberSerialization.OptIn)]
	[JsonConverter (typeof (CommandObjectConverter<Detail>))]
	[CommandObject ("DetailItem", "detailNavigatorItem")]
	[Queryable ("API.GetDetailNavigatorItems", typeof (ViewpointQueryDescriptor))]
	public sealed class Detail : GeneralViewpoint
	{
		public Version	Version => new Version (1, 0, 0);
	}

	#endregion Detail

	#region Document3D

	[JsonObject (MemberSerialization.OptIn)]
	[JsonConverter (typeof (CommandObjectConverter<Document3D>))]
	[CommandObject ("DocumentFrom3DItem", "document3DNavigatorItem")]
	[Queryable ("API.GetDocument3DNavigatorItems", typeof (ViewpointQueryDescriptor))]
	public sealed class Document3D : GeneralViewpoint
	{
		public Version	Version => new Version (1, 0, 0);
	}

	#endregion Document3D

	#region Elevation

	[JsonObject (MemberSerialization.OptIn)]
	[JsonConverter (typeof (CommandObjectConverter<Elevation>))]
	[CommandObject ("ElevationItem", "elevationNavigatorItem")]
	[Queryable ("API.GetElevationNavigatorItems", typeof (ViewpointQueryDescriptor))]
	public sealed class Elevation : GeneralViewpoint
	{
		public Version	Version => new Version (1, 0, 0);
	}

	#endregion Elevation
}
