/*
 * JSON notification about attribute folders. AttributeFolder holds the deserialized
 * "notificationArgs" and passes them unchanged to the current project's
 * NotifyAttributeFolderChanges. AttributeFolderArgs carries the kind of change, a type name, and
 * the affected folder ids.
 */
using System;
using System.Collections.Generic;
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
	public class AttributeFolderArgs
	{
		/// <summary>
		/// The JsonProperty attribute lets Json.NET assign this private setter.
		/// </summary>
		[JsonProperty(PropertyName = "notificationType")]
		public AttributeFolderNotificationType NotificationType { get; private set; }
		[JsonProperty(PropertyName = "typeName")]
		private string TypeName { get; set; } = null;
		/// <summary>
		/// Resolves TypeName through ObjectTypeDatabase on every read and does not cache the
		/// result.
		/// </summary>
		public Type Type => ObjectTypeDatabase.QueryByName(TypeName);
		/// <summary>
		/// Each id is read with the AttributeFolderId item converter; the list defaults to empty
		/// rather than null.
		/// </summary>
		[JsonProperty(PropertyName = "attributeFolderIds", ItemConverterType = typeof(AttributeFolderId))]
		public IReadOnlyList<ObjectId> Ids { get; private set; } = new List<ObjectId>();
	}

	[JsonObject]
	public sealed class AttributeFolder : IEvent
	{
		[JsonProperty(PropertyName = "notificationArgs")]
		public AttributeFolderArgs Arguments { get; private set; } = null;

		public async void HandleEvent()
		{
			await Environment.Environment.Project.NotifyAttributeFolderChanges(Arguments);
		}
	}
}
