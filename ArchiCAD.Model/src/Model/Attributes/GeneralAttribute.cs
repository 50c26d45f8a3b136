using System;
using Newtonsoft.Json;

namespace ArchiCAD.Model.Attributes
{
    /// <summary>
    /// Base for every attribute kind; identity, ordering and text form are defined here once and
    /// sealed so subclasses cannot diverge.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [Metadata.Serializable("AC_AttributeData")]
    public abstract class GeneralAttribute:
        IAttribute
    {
        /// <summary>
        ///   <para>The unique identifier of the attribute inside the project.</para>
        /// </summary>
        [JsonProperty("attributeId", Required = Required.Always)]
        public ObjectId Id { get; init; }
        
        /// <summary>
        /// The name of the attribute.
        /// </summary>
        [JsonProperty("name", Required = Required.Always)]
        public string Name { get; init; }

        /// <summary>
        /// Compares two attributes alphabetically by their <see cref="Name"/>s.
        /// </summary>
        public int CompareTo(IAttribute other)
        {
            // Ordinal name order; a null other throws, while null names sort first.
            return string.Compare(Name, other.Name, StringComparison.Ordinal);
        }

        /// <summary>
        /// Compares two attributes by their <see cref="Id"/>s.
        /// </summary>
        public bool Equals(IAttribute other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // Compares by Id only, across any IAttribute, so a Layer and a Material sharing an Id
            // would be equal.
            return Id == other.Id;
        }

        /// <summary>
        /// Compares current object with another one by their <see cref="Id"/>s.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            return obj is IAttribute attribute && Equals(attribute);
        }

        /// <summary>
        /// Returns unique object hash code.
        /// </summary>
        public sealed override int GetHashCode()
        {
            // Kept in step with Equals: equal Ids give equal hashes.
            return Id.GetHashCode();
        }

        /// <summary>
        /// Returns attribute <see cref="Name"/> as string representation.
        /// </summary>
        public sealed override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Gets the version number of the object.
        /// </summary>
        public Version Version => new Version(1, 0, 0);
    }
}
