/*
 * JSON notification about classification items. ClassificationItem holds the deserialized
 * "NotificationArgs" and passes them to the current project's NotifyClassificationItemChanges.
 * Each entry in ClassificationItemArgs describes one item by its own id, its system id and its
 * parent id. Unlike the attribute notifications, the JSON keys are PascalCase.
 */
using ArchiCAD.Environment;
using ArchiCAD.Events;
using ArchiCAD.Json.Converters;
using ArchiCAD.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ArchiCAD.Notification
{
	// Summary:
	//     Representation of a change in the document.
	[JsonObject]
	public class ClassificationItemArgs
	{
		public ClassificationItemArgs() { }

		/// <summary>
		/// Null, not empty, when the payload has no "IdInformations", so readers must check it
		/// before enumerating.
		/// </summary>
		[JsonProperty(PropertyName = "IdInformations")]
		public IEnumerable<IdInformation> IdInformations { get; private set; } = null;

		[JsonProperty(PropertyName = "NotificationType")]
		public ClassificationItemNotificationType Type { get; private set; } = default;

		/// <summary>
		/// Entry for one changed item. Each of its three ids is set through its own converter and
		/// stays null when its key is absent.
		/// </summary>
		[JsonObject]
		public class IdInformation
		{
			[JsonProperty(PropertyName = "Id")]
			[JsonConverter(typeof(ClassificationItemId))]
			public ObjectId Id { get; private set; } = null;

			/// <summary>
			/// Uses the classification system converter, while Id and ParentId use the item
			/// converter.
			/// </summary>
			[JsonProperty(PropertyName = "SystemId")]
			[JsonConverter(typeof(ClassificationSystemId))]
			public ObjectId SystemId { get; private set; } = null;

			[JsonProperty(PropertyName = "ParentId")]
			[JsonConverter(typeof(ClassificationItemId))]
			public ObjectId ParentId { get; private set; } = null;
		}
	}

	[JsonObject]
	public sealed class ClassificationItem : IEvent
	{
		/// <summary>
		/// Stays null unless "NotificationArgs" is present; it is forwarded as it is.
		/// </summary>
		[JsonProperty(PropertyName = "NotificationArgs")]
		public ClassificationItemArgs Arguments { get; private set; } = null;

		public async void HandleEvent()
		{
			await Environment.Environment.Project.NotifyClassificationItemChanges(Arguments);
		}
	}
}
