/*
 * Defines the records exchanged as JSON with the command layer: classification items and systems,
 * property definitions, groups and values, pens, and the Guid wrapper ObjectId. Classification,
 * property and group records compare and hash by their ObjectId, and pens by their byte index. A
 * PropertyValue holds one boxed value tagged with a PropertyDefinitionType, and its typed
 * accessors check that tag before unboxing. PropertyValueManager converts between PropertyValue
 * and plain objects for a given PropertyDefinition. Enum options are exchanged as integer
 * positions in that definition's PossibleEnumValues list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;

using Newtonsoft.Json;

using ArchiCAD.Json;

using ArchiCAD.Json.Converters;
using ArchiCAD.Metadata;

namespace ArchiCAD.Model
{
	#region ClassificationItem

	/// <summary>
	/// Identity is the Id alone: two items with the same Id are equal and hash alike even when Name
	/// or Description differ. The JSON key "id" fills NameId, while "classificationItemId" fills
	/// Id.
	/// </summary>
	[JsonObject (MemberSerialization.OptIn)]
	[JsonConverter (typeof (CommandObjectConverter<ClassificationItem>))]
	[CommandObject ("ClassificationItem", "classificationItem")]
	[Queryable ("API.GetDetailsOfClassificationItems", typeof (ClassificationItemQueryDescriptor))]
	public sealed class ClassificationItem : IEquatable<ClassificationItem>
	{
		public Version						  Version { get; } = new Version (1, 0, 0);

		[JsonProperty ("classificationItemId", Required = Required.Always)]
		public ObjectId Id { get; init; }

		[JsonProperty ("name", Required = Required.Always)]
		public string Name { get; init; }

		[JsonProperty ("id", Required = Required.Always)]
		public string NameId { get; init; }

		[JsonProperty ("description", Required = Required.Always)]
		public string Description { get; init; }

		public bool Equals (ClassificationItem other)
		{
			if (other == null) {
				return false;
			}

			// Uses the ObjectId == operator, which compares Guids, so two items whose Ids are both
			// null also count as equal.
			return object.ReferenceEquals (this, other) || this.Id == other.Id;
		}

		public override bool Equals (object other)
		{
			return Equals (other as ClassificationItem);
		}

		/// <summary>
		/// Hashing goes through Id, so Id must be set before the item is used as a dictionary key
		/// or in a set.
		/// </summary>
		public override int GetHashCode ()
		{
			return Id.GetHashCode ();
		}
	}

	#endregion ClassificationItem

	#region ClassificationSystem

	/// <summary>
	/// Compared and hashed by Id in the same way as ClassificationItem. The JSON key "version" is
	/// read into Edition, not into the Version property.
	/// </summary>
	[JsonObject (MemberSerialization.OptIn)]
	[JsonConverter (typeof (CommandObjectConverter<ClassificationSystem>))]
	[CommandObject ("ClassificationSystem", "classificationSystem")]
	[Queryable ("API.GetClassificationSystems", typeof (ClassificationSystemQueryDescriptor))]
	public sealed class ClassificationSystem : IEquatable<ClassificationSystem>
	{
		public Version						  Version { get; } = new Version (1, 0, 0);

		[JsonProperty ("classificationSystemId", Required = Required.Always)]
		public ObjectId Id { get; init; }

		[JsonProperty ("name", Required = Required.Always)]
		public string Name { get; init; }

		[JsonProperty ("version", Required = Required.Always)]
		public string Edition { get; init; }

		public bool Equals (ClassificationSystem other)
		{
			if (other == null) {
				return false;
			}

			return object.ReferenceEquals (this, other) || this.Id == other.Id;
		}

		public override bool Equals (object other)
		{
			return Equals (other as ClassificationSystem);
		}

		public override int GetHashCode ()
		{
			return Id.GetHashCode ();
		}
	}

	#endregion ClassificationSystem

	#region ObjectId

	/// <summary>
	/// Wraps one Guid, and equality, ordering, hashing and ToString all go through that Guid. A
	/// default-constructed instance holds Guid.Empty and reports IsValid false.
	/// </summary>
	[System.Serializable]
	[JsonObject (MemberSerialization.OptIn)]
	public class ObjectId : ISerializable, IComparable<ObjectId>, IEquatable<ObjectId>
	{
		public Version						Version { get; } = new Version (1, 0);

		[JsonProperty ("guid")]
		public Guid Id { get; private set; }

		public bool IsValid => (Id != Guid.Empty);

		public ObjectId () { }

		public ObjectId (Guid id)
		{
			Id = id;
		}

		/// <summary>
		/// Binary deserialization reads only "mGuid"; the "Id_Version" entry that GetObjectData
		/// writes is not read back.
		/// </summary>
		public ObjectId (SerializationInfo info, StreamingContext context)
		{
			Id = (Guid) info.GetValue ("mGuid", typeof (Guid));
		}

		public void GetObjectData (SerializationInfo info, StreamingContext context)
		{
			info.AddValue ("mGuid", Id, typeof (Guid));
			info.AddValue ("Id_Version", Version, typeof (Version));
		}

		/// <summary>
		/// Guid.CompareTo(object) receives the other Guid boxed, or null when other is null; null
		/// gives 1, so a null other sorts before this.
		/// </summary>
		public int CompareTo (ObjectId other)
		{
			return Id.CompareTo (other?.Id);
		}

		public bool Equals (ObjectId other)
		{
			if (object.ReferenceEquals (this, other))
				return true;

			// A null other boxes to null, so Guid.Equals returns false for it.
			return Id.Equals (other?.Id);
		}

		public override bool Equals (object obj)
		{
			if (!(obj is ObjectId objId))
				return false;

			return Equals (objId);
		}

		public override int GetHashCode ()
		{
			return Id.GetHashCode ();
		}

		public override string ToString ()
		{
			return Id.ToString ();
		}

		/// <summary>
		/// The same instance, or both null, gives true. A null left with a non-null right gives
		/// false through ?? false. Otherwise Equals compares Guids, so a non-null left with a null
		/// right is also false.
		/// </summary>
		public static bool operator == (ObjectId obj1, ObjectId obj2)
		{
			if (object.ReferenceEquals (obj1, obj2)) {
				return true;
			}

			return obj1?.Equals (obj2) ?? false;
		}

		public static bool operator != (ObjectId obj1, ObjectId obj2)
		{
			return !(obj1 == obj2);
		}
	}

	#endregion ObjectId

	#region Pen

	/// <summary>
	/// Identified only by its byte Index (0 to 255): equality, ordering and hash all use Index, so
	/// two pens with the same index but different colors are equal. Version builds a new instance
	/// on every read.
	/// </summary>
	[System.Serializable]
	[JsonObject (MemberSerialization.OptIn)]
	[JsonConverter (typeof (CommandObjectConverter<Pen>))]
	[Metadata.TypeInformation (nameof (Resource.Pen_Name), nameof (Resource.Pen_Description))]
	[CommandObject ("Pen", "pen")]
	[Metadata.Serializable ("AC_AttributeData")]
	public sealed class Pen : IEquatable<Pen>, IComparable<Pen>, ISerializable
	{
		public Version						Version => new Version (1, 0, 0);

		[JsonProperty ("index", Required = Required.Always)]
		public byte Index { get; init; }

		[JsonProperty ("color", Required = Required.Always)]
		[JsonConverter (typeof (Json.Converters.ColorConverter))]
		public Color Color { get; init; }

		[JsonProperty ("description", Required = Required.Always)]
		public string Description { get; init; }

		[JsonProperty ("weight", Required = Required.Always)]
		public double Weight { get; init; }

		public Pen () { }

		/// <summary>
		/// Restores only Index from "mIndex", so Color, Description and Weight keep their defaults
		/// (Color.Empty, null, 0).
		/// </summary>
		public Pen (SerializationInfo info, StreamingContext context)
		{
			Index = info.GetByte ("mIndex");
		}

		public void GetObjectData (SerializationInfo info, StreamingContext context)
		{
			info.AddValue ("mIndex", Index);
			info.AddValue ("Version", Version);
		}

		public int CompareTo (Pen other)
		{
			// byte.CompareTo(object) gets the other index boxed, or null; null yields 1, so null
			// pens sort first.
			return Index.CompareTo (other?.Index);
		}

		public bool Equals (Pen other)
		{
			if (object.ReferenceEquals (this, other))
				return true;

			return (Index == other?.Index);
		}

		public override int GetHashCode ()
		{
			// The byte widens to int, so hashes run from 0 to 255 and match exactly when the
			// indexes match.
			return Index;
		}
	}

	#endregion Pen

	#region Property

	[JsonObject (MemberSerialization.OptIn)]
	public sealed class Property
	{
		[JsonProperty ("propertyId")]
		public ObjectId Id { get; private set; }

		[JsonProperty ("propertyValue")]
		public PropertyValue Value { get; private set; }

		public Property (ObjectId id, PropertyValue value)
		{
			Id = id;
			Value = value;
		}
	}

	#endregion Property

	#region PropertyDefinition

	/// <summary>
	/// Equality and hash use Id only. Type decides which PropertyValue accessor succeeds for values
	/// of this property, and the property's JSON "group" goes through the PropertyGroupId
	/// converter.
	/// </summary>
	[JsonObject (MemberSerialization.OptOut)]
	[JsonConverter (typeof (CommandObjectConverter<PropertyDefinition>))]
	[CommandObject ("PropertyDefinition", "propertyDefinition")]
	[Queryable ("API.GetDetailsOfProperties", typeof (PropertyDefinitionQueryDescriptor))]
	public sealed class PropertyDefinition : IEquatable<PropertyDefinition>
	{
		public Version						  Version { get; } = new Version (1, 0, 0);

		[JsonProperty ("propertyId", Required = Required.Always)]
		public ObjectId Id { get; init; }

		[JsonProperty ("name", Required = Required.Always)]
		public string Name { get; init; }

		[JsonProperty ("description", Required = Required.Always)]
		public string Description { get; init; }

		[JsonProperty ("type", Required = Required.Always)]
		public PropertyDefinitionType Type { get; init; }

		[JsonProperty ("isEditable", Required = Required.Always)]
		public bool IsEditable { get; init; }

		[JsonProperty ("group", Required = Required.Always)]
		[JsonConverter (typeof (PropertyGroupId))]
		public ObjectId GroupId { get; init; }

		/// <summary>
		/// Required.AllowNull means the "possibleEnumValues" key must be present but may be null.
		/// Each element is read through CompositeConverter&lt;EnumValue&gt; with "enumValue" as its
		/// argument. List order matters, because PropertyValueManager uses an option's position
		/// here as its integer value.
		/// </summary>
		[JsonProperty ("possibleEnumValues", Required = Required.AllowNull, ItemConverterType = typeof (CompositeConverter<EnumValue>), ItemConverterParameters = new object[] { "enumValue" })]
		public IReadOnlyList<EnumValue> PossibleEnumValues { get; init; } = new List<EnumValue> ();

		public bool Equals (PropertyDefinition other)
		{
			if (other == null) {
				return false;
			}

			return object.ReferenceEquals (this, other) || this.Id == other.Id;
		}

		public override bool Equals (object other)
		{
			return Equals (other as PropertyDefinition);
		}

		public override int GetHashCode ()
		{
			return Id.GetHashCode ();
		}
	}

	/// <summary>
	/// Two ids are equal when Type and both strings match. A null other is unequal, because the
	/// non-null Type compared with a null nullable enum is false.
	/// </summary>
	[JsonObject (MemberSerialization.OptIn)]
	public sealed class EnumValueId : IEquatable<EnumValueId>
	{
		[JsonProperty ("type")]
		public EnumValueType Type { get; private set; }

		[JsonProperty ("displayValue")]
		public string DisplayValue { get; private set; }

		[JsonProperty ("nonLocalizedValue")]
		public string NonLocalizedValue { get; private set; }

		public bool Equals (EnumValueId other)
		{
			return Type == other?.Type && DisplayValue == other?.DisplayValue && NonLocalizedValue == other?.NonLocalizedValue;
		}

		public override bool Equals (object obj)
		{
			return Equals (obj as EnumValueId);
		}

		public override int GetHashCode ()
		{
			// Combines Type with the string that Type selects: DisplayValue for
			// EnumValueType.DisplayValue, otherwise NonLocalizedValue. Equal instances share all
			// three fields, so they hash alike. The selected string must be non-null for the hash
			// to be computed.
			return Type.GetHashCode () ^ (Type == EnumValueType.DisplayValue ? DisplayValue : NonLocalizedValue).GetHashCode ();
		}
	}

	/// <summary>
	/// One selectable option of an enum property. Equality and hash delegate to its EnumValueId, so
	/// this object's own DisplayValue and NonLocalizedValue play no part in comparison.
	/// </summary>
	[JsonObject (MemberSerialization.OptIn)]
	public sealed class EnumValue : IEquatable<EnumValue>
	{
		[JsonProperty ("enumValueId")]
		public EnumValueId Id { get; private set; }

		[JsonProperty ("displayValue")]
		public string DisplayValue { get; private set; }

		[JsonProperty ("nonLocalizedValue")]
		public string NonLocalizedValue { get; private set; }

		public bool Equals (EnumValue other)
		{
			return Id.Equals (other?.Id);
		}

		public override bool Equals (object obj)
		{
			return Equals (obj as EnumValue);
		}

		public override int GetHashCode ()
		{
			return Id.GetHashCode ();
		}
	}

	#endregion PropertyDefinition

	#region PropertyGroup

	[JsonObject (MemberSerialization.OptIn)]
	[JsonConverter (typeof (CommandObjectConverter<PropertyGroup>))]
	[CommandObject ("PropertyGroup", "propertyGroup")]
	[Queryable ("API.GetPropertyGroups", typeof (PropertyGroupQueryDescriptor))]
	public sealed class PropertyGroup : IEquatable<PropertyGroup>, IComparable<PropertyGroup>
	{
		public Version						  Version { get; } = new Version (1, 0, 0);

		[JsonProperty ("propertyGroupId", Required = Required.Always)]
		public ObjectId Id { get; init; }

		[JsonProperty ("name", Required = Required.Always)]
		public string Name { get; init; }

		public int CompareTo (PropertyGroup other)
		{
			// Orders groups by Name with culture-sensitive string comparison, while Equals uses
			// Id, so two differently identified groups with the same name compare as 0 yet are
			// unequal. other must be non-null.
			return Name.CompareTo (other.Name);
		}

		public bool Equals (PropertyGroup other)
		{
			if (other == null) {
				return false;
			}

			return object.ReferenceEquals (this, other) || this.Id == other.Id;
		}

		public override bool Equals (object other)
		{
			return Equals (other as PropertyGroup);
		}

		public override int GetHashCode ()
		{
			return Id.GetHashCode ();
		}
	}

	#endregion PropertyGroup

	#region PropertyValue

	/// <summary>
	/// A null Value means undefined (IsDefined false). JSON reading and writing goes through
	/// PropertyValueConverter.
	/// </summary>
	[JsonObject (MemberSerialization.OptIn)]
	[JsonConverter (typeof (PropertyValueConverter))]
	public sealed class PropertyValue
	{
		public object Value { get; private set; }
		public PropertyDefinitionType Type { get; private set; }

		public bool IsDefined => Value != null;
		/// <summary>
		/// Each accessor passes Get the tag it expects, so reading Number on an Integer-tagged
		/// value throws InvalidCastException. The stored object must be exactly the unboxed type,
		/// for example a double for Length. On an undefined value, value-typed accessors throw,
		/// while String returns null.
		/// </summary>
		public double Number => Get<double> (PropertyDefinitionType.Number);
		public int Integer => Get<int> (PropertyDefinitionType.Integer);
		public string String => Get<string> (PropertyDefinitionType.String);
		public bool Boolean => Get<bool> (PropertyDefinitionType.Boolean);
		public double Length => Get<double> (PropertyDefinitionType.Length);
		public double Area => Get<double> (PropertyDefinitionType.Area);
		public double Volume => Get<double> (PropertyDefinitionType.Volume);
		public double Angle => Get<double> (PropertyDefinitionType.Angle);
		public EnumValueId EnumValueId => Get<EnumValueId> (PropertyDefinitionType.SingleEnum);
		/// <summary>
		/// These cast Value to List&lt;&gt;, so the stored object must be a List, as
		/// PropertyValueManager builds.
		/// </summary>
		public IReadOnlyList<string> StringList => Get<List<string>> (PropertyDefinitionType.StringList);
		public IReadOnlyList<EnumValueId> EnumValueIdList => Get<List<EnumValueId>> (PropertyDefinitionType.MultiEnum);

		public PropertyValue (object value, PropertyDefinitionType type)
		{
			Value = value;
			Type = type;
		}

		/// <summary>
		/// Scalars are formatted by Convert.ToString in the current culture, so 1.5 may print as
		/// "1,5". Enums print their DisplayValue, and lists are joined with ", ", so ["a", "b"]
		/// gives "a, b".
		/// </summary>
		public override string ToString ()
		{
			if (!IsDefined) {
				return Resource.PropertySettings_Undefined;
			}

			switch (Type) {
				case PropertyDefinitionType.Number:
				case PropertyDefinitionType.Integer:
				case PropertyDefinitionType.String:
				case PropertyDefinitionType.Boolean:
				case PropertyDefinitionType.Length:
				case PropertyDefinitionType.Area:
				case PropertyDefinitionType.Volume:
				case PropertyDefinitionType.Angle:
					return Convert.ToString (Value);
				case PropertyDefinitionType.SingleEnum:
					return EnumValueId.DisplayValue;
				case PropertyDefinitionType.MultiEnum:
					return string.Join (", ", EnumValueIdList.Select (v => v.DisplayValue));
				case PropertyDefinitionType.StringList:
					return string.Join (", ", StringList);
				default:
					throw new NotSupportedException ();
			}
		}

		T Get<T> (PropertyDefinitionType type)
		{
			if (Type != type)
				throw new InvalidCastException ();

			return (T) Value;
		}
	}

	/// <summary>
	/// The two methods are inverses over a definition's options. With options [A, B, C],
	/// CreatePropertyValue(def, 1) stores B's EnumValueId, and GetPropertyValue maps that id back
	/// to 1.
	/// </summary>
	public static class PropertyValueManager
	{
		/// <summary>
		/// Dispatches on the value's own Type tag, not the definition's. SingleEnum yields an int?
		/// position, null when the id is not among the options. MultiEnum yields a lazy sequence of
		/// such positions, recomputed each time it is enumerated.
		/// </summary>
		public static object GetPropertyValue (PropertyDefinition propertyDefinition, PropertyValue value)
		{
			switch (value.Type) {
				case PropertyDefinitionType.Number:
					return value.Number;
				case PropertyDefinitionType.Integer:
					return value.Integer;
				case PropertyDefinitionType.String:
					return value.String;
				case PropertyDefinitionType.Boolean:
					return value.Boolean;
				case PropertyDefinitionType.Length:
					return value.Length;
				case PropertyDefinitionType.Area:
					return value.Area;
				case PropertyDefinitionType.Volume:
					return value.Volume;
				case PropertyDefinitionType.Angle:
					return value.Angle;
				case PropertyDefinitionType.SingleEnum:
					return GetEnumValue (propertyDefinition, value.EnumValueId);
				case PropertyDefinitionType.MultiEnum:
					return value.EnumValueIdList.Select (ev => GetEnumValue (propertyDefinition, ev));
				case PropertyDefinitionType.StringList:
					return value.StringList;
				default:
					throw new NotSupportedException ();
			}
		}

		/// <summary>
		/// Dispatches on the definition's Type and converts with Convert, so numeric kinds accept
		/// any convertible input: an int 3 or the string "2.5" (current culture) becomes a double.
		/// SingleEnum takes anything Convert.ToInt32 accepts.
		/// </summary>
		public static PropertyValue CreatePropertyValue (PropertyDefinition propertyDefinition, object value)
		{
			switch (propertyDefinition.Type) {
				case PropertyDefinitionType.Number:
				case PropertyDefinitionType.Length:
				case PropertyDefinitionType.Area:
				case PropertyDefinitionType.Volume:
				case PropertyDefinitionType.Angle:
					return new PropertyValue (Convert.ToDouble (value), propertyDefinition.Type);
				case PropertyDefinitionType.Integer:
					return new PropertyValue (Convert.ToInt32 (value), propertyDefinition.Type);
				case PropertyDefinitionType.String:
					return new PropertyValue (Convert.ToString (value), propertyDefinition.Type);
				case PropertyDefinitionType.Boolean:
					return new PropertyValue (Convert.ToBoolean (value), propertyDefinition.Type);
				case PropertyDefinitionType.SingleEnum:
					return CreateSingleEnumValue (propertyDefinition, value);
				case PropertyDefinitionType.MultiEnum:
					return CreateMultiEnumValue (propertyDefinition, value);
				case PropertyDefinitionType.StringList:
					return CreateStringListValue (propertyDefinition, value);
				default:
					throw new NotSupportedException ();
			}
		}

		static PropertyValue CreateStringListValue (PropertyDefinition propertyDefinition, object value)
		{
			// value must be an IEnumerable<object>, such as object[] or, through covariance, a
			// List<string>. A non-string element makes Cast<string> throw InvalidCastException
			// when ToList runs.
			List<string> strings = ((IEnumerable<object>) value).Cast<string> ().ToList ();
			if (strings == null)
				throw new InvalidCastException ();

			return new PropertyValue (strings, propertyDefinition.Type);
		}

		static PropertyValue CreateSingleEnumValue (PropertyDefinition propertyDefinition, object value)
		{
			return new PropertyValue (CreateEnumValue (propertyDefinition, Convert.ToInt32 (value)), propertyDefinition.Type);
		}

		static PropertyValue CreateMultiEnumValue (PropertyDefinition propertyDefinition, object value)
		{
			// Unlike the single-enum path, Cast<int> unboxes each element directly, so a boxed
			// long or string element throws InvalidCastException instead of being converted.
			List<EnumValueId> enumValueIds = ((IEnumerable<object>) value).Cast<int> ().Select (v => CreateEnumValue (propertyDefinition, v)).ToList ();
			return new PropertyValue (enumValueIds, propertyDefinition.Type);
		}

		static EnumValueId CreateEnumValue (PropertyDefinition propertyDefinition, int index)
		{
			// An index outside 0 to Count-1 makes ElementAt throw ArgumentOutOfRangeException, and
			// a null option slot yields null.
			return propertyDefinition.PossibleEnumValues.ElementAt (index)?.Id;
		}

		static int? GetEnumValue (PropertyDefinition propertyDefinition, EnumValueId enumValueId)
		{
			// Matches with EnumValueId.Equals, that is by type and both strings. A result of -1
			// from FindIndex becomes null.
			int index = propertyDefinition.PossibleEnumValues.ToList ().FindIndex (enumValue => enumValue.Id.Equals (enumValueId));

			return (index >= 0) ? index : null;
		}
	}

	#endregion PropertyValue
}
