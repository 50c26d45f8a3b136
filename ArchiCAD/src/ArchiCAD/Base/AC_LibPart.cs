using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using Rhino.Geometry;

namespace ArchiCAD.Base
{
  /// <summary>
  /// Represents an ArchiCAD library part that can be inserted into a model.
  /// </summary>
  [Serializable]
  [DataContract]
  public sealed class AC_LibPart : AC_Item, IComparable
  {
    /// <summary>
    /// These are standard geometry parameter names. A, B and ZZYZX feed Width, Height and Depth.
    /// </summary>
    public const string Param_A = "A";
    public const string Param_B = "B";
    public const string Param_ZZYZX = "ZZYZX";

    /// <summary>
    /// Parameter lookups ignore case, so these names match whatever casing the library part uses.
    /// </summary>
    public const string Param_UserControl = "ParamcontrolByGrasshopper";
    public const string Param_ButtGlazed = "ac_bButtGlazedFrame";
    public const string Param_FrameType = "ac_iCWFrameType";
    public const string Param_BeamProfileID = "ac_beamProfileID";
    public const string Param_FrameWidth = "ac_frameWidth";
    public const string Param_FrameDepth = "ac_frameDepth";
    public const string Param_FrameOffset = "ac_frameOffsetSide";
    public const string Param_ClampDepth = "ac_clampDepth";
    public const string Param_ClampWidth = "ac_clampWidth";

    /// <summary>The category of the library part.</summary>
    [DataMember(Name = "Category")]
    private int mCategory;

    /// <summary>The path of the library part in library tree.</summary>
    [DataMember(Name = "FullName")]
    private string mFullName;

    /// <summary>The bitmap representation of the library part.</summary>
    [DataMember(Name = "Icon")]
    private Bitmap mIcon;

    /// <summary>The index number of the library part in the ArchiCAD library, it might change if library tree updated.</summary>
    [DataMember(Name = "Index")]
    private readonly int mIndex;

    /// <summary>Check whether the library part is still valid.</summary>
    [DataMember(Name = "IsValid")]
    private bool mIsValid;

    /// <summary>
    /// This is the identity used first by Equals.
    /// </summary>
    [DataMember(Name = "OwnID")]
    private readonly string mOwnUnId;

    /// <summary>Parameters of the library part.</summary>
    [DataMember(Name = "Parameters")]
    private readonly List<AC_LibParam> mParameters;

    /// <summary>The type ID of the library part.</summary>
    [DataMember(Name = "TypeID")]
    private readonly int mTypeId;

    /// <summary>Version of the library part.</summary>
    private readonly Version mVersion;

    /// <summary>
    /// Gets the category of the library part.
    /// </summary>
    public int Category => mCategory;

    /// <summary>
    /// Gets the ArchiCAD library part depth, "ZZYZX" library parameter.
    /// </summary>
    public double Depth => AC_Utility.Geometry.ConvertToGh(GetParameterValue<double>(Param_ZZYZX) ?? 0.0, AC_Utility.ConnectionToReInfo.DoubleReturnType);

    /// <summary>
    /// Gets the full path of the library part in library tree.
    /// </summary>
    public string FullName => mFullName;

    /// <summary>
    /// Gets the ArchiCAD library part height, "B" library parameter.
    /// </summary>
    public double Height => AC_Utility.Geometry.ConvertToGh(GetParameterValue<double>(Param_B) ?? 0.0, AC_Utility.ConnectionToReInfo.DoubleReturnType);

    /// <summary>
    /// Gets the bitmap representation of the library part.
    /// </summary>
    public Bitmap Icon => mIcon;

    /// <summary>
    /// Gets the index number of the library part in the library, it might change if library tree updated.
    /// </summary>
    public int Index => mIndex;

    /// <summary>
    /// Gets whether the library part is still valid or not.
    /// </summary>
    public bool IsValid => mIsValid;

    /// <summary>
    /// Indicates whether the library part is user controlled or not.
    /// </summary>
    public bool IsControlled => GetParameterValue<bool>(Param_UserControl) == true;

    /// <summary>
    /// Indicates whether the library part is butt-glazed frame type or not.
    /// </summary>
    public bool IsButtGlazed => GetParameterValue<bool>(Param_ButtGlazed) == true;

    /// <summary>
    /// Gets the name of the library part in library tree.
    /// </summary>
    public string Name => mFullName.Substring( mFullName.LastIndexOf("\\", StringComparison.Ordinal) + 1);

    /// <summary>
    /// Returns the specified library part ID.
    /// </summary>
    public string OwnId => mOwnUnId;

    /// <summary>
    /// Gets the parameters of the library part.
    /// </summary>
    public List<AC_LibParam> Parameters => mParameters;

    /// <summary>
    /// Gets the selected library parameters of the library part.
    /// </summary>
    public List<AC_LibParam> SelectedParameters => mParameters.Where(l => l.IsChecked).ToList();

