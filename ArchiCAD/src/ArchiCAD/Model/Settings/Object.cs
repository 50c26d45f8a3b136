/*
 * Object settings: a rotation angle checked against a fixed range, and a library part that is
 * stored as a clone.
 */
using System;

using Eto.Forms;
using Eto.Drawing;

using Rhino.Geometry;

using ArchiCAD.Metadata;
using ArchiCAD.UI;

using Geometry = ArchiCAD.AC_Utility.Geometry;

using ArchiCAD.Base;

namespace ArchiCAD.Model.Settings
{
  [System.Serializable]
  [TypeInformation("AC_Settings_Object_Type_Name",
                   "AC_Settings_Object_Type_Description")]
  public sealed class Object : GeneralSettings
  {
    private Double? mAngle;
    private AC_LibPart mLibPart;

    public Version Version { get { return new Version(1, 0, 0); } }

    public Double? Angle
    {
      get { return mAngle; }
      set
      {
        // Accepts angles from -2π to 2π inclusive. For example, 7.0 exceeds 2π (about 6.283) and
        // is rejected with an error. Accepted angles are stored without conversion.
        if (value.HasValue && (value < -2 * Math.PI || value > 2 * Math.PI))
          mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,
                                                     Resources.Resources.AC_Object_Settings_Base_Angle_Error1));
        else
          mAngle = value;
      }
    }

    public AC_LibPart LibPart
    {
      get { return mLibPart; }
      // Stores the result of Clone instead of the caller's reference.
      set { mLibPart = value.Clone(); }
    }
  }
}
