/*
 * Adds the extrusion angles of an extruded shell to the Shell settings. All three setters take
 * radians, convert them to degrees and accept only 1 to 179 inclusive. Otherwise they log an error
 * with their own message and keep the old value. Null clears the angle.
 */
using System;

// ReSharper disable once CheckNamespace
namespace ArchiCAD.Model.Settings
{
  using Base;
  using Metadata;

  [System.Serializable]
  [TypeInformation(nameof(Resources.Resources.AC_Settings_Shell_Extruded_Type_Name), nameof(Resources.Resources.AC_Settings_Shell_Extruded_Type_Description))]
  public sealed class Shell_Extruded : Shell
  {
    #region Version

    public Version Version
    {
      get { return new Version(1, 0, 0); }
    }

    #endregion

    #region Fields

    double? mBegPlaneTilt;
    double? mDistortionAng;
    double? mEndPlaneTilt;

    #endregion

    #region Input

    public double? BegPlaneTilt
    {
      get { return mBegPlaneTilt; }
      set
      {
        if (value.HasValue)
        {
          // Example: π/2 is 90° and is stored. Zero (0°) and π (180°) are both rejected, since no
          // zero exemption applies here.
          double deg = AC_Utility.Math.ToDegrees(value).Value;
          if (deg < 1.0 || deg > 179.0)
          {
            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Shell_Extruded_Base_BegPlane_Error1));
            return;
          }
        }

        mBegPlaneTilt = value;
      }
    }

    public double? DistortionAng
    {
      get { return mDistortionAng; }
      set
      {
        if (value.HasValue)
        {
          // Same 1..179 degree rule as BegPlaneTilt, reported with the distortion-angle message.
          double deg = AC_Utility.Math.ToDegrees(value).Value;
          if (deg < 1.0 || deg > 179.0)
          {
            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Shell_Extruded_Base_DisAngle_Error1));
            return;
          }
        }

        mDistortionAng = value;
      }
    }

    public double? EndPlaneTilt
    {
      get { return mEndPlaneTilt; }
      set
      {
        if (value.HasValue)
        {
          // Same rule again, reported with the end-plane message.
          double deg = AC_Utility.Math.ToDegrees(value).Value;
          if (deg < 1.0 || deg > 179.0)
          {
            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Shell_Extruded_Base_EndPlane_Error1));
            return;
          }
        }

        mEndPlaneTilt = value;
      }
    }

    #endregion
  }
}
