/*
 * JSON notification about classification systems. ClassificationSystem holds the deserialized
 * "NotificationArgs" and passes them to the current project's NotifyClassificationSystemChanges.
 * The arguments are a kind of change plus a flat list of system ids, not nested records.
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
	public class ClassificationSystemArgs
	{
		public ClassificationSystemArgs() { }

		/// <summary>
		/// Every element is converted with ClassificationSystemId. It is null rather than empty
		/// when the key is missing.
		/// </summary>
		[JsonProperty(PropertyName = "IdInformations", ItemConverterType = typeof(ClassificationSystemId))]
		public IEnumerable<ObjectId> IdInformations { get; private set; } = null;

		[JsonProperty(PropertyName = "NotificationType")]
		public ClassificationSystemNotificationType Type { get; private set; } = default;
	}

	[JsonObject]
	public sealed class ClassificationSystem : IEvent
	{
		/// <summary>
		/// Stays null unless the payload has "NotificationArgs".
		/// </summary>
		[JsonProperty(PropertyName = "NotificationArgs")]
		public ClassificationSystemArgs Arguments { get; private set; } = null;

		public async void HandleEvent()
		{
			await Environment.Environment.Project.NotifyClassificationSystemChanges(Arguments);
		}
	}
}
