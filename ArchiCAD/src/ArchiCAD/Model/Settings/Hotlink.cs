/*
 * Hotlink settings held as auto-properties with no validation. Every option except
 * AdjustLevelDiffs is nullable, so only AdjustLevelDiffs always has a value, which defaults to
 * false.
 */
using System;

using ArchiCAD.Base;
using ArchiCAD.Metadata;

namespace ArchiCAD.Model.Settings
{
  [System.Serializable]
  [TypeInformation("AC_Settings_Hotlink_Type_Name",
                   "AC_Settings_Hotlink_Type_Description")]
  public sealed class Hotlink : GeneralSettings
  {
    public Version Version { get { return new Version(1, 0, 0); } }

    public bool AdjustLevelDiffs { get; set; }

    public Boolean? SkipNestedModules { get; set; }

    public Double? Rotation { get; set; }

    public Boolean? Mirrored { get; set; }

    public Boolean? RotateFixedAngles { get; set; }

    public Boolean? RelinkToWallOpenings { get; set; }

    public Boolean? IgnoreTopFloorLinks { get; set; }
  }
}
