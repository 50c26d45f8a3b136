using System;
using System.Collections.Generic;
using ArchiCAD.Json.Converters;
using Newtonsoft.Json;

namespace ArchiCAD.Model.Attributes
{
    /// <summary>
    /// An element class which represents a dimension modifier of a profile.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [Serializable]
    public sealed class ProfileParameter:
        IEquatable<ProfileParameter>
    {
        /// <summary>
        ///   <para>The name of the given profile parameter.</para>
        /// </summary>
        [JsonProperty("name", Required = Required.Always)]
        public string Name { get; init; }

        /// <summary>
        ///   <para>The value of the given profile modifier.</para>
        /// </summary>
        [JsonProperty("value", Required = Required.Always)]
        public double Value { get; set; }
        
        /// <summary>
        /// Gets the version number of the object.
        /// </summary>
        public Version Version => new Version(1, 0, 0);

        /// <summary>
        ///   <para>Initialize a new <see cref="ProfileParameter"/> instance with the matching parameters.</para>
        /// </summary>
        /// <remarks>
        ///   <para>This constructor can be used either if there is a custom parameter in the current profile, or the wanted parameter is known beforehand.</para>
        /// </remarks>
        public ProfileParameter(string name, double value)
        {
            // Name is init-only, so after construction only Value can change.
            Name = name;
            Value = value;
        }

        /// <summary>
        ///   <para>Check if the two profile objects are equal.</para>
        /// </summary>
        /// <remarks>
        ///   <para>Two profiles are equal if their <see cref="Name"/> are the same.</para>
        /// </remarks>
        public bool Equals(ProfileParameter other)
        {
            if (ReferenceEquals(this, other))
                return true;

            // Only Name takes part; two parameters with the same name but different values are
            // equal. The null-conditional makes a null other unequal unless Name is also null.
            return Name == other?.Name;
        }

        /// <summary>
        ///   <para>Check if the given object is equal to this instance.</para>
        /// </summary>
        /// <remarks>
        ///   <para>Two profiles are equal if the given object is <see cref="ProfileParameter"/>, that is they have the same <see cref="Name"/>.</para>
        /// </remarks>
        public override bool Equals(object obj)
        {
            // Routes through the typed overload so both Equals forms agree.
            return obj is ProfileParameter parameter && Equals(parameter);
        }

        /// <summary>
        ///   <para>Calculates the hash code of the current profile.</para>
        /// </summary>
        public override int GetHashCode()
        {
            // Throws when Name is null; the hash must stay tied to Name because Equals ignores
            // Value.
            return Name.GetHashCode();
        }
    }

    /// <summary>
    /// An element class which represents a complete profile tha can be used by <see cref="Elements.Wall">Wall</see>s, <see cref="Elements.Column">Column</see>s or <see cref="Elements.Beam">Beams</see>.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [Metadata.TypeInformation("Profile_Name", "Profile_Description")]
    [Serializable]
    public sealed class ParametricProfile:
        IEquatable<ParametricProfile>
    {
        /// <summary>
        ///   <para>The unique reference over the database, containing the identifier of the given profile.</para>
        /// </summary>
        /// <remarks>
        ///   <para>Can be used to get the profile object itself.</para>
        /// </remarks>
        [JsonProperty("ProfileId", Required = Required.Always)]
        [JsonConverter(typeof(Json.Converters.Ref<Profile>))]
        public Database.Ref<Profile> ProfileRef { get; init; }

        /// <summary>
        ///   <para>The list of the modifiers used for the given profile.</para>
        /// </summary>
        [JsonProperty("Parameters", Required = Required.Default)]
        public List<ProfileParameter> Modifiers { get; init; } = new List<ProfileParameter>();

        /// <summary>
        /// Gets the version number of the object.
        /// </summary>
        public Version Version => new Version(1, 0, 0);

        /// <summary>
        ///   <para>Basic constructor to use when only the <paramref name="profileRef">profile</paramref> itself is know.</para>
        /// </summary>
        /// <remarks>
        ///   <para>The created <see cref="ParametricProfile"/> instance has no modifiers.</para>
        /// </remarks>
        /// <param name="profileRef">The basic profile, the current class describes.</param>
        public ParametricProfile(Database.Ref<Profile> profileRef)
        {
            // A profile reference is mandatory; every equality and hash below depends on it being
            // non-null.
            ProfileRef = profileRef ?? throw new ArgumentNullException();
        }

        /// <summary>
        ///   <para>Multi parameter constructor to use if the refers to a parametric profile, in that case <paramref name="modifiers"/> refers to the modifier list.</para>
        /// </summary>
        public ParametricProfile(Database.Ref<Profile> profileRef, List<ProfileParameter> modifiers):
            this(profileRef)
        {
            // Stores the caller's list itself, so later changes to that list show through
            // Modifiers; a null list replaces the empty default.
            Modifiers = modifiers;
        }

        /// <summary>
        ///   <para>Check if the two profile objects are equal.</para>
        /// </summary>
        /// <remarks>
        ///   <para>Two profiles are equal if their <see cref="ProfileRef"/> are the same.</para>
        /// </remarks>
        public bool Equals(ParametricProfile other)
        {
            if (ReferenceEquals(this, other))
                return true;

            // Modifiers are ignored: the same profile with different parameter values counts as
            // equal. Relies on how Database.Ref defines ==.
            return ProfileRef == other?.ProfileRef;
        }

        /// <summary>
        ///   <para>Check if the given object is equal to this instance.</para>
        /// </summary>
        /// <remarks>
        ///   <para>Two profiles are equal if the given object is <see cref="ParametricProfile"/>, that is they have the same <see cref="ProfileRef"/>.</para>
        /// </remarks>
        public override bool Equals(object obj)
        {
            return obj is ParametricProfile profile && Equals(profile);
        }

        /// <summary>
        ///   <para>Calculates the hash code of the current profile.</para>
        /// </summary>
        public override int GetHashCode()
        {
            // Consistent with Equals, which also uses ProfileRef only.
            return ProfileRef.GetHashCode();
        }

        /// <summary>
        ///   <para>Represent the current profile instance as a <see cref="string"/> and return it.</para>
        /// </summary>
        public override string ToString()
        {
            // Yields null when the reference does not resolve.
            return ProfileRef.Get?.ToString();
        }

        /// <summary>
        ///   <para>By implementing the equality operator for the <see cref="ParametricProfile"/> objects, two objects can be compared using the == operator.</para>
        /// </summary>
        public static bool operator ==(ParametricProfile obj1, ParametricProfile obj2)
        {
            // Covers both sides null as well as the same instance.
            if (ReferenceEquals(obj1, obj2))
                return true;

            // A null left side gives false here, since both-null was handled above.
            return obj1?.Equals(obj2) == true;
        }

        /// <summary>
        ///   <para>By implementing the inequality operator for the <see cref="ParametricProfile"/> objects, two objects can be compared using the != operator.</para>
        /// </summary>
        public static bool operator !=(ParametricProfile obj1, ParametricProfile obj2)
        {
            return !(obj1 == obj2);
        }
    }
}
