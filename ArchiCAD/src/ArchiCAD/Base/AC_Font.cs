using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ArchiCAD.Base
{
  /// <summary>
  /// Represents an ArchiCAD font.
  /// </summary>
  [Serializable]
  [DataContract]
  public sealed class AC_Font : AC_Item, IEquatable<AC_Font>, IComparable<AC_Font>
  {
    /// <summary>The name of the ArchiCAD font.</summary>
    [DataMember(Name = "Name")]
    private string mName;

    /// <summary>Version of the font.</summary>
    private readonly Version mVersion;

    /// <summary>
    /// Gets the name of the font.
    /// </summary>
    public string Name => mName;

    /// <summary>
    /// Gets the version number of the class definition.
    /// </summary>
    public Version Version => mVersion;

    /// <summary>
    /// Gets the runtime messages of the font.
    /// </summary>
    public override List<AC_RuntimeMessage> RunTimeMessages => new List<AC_RuntimeMessage>();

    /// <summary>
    /// Default <see cref="AC_Font"/> constructor.
    /// </summary>
    public AC_Font()
    {
      // Only the parameterless constructor sets the version. A font built from a name reports a
      // null Version.
      mVersion = new Version(1, 0, 0);
    }
    /// <summary>
    /// Initializes a new <see cref="AC_Font"/> instance.
    /// </summary>
    /// <param name="name">Name of the font.</param>
    public AC_Font(string name)
    {
      mName = name;
    }

    /// <summary>
    /// This throws if this font's name is null. A null other also throws.
    /// </summary>
    public int CompareTo(AC_Font other)
    {
      return mName.CompareTo(other.mName);
    }

    /// <summary>
    /// Determines whether the specified <see cref="AC_Font"/> is equal to this instance.
    /// </summary>
    /// <param name="other">The <see cref="AC_Font"/> to compare with this instance.</param>
    /// <returns><c>true</c> if the specified <see cref="AC_Font"/> is equal to this instance; otherwise, <c>false</c>.</returns>
    public bool Equals(AC_Font other)
    {
      if (other == null)
        return false;
      // Names are compared by ordinal equality, which is case-sensitive. GetHashCode is not
      // overridden here, so hashing does not follow this equality.
      return ReferenceEquals(this, other) || mName == other.mName;
    }
  }
}
