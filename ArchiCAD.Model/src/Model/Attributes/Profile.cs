using System;
using System.Collections.Generic;
using System.Linq;
using ArchiCAD.Json.Converters;
using Newtonsoft.Json;

namespace ArchiCAD.Model.Attributes
{
    /// <summary>
    /// This class defines profile properties.
    /// </summary>
    /// <remarks>
    ///   <para>Profile attributes can be assigned to all <see cref="Elements.Beam">beams</see>, <see cref="Elements.Column">columns</see>, and <see cref="Elements.Wall">walls</see>. A single profile can be assigned to different kind of elements. Profiles can be <i>parametric</i> or <i>non-parametric</i>, depending on whether it is possible to adjust the width and height of a given profile.</para>
    /// </remarks>
    [JsonObject(MemberSerialization.OptIn)]
    [Metadata.CommandObject("Profile", "profileAttribute")]
    [Metadata.TypeInformation("Profile_Name", "Profile_Description")]
    [Metadata.Queryable("API.GetProfileAttributes", typeof(Metadata.AttributeQueryDescriptor))]
    [JsonConverter(typeof(Json.Converters.CommandObjectConverter<Profile>))]
    public class Profile:
        GeneralAttribute
    {
        /// <summary>
        ///   <para>This property returns true, if this type is selectable for <see cref="Elements.Beam">beam</see> elements.</para>
        /// </summary>
        public bool IsBeam => Availability.Contains(typeof(Elements.Beam));
        
        /// <summary>
        ///   <para>This property returns true, if this type is selectable for <see cref="Elements.Column">column</see> elements.</para>
        /// </summary>
        public bool IsColumn => Availability.Contains(typeof(Elements.Column));

        /// <summary>
        ///   <para>This property returns true, if this type is selectable for <see cref="Elements.Wall">wall</see> elements.</para>
        /// </summary>
        public bool IsWall => Availability.Contains(typeof(Elements.Wall));

        /// <summary>
        ///   <para>Optional, true if the profile is a <i>parametric profile</i> and <see cref="Core_Skin"> Core_Skin</see> flag is available in the given profile file.</para>
        /// </summary>
        /// <remarks>
        ///   <para><paramref name="HasCoreSkin"/> is always <i>false</i> for non-parametric profiles.</para>
        /// </remarks>
        [JsonProperty("hasCoreSkin", Required = Required.Always)]
        public bool HasCoreSkin { get; init; }

        /// <summary>
        ///   <para>True, if the profile elements can be automatically resized by <see cref="Cad.Dimension">parametric dimension</see>.</para>
        /// </summary>
        [JsonProperty("widthStretchable", Required = Required.Always)]
        public bool WidthStretchable { get; init; }

        /// <summary>
        ///   <para>The minimum user defined width of profile elements.</para>
        /// </summary>
        [JsonProperty("minimumWidth", Required = Required.Always)]
        public double MinimumWidth { get; init; }

        /// <summary>
        ///   <para>The actual width value of profile elements.</para>
        /// </summary>
        [JsonProperty("width", Required = Required.Always)]
        public double Width { get; init; }

        /// <summary>
        ///   <para>True, if the profile elements can be automatically adjusted by parametric dimension.</para>
        /// </summary>
        [JsonProperty("heightStretchable", Required = Required.Always)]
        public bool HeightStretchable { get; init; }

        /// <summary>
        ///   <para>The minimum user defined height of profile elements.</para>
        /// </summary>
        [JsonProperty("minimumHeight", Required = Required.Always)]
        public double MinimumHeight { get; init; }

        /// <summary>
        ///   <para>The actual height value of profile elements.</para>
        /// </summary>
        [JsonProperty("height", Required = Required.Always)]
        public double Height { get; init; }

        /// <summary>
        ///   <para>All available and non-null modifier attributes of the given profile compound. In case of this profile can not have any modifiers the list is empty.</para>
        /// </summary>
        /// <remarks>
        ///   <para>A non-parametric profile is not necessarily without modifiers as not all modifiers for a given profile are required to be valid, e.g. if the height modifier has length or width modifier have a non-positive value.</para>
        /// </remarks>
        [JsonProperty("profileModifiers", Required = Required.Always, ItemConverterType = typeof(CompositeConverter<ProfileParameter>), ItemConverterParameters = new Object[]{"profileModifier"})]
        public IReadOnlyList<ProfileParameter> Parameters { get; init; } = new List<ProfileParameter>();

        /// <summary>
        ///   <para>All available element types of Beam, Column and Wall.</para>
        /// </summary>
        [JsonProperty("useWith", Required = Required.Always, ItemConverterType = typeof(Json.Converters.TypeName))]
        public IReadOnlyList<Type> Availability { get; init; } = new List<Type>();

        /// <summary>
        /// Gets the version number of the object.
        /// </summary>
        public new Version Version => new Version(1, 0, 0);
    }
}
