/*
 * JSON notification about viewpoints. Viewpoint holds the deserialized "notificationArgs" and
 * passes them unchanged to the current project's NotifyViewpointChanges. ViewpointArgs carries the
 * kind of change, a type name that is resolved on demand, and the affected navigator item ids.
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

namespace ArchiCAD.Notification
{
	// Summary:
	//     Representation of a change in the document.
	[JsonObject]
	public class ViewpointArgs
	{
		[JsonProperty(PropertyName = "notificationType")]
		public ViewpointNotificationType NotificationType { get; private set; }
		/// <summary>
		/// Private, but JsonProperty lets Json.NET fill it from "typeName".
		/// </summary>
		[JsonProperty(PropertyName = "typeName")]
		private string TypeName { get; set; } = null;
		/// <summary>
		/// Resolves TypeName through ObjectTypeDatabase on every access and does not cache it.
		/// </summary>
		public Type Type => ObjectTypeDatabase.QueryByName(TypeName);
		/// <summary>
		/// Read from "navigatorItemIds" with the ViewpointId item converter; it defaults to an
		/// empty sequence.
		/// </summary>
		[JsonProperty(PropertyName = "navigatorItemIds", ItemConverterType = typeof(ViewpointId))]
		public IEnumerable<ObjectId> Ids { get; private set; } = Enumerable.Empty<ObjectId>();
	}

	[JsonObject]
	public sealed class Viewpoint : IEvent
	{
		/// <summary>
		/// Stays null unless the payload has "notificationArgs".
		/// </summary>
		[JsonProperty(PropertyName = "notificationArgs")]
		public ViewpointArgs Arguments { get; private set; } = null;

		public async void HandleEvent()
		{
			await Environment.Environment.Project.NotifyViewpointChanges(Arguments);
		}
	}
}