    /// <summary>
    /// Gets the type ID of the library part.
    /// </summary>
    public int TypeId => mTypeId;

    /// <summary>
    /// Gets the version number of the class definition.
    /// </summary>
    public Version Version => mVersion;

    /// <summary>
    /// Gets the ArchiCAD library part width, "A" library parameter.
    /// </summary>
    public double Width => AC_Utility.Geometry.ConvertToGh(GetParameterValue<double>(Param_A) ?? 0.0, AC_Utility.ConnectionToReInfo.DoubleReturnType);

    /// <summary>
    /// Default <see cref="AC_LibPart"/> constructor.
    /// </summary>
    public AC_LibPart()
    {
      // The parameter list is readonly but mutable. Callers change parameters through the list
      // that Parameters returns.
      mParameters = new List<AC_LibParam>();
      mVersion = new Version(3, 0, 0);
    }

    /// <summary>
    /// Deep copy, so settings holding the copy do not share its parameters.
    /// </summary>
    public AC_LibPart Clone()
    {
      return AC_Utility.Object.Clone(this);
    }

    /// <summary>
    /// Get a library parameter's value by name.
    /// </summary>
    /// <param name="name">The library parameter's name.</param>
    /// <returns>The library parameter's value, or null.</returns>
    public object GetParameterValue(string name)
    {
      // The first match wins when names differ only in case.
      var param = mParameters.Find(param1 =>
              param1.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
      return param?.Value;
    }

    /// <summary>
    /// Get a library parameter's value by name.
    /// </summary>
    /// <typeparam name="T">The type of the parameter to return.</typeparam>
    /// <param name="name">The library parameter's name.</param>
    /// <returns>The library parameter's value, or null.</returns>
    public T? GetParameterValue<T>(string name) where T : struct
    {
      var param = mParameters.Find(param1 =>
        param1.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
      return param == null ? null : (T?)Convert.ChangeType(Convert.ToDouble(param.Value), typeof(T));
    }

    /// <summary>
    /// Check if this library part has the given parameter.
    /// </summary>
    /// <param name="name">The name of the parameter to check.</param>
    /// <returns>True/false</returns>
    public bool HasParameter(string name)
    {
      return mParameters.Find(param =>
        param.Name.Equals(name, StringComparison.OrdinalIgnoreCase)) != null;
    }

    public int CompareTo(object other)
    {
      // This throws if other is not an AC_LibPart. Ordering is by the short name only.
      return string.Compare(Name, ((AC_LibPart)other).Name, StringComparison.Ordinal);
    }

    /// <summary>
    /// Determines whether the specified object is equal to this instance.
    /// </summary>
    /// <param name="obj">The object to compare with this instance.</param>
    /// <returns><c>true</c> if the specified object is equal to this instance; otherwise, <c>false</c>.</returns>
    public override bool Equals(object obj)
    {
      if (obj == null || obj.GetType() != typeof(AC_LibPart))
        return false;
      AC_LibPart libPart = (AC_LibPart)obj;
      // Parts are equal when their OwnId matches, or when both Name and Index match. Name plus
      // Index is the fallback for parts whose IDs differ.
      return libPart.OwnId == mOwnUnId || (libPart.Name == Name && libPart.Index == Index);
    }

    /// <summary>
    /// Returns a hash code for this instance.
    /// </summary>
    /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
    public override int GetHashCode()
    {
      // Equality may hold by OwnId or by Name plus Index, so no single field is shared by all
      // equal parts. The hash is therefore constant to stay consistent with Equals.
      return 17;
    }

    /// <summary>
    /// Represents a builder for ArchiCAD library parts.
    /// </summary>
    [Serializable]
    [DataContract]
    public sealed class Builder
    {
      /// <summary>The name used for downloading.</summary>
      [DataMember(Name = "Name")]
      private readonly string mName;

      /// <summary>The geometry used for converting into hsm file.</summary>
      [DataMember(Name = "Geometry")]
      private readonly IEnumerable<byte[]> mGeometry;

      /// <summary>
      /// Gets the name used for downloading the built library part.
      /// </summary>
      public string Name => mName;

      /// <summary>
      /// Gets the geometry that was converted into hsm file for downloading the built library part.
      /// </summary>
      public IEnumerable<byte[]> Geometry => mGeometry;

      /// <summary>
      /// Initializes a new <see cref="Builder"/> instance.
      /// </summary>
      /// <param name="name">Name for downloading.</param>
      /// <param name="geometry">Geometry for the library part.</param>
      public Builder(string name, IEnumerable<GeometryBase> geometry)
      {
        mName = name;
        // Select is deferred, so conversion runs each time Geometry is enumerated, not here. It
        // also keeps a reference to the caller's sequence.
        mGeometry = geometry.Select(geo => AC_Utility.Object.CreateNativeGeometry(geo));
      }
    }
  }
}
