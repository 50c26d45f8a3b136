/*
 * Holds the classification item ids and properties attached to one element, identified by
 * OwnerElemId, for JSON serialization in which only members marked JsonProperty are written.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ArchiCAD.Json.Converters;
using Newtonsoft.Json;

namespace ArchiCAD.Model
{
	[Serializable]
	[JsonObject(MemberSerialization.OptIn)]
	public sealed class PropertySettings
	{
		#region PropertySettings

		[JsonProperty(PropertyName = "elementId")]
		public ObjectId OwnerElemId { get; set; }

		public string ValueDescription
		{
			get
			{
				var sb = new StringBuilder();
				return sb.ToString();
			}
		}

		/// <summary>
		/// Each id is written and read through the ClassificationItemId converter. It starts as an
		/// empty list.
		/// </summary>
		[JsonProperty(PropertyName = "Classifications", ItemConverterType = typeof(ClassificationItemId))]
		public IEnumerable<ObjectId> ClassificationItemIds { get; set; }= new List<ObjectId>();

		[JsonProperty(PropertyName = "Properties")]
		public IEnumerable<Property> Properties { get; set; } = new List<Property>();

		public Version Version { get; } = new Version(1, 0, 0);

		#endregion

		#region Constructor

		public PropertySettings() { }

		/// <summary>
		/// Stores the given sequences as they are, so a null argument replaces the empty default
		/// with null.
		/// </summary>
		public PropertySettings(IEnumerable<ObjectId> classificationItemIds, IEnumerable<Property> properties)
		{
			ClassificationItemIds = classificationItemIds;
			Properties = properties;
		}

		#endregion
	}
}
