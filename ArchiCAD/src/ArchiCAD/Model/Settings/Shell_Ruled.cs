/*
 * Adds one optional flag, IsSmoothMethod, to the Shell settings for ruled shells; it is stored as
 * given without checks, and null means not set.
 */
using System;

// ReSharper disable once CheckNamespace
namespace ArchiCAD.Model.Settings
{
  using Metadata;

  [System.Serializable]
  [TypeInformation(nameof(Resources.Resources.AC_Settings_Shell_Ruled_Type_Name), nameof(Resources.Resources.AC_Settings_Shell_Ruled_Type_Description))]
  public sealed class Shell_Ruled : Shell
  {
    #region Version

    public Version Version
    {
      get { return new Version(1, 0, 0); }
    }

    #endregion

    #region Fields

    bool? mIsSmoothMethod;

    #endregion

    #region Input

    public bool? IsSmoothMethod
    {
      get { return mIsSmoothMethod; }
      set { mIsSmoothMethod = value; }
    }

    #endregion
  }
}
