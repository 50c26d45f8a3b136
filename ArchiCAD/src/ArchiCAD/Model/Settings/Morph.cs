/*
 * Morph settings consisting of a single building material reference. An assignment is stored
 * unless the reference is non-null and reports itself unavailable.
 */
using System;

using Eto.Forms;
using Eto.Drawing;

using ArchiCAD.Base;
using ArchiCAD.Metadata;
using ArchiCAD.UI;

using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Database;

namespace ArchiCAD.Model.Settings
{
  [System.Serializable]
  [TypeInformation("AC_Settings_Morph_Type_Name",
                   "AC_Settings_Morph_Type_Description")]
  public sealed class Morph : GeneralSettings
  {
    private Ref<BuildingMaterial> mBuildingMaterial;

    public Version Version { get { return new Version(1, 0, 0); } }

    public Ref<BuildingMaterial> BuildingMaterial
    {
      get { return mBuildingMaterial; }
      set
      {
        // An unavailable material adds an error and the previous reference stays; null clears it.
        if (value != null && !value.IsAvailable)
          mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,
                                                     Resources.Resources.Missing_Attribute_Settings_Warning_Building_Material));
        else
          mBuildingMaterial = value;
      }
    }
  }
}
