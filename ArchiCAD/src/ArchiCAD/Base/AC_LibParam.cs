using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace ArchiCAD.Base
{
  /// <summary>
  /// Represents an ArchiCAD library parameter field.
  /// </summary>
  [Serializable]
  [DataContract]
  public sealed class AC_LibParam
  {
    /// <summary>Indicates the row index of the specified library parameter.</summary>
    [DataMember(Name = "Dim1")]
    private int mDim1;

    /// <summary>Indicates the column index of the specified library parameter.</summary>
    [DataMember(Name = "Dim2")]
    private int mDim2;

    /// <summary>Indicates the flag for the library parameter.</summary>
    [DataMember(Name = "Flags")]
    private short mFlags;

    /// <summary>Indicates whether library parameter is checked or not checked.</summary>
    [DataMember(Name = "IsChecked")]
    private bool mIsChecked;

    /// <summary>
    /// This is set to true whenever Value or Values is assigned.
    /// </summary>
    [DataMember(Name = "IsControlled")]
    private bool mIsControlled;

    /// <summary>Name of the library parameter.</summary>
    [DataMember(Name = "Name")]
    private string mName;

    /// <summary>Name expression of the library parameter, it is the alias name of the library parameter in Parameters dialog.</summary>
    [DataMember(Name = "NameDescription")]
    private string mNameDescription;

    /// <summary>Type ID of the library parameter.</summary>
    [DataMember(Name = "TypeID")]
    private int mTypeId;

    /// <summary>Type modifier of the library parameter.</summary>
    [DataMember(Name = "TypeMod")]
    private readonly int mTypeMod;

    /// <summary>Value of the library parameter.</summary>
    [DataMember(Name = "Value")]
    private object mValue;

    /// <summary>Values of the library parameter.</summary>
    [DataMember(Name = "Values")]
    private List<object> mValues;

    /// <summary>Version of the library parameter.</summary>
    private readonly Version mVersion;

    /// <summary>
    /// Gets the row index of the library parameter.
    /// </summary>
    public int Dim1 => mDim1;

    /// <summary>
    /// Gets the column index of the library parameter.
    /// </summary>
    public int Dim2 => mDim2;

    /// <summary>
    /// Gets the description of the parameter in the model.
    /// </summary>
    public string Description
    {
      get { return ArchiCAD.Resources.Resources.AC_LibParam_Description_Name + mNameDescription; }
    }

    /// <summary>
    /// Gets the flag of the library parameter.
    /// </summary>
    public short Flags => mFlags;

    /// <summary>
    /// Indicates whether the library parameter is checked or not checked.
    /// </summary>
    public bool IsChecked
    {
      get { return mIsChecked; }
      set { mIsChecked = value; }
    }

    public bool IsControlled
    {
      get => mIsControlled;
      set => mIsControlled = value;
    }

    /// <summary>
    /// Type ID 15 marks a group item, and the Type switch has no case for it.
    /// </summary>
    public bool IsGroupItem => mTypeId == 15;

    /// <summary>
    /// Gets the name of the library parameter.
    /// </summary>
    public string Name => mName;

    /// <summary>
    /// Gets the name expression of the library parameter, it is the alias name of the library parameter in Object settings dialog.
    /// </summary>
    public string NameDescription
    {
      get
      {
        // The raw name is the fallback when no description is present.
        if (string.IsNullOrEmpty(mNameDescription))
          return mName;
        return mNameDescription;
      }
    }

    /// <summary>
    /// Gets a nickname created from the Name.
    /// </summary>
    public string NickName
    {
      get
      {
        // This reads NameDescription, so a missing description falls back to the name.
        // For example, "Frame Width" gives "FW", and "Depth" gives "Dh".
        string description = NameDescription;
        string[] words = description.Split(' ');
        if (words.Length > 1)
        {
          StringBuilder nickname = new StringBuilder();
          foreach (var word in words)
          {
            // Repeated spaces produce empty words, and these are skipped.
            if (word.Length > 0)
              nickname.Append(word[0]);
          }
          return nickname.ToString();
        }
        if (description.Length < 2)
          return description;
        return description.First().ToString() + description.Last().ToString();
      }
    }
    

    /// <summary>
    /// Gets the type of the library parameter.
    /// </summary>
    public AC_LibParam_Type Type
    {
      get
      {
        switch (mTypeId)
        {
          case 1: return AC_LibParam_Type.AC_Int;
          case 2: return AC_LibParam_Type.AC_Length;
          case 3: return AC_LibParam_Type.AC_Angle;
          case 4: return AC_LibParam_Type.AC_Real;
          case 8: return AC_LibParam_Type.AC_Line;
          case 9: return AC_LibParam_Type.AC_Material;
          case 10: return AC_LibParam_Type.AC_FillPat;
          case 11: return AC_LibParam_Type.AC_Pen;
          case 12: return AC_LibParam_Type.AC_Text;
          case 13: return AC_LibParam_Type.AC_Bool;
          case 16: return AC_LibParam_Type.AC_BuildingMaterial;
          case 17: return AC_LibParam_Type.AC_Profile;
          // IDs with no mapping, including the group ID 15, are treated as text.
          default: return AC_LibParam_Type.AC_Text;
        }
      }
    }

    /// <summary>
    /// Gets the TypeID of the library parameter.
    /// </summary>
    public int TypeId => mTypeId;

    /// <summary>
    /// Gets the type modifier of the library parameter.
    /// </summary>
    public int TypeMod => mTypeMod;

    /// <summary>
    /// Gets the value of the library parameter.
    /// </summary>
    public object Value
    {
      get { return mValue; }
      set
      {
        // Any assignment, even to the same value, marks the parameter as controlled.
        mValue = value;
        mIsControlled = true;
      }
    }

    /// <summary>
    /// Gets the values of the library parameter.
    /// </summary>
    public IEnumerable<object> Values
    {
      get { return mValues; }
      set
      {
        mIsControlled = true;
        // The items are copied into the existing list. Clearing first means that passing this same
        // sequence back in would empty it before it is read.
        mValues.Clear();
        mValues.AddRange(value);
        // An empty input leaves the Dim1 and Dim2 values as they were. A non-empty one is stored
        // as a single row, for example 4 values give 1 x 4.
        if (mValues.Count == 0) return;
        mDim1 = 1;
        mDim2 = mValues.Count;
      }
    }

    /// <summary>
    /// Gets the version number of the class definition.
    /// </summary>
    public Version Version => mVersion;

    /// <summary>
    /// Default <see cref="AC_LibParam"/> constructor.
    /// </summary>
    public AC_LibParam()
    {
      // The list must exist before the Values setter runs, because that setter clears and fills it
      // in place.
      mValues = new List<object>();
      mVersion = new Version(3, 0, 0);
    }
  }
}
