/*
 * Holds curtain wall settings: a nullable offset, a nullable thickness and a nested scheme object,
 * each kept in a private field behind a property. Thickness is the only property that checks and
 * converts its value, while offset and scheme store exactly what they are given.
 */
using System;

using ArchiCAD.Base;
using ArchiCAD.Metadata;


namespace ArchiCAD.Model.Settings
{
  using Geometry = ArchiCAD.AC_Utility.Geometry;
  [System.Serializable]
  [TypeInformation("AC_Settings_CurtainWall_Type_Name",
                   "AC_Settings_CurtainWall_Type_Description")]
  public sealed class CurtainWall : GeneralSettings
  {
    private Double? mOffset;
    private CurtainWall_Scheme mScheme;
    private Double? mThickness;

    public Version Version { get { return new Version(1, 0, 0); } }

    public Double? Offset
    {
      get { return mOffset; }
      set { mOffset = value; }
    }

    public CurtainWall_Scheme Scheme
    {
      get { return mScheme; }
      set { mScheme = value; }
    }

    public Double? Thickness
    {
      get { return Geometry.ConvertToGh(mThickness, 1); }
      // A negative thickness is not stored: an error is added to the inherited runtime message
      // list and the previous value stays. Null or non-negative values pass through ConvertToAc
      // before storage, and the getter reverses this with ConvertToGh, so the field never holds
      // the caller's form directly.
      set
      {
        if (value.HasValue && value < 0)
        {
          mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,
                                                     Resources.Resources.AC_CurtainWall_Base_Thickness_Error1));
        }
        else
          mThickness = Geometry.ConvertToAc(value, 1);
      }
    }
  }
}
