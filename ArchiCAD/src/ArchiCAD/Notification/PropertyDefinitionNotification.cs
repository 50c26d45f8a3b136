/*
 * JSON notification about property definitions. PropertyDefinition holds the deserialized
 * "NotificationArgs" and passes them to the current project's NotifyPropertyDefinitionChanges. The
 * arguments are a change kind and a list of definition ids.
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
	public class PropertyDefinitionArgs
	{
		/// <summary>
		/// Each element is converted with PropertyDefinitionId. It is null, not empty, when the key
		/// is missing.
		/// </summary>
		[JsonProperty(PropertyName = "IdInformations", ItemConverterType = typeof(PropertyDefinitionId))]
		public IEnumerable<ObjectId> IdInformations { get; private set; } = null;

		[JsonProperty(PropertyName = "NotificationType")]
		public PropertyDefinitionNotificationType Type { get; private set; } = default;
	}

	[JsonObject]
	public sealed class PropertyDefinition : IEvent
	{
		/// <summary>
		/// Stays null unless "NotificationArgs" is present; it is forwarded as it is.
		/// </summary>
		[JsonProperty(PropertyName = "NotificationArgs")]
		public PropertyDefinitionArgs Arguments { get; private set; } = null;

		public async void HandleEvent()
		{
			await Environment.Environment.Project.NotifyPropertyDefinitionChanges(Arguments);
		}
	}
}
