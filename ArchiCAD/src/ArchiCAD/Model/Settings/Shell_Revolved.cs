/*
 * Adds the revolution settings of a revolved shell to Shell. DistortionAng also sets DisVector,
 * and RevAng is limited to one full turn.
 */
using System;

// ReSharper disable once CheckNamespace
namespace ArchiCAD.Model.Settings
{
  using Rhino.Geometry;

  using Base;
  using Metadata;

  [System.Serializable]
  [TypeInformation(nameof(Resources.Resources.AC_Settings_Shell_Revolved_Type_Name), nameof(Resources.Resources.AC_Settings_Shell_Revolved_Type_Description))]
  public sealed class Shell_Revolved : Shell
  {
    #region Version

    public Version Version
    {
      get { return new Version(1, 0, 0); }
    }

    #endregion

    #region Fields

    double? mDistortionAng;
    Vector2d? mDisVector;
    double? mRevAng;

    #endregion

    #region Input

    public double? DistortionAng
    {
      get { return mDistortionAng; }
      set
      {
        if (value != null)
        {
          // The range is exclusive: 0° and 180° are rejected, and anything strictly between them
          // passes.
          var deg = AC_Utility.Math.ToDegrees(value).Value;
          if (deg <= 0.0 || deg >= 180.0)
          {
            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Shell_Revolved_Base_DisAngle_Error1));
            return;
          }
        }

        // Runs for every accepted value, including null, and overwrites DisVector. Exactly π/2
        // gives (0, 0); any other value, or null, gives (1, 0). To keep a custom vector, set
        // DisVector after DistortionAng.
        mDisVector = value == System.Math.PI / 2.0 ? new Vector2d(0.0, 0.0) : new Vector2d(1.0, 0.0);
        mDistortionAng = value;
      }
    }

    public Vector2d? DisVector
    {
      get { return mDisVector; }
      set { mDisVector = value; }
    }

    public double? RevAng
    {
      get { return mRevAng; }
      set
      {
        if (value.HasValue)
        {
          double deg = AC_Utility.Math.ToDegrees(value).Value;
          // The range is inclusive from 0 to 360 degrees, so 0 and 2π are both accepted.
          if (deg < 0.0 || deg > 360.0)
          {
            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Shell_Revolved_Base_RevAngle_Error1));
            return;
          }
        }

        mRevAng = value;
      }
    }
    #endregion
  }
}
