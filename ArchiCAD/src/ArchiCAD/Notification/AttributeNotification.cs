/*
 * JSON notification about attributes. Attribute holds the deserialized "notificationArgs" and
 * passes them unchanged to the current project's NotifyAttributeChanges. AttributeArgs carries the
 * kind of change, a type name that is resolved on demand, and the affected attribute ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ArchiCAD.Metadata;
using ArchiCAD.Environment;
using Newtonsoft.Json;
using ArchiCAD.Json.Converters;
using ArchiCAD.Model;
using ArchiCAD.Events;
using ArchiCAD.Model.Attributes;

namespace ArchiCAD.Notification
{
	// Summary:
	//     Representation of a change in the document.
	[JsonObject]
	public class AttributeArgs
	{
		[JsonProperty(PropertyName = "notificationType")]
		public AttributeNotificationType NotificationType { get; private set; }
		/// <summary>
		/// Private, but JsonProperty lets Json.NET fill it from "typeName".
		/// </summary>
		[JsonProperty(PropertyName = "typeName")]
		private string TypeName { get; set; } = null;
		/// <summary>
		/// Looks up the type by name through ObjectTypeDatabase on each access and does not cache
		/// it.
		/// </summary>
		public Type Type => ObjectTypeDatabase.QueryByName(TypeName);
		/// <summary>
		/// Each element goes through the AttributeId converter; it defaults to an empty sequence,
		/// so enumerating it without "attributeIds" yields nothing.
		/// </summary>
		[JsonProperty(PropertyName = "attributeIds", ItemConverterType = typeof(AttributeId))]
		public IEnumerable<ObjectId> Ids { get; private set; } = Enumerable.Empty<ObjectId>();
	}

	[JsonObject]
	public sealed class Attribute : IEvent
	{
		[JsonProperty(PropertyName = "notificationArgs")]
		public AttributeArgs Arguments { get; private set; } = null;

		public async void HandleEvent()
		{
			await Environment.Environment.Project.NotifyAttributeChanges(Arguments);
		}
	}
}
