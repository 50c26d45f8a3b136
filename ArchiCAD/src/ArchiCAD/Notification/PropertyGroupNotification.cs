/*
 * JSON notification about property groups. PropertyGroup holds the deserialized "NotificationArgs"
 * and passes them to the current project's NotifyPropertyGroupChanges. The arguments are a change
 * kind and a list of group ids.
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
	public class PropertyGroupArgs
	{
		/// <summary>
		/// Each element is converted with PropertyGroupId. It is null rather than empty when the
		/// key is absent.
		/// </summary>
		[JsonProperty(PropertyName = "IdInformations", ItemConverterType = typeof(PropertyGroupId))]
		public IEnumerable<ObjectId> IdInformations { get; private set; } = null;

		[JsonProperty(PropertyName = "NotificationType")]
		public PropertyGroupNotificationType Type { get; private set; } = default;
	}

	[JsonObject]
	public sealed class PropertyGroup : IEvent
	{
		/// <summary>
		/// Stays null unless the payload has "NotificationArgs".
		/// </summary>
		[JsonProperty(PropertyName = "NotificationArgs")]
		public PropertyGroupArgs Arguments { get; private set; } = null;

		public async void HandleEvent()
		{
			await Environment.Environment.Project.NotifyPropertyGroupChanges(Arguments);
		}
	}
}
