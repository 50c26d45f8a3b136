/*
 * Mesh settings: a body structure code limited to 0, 1 or 2, a building material reference, and a
 * height stored in converted units. Invalid codes and unavailable materials are reported as
 * runtime errors, and in both cases the previous value is kept.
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
  using Geometry = ArchiCAD.AC_Utility.Geometry;
  [System.Serializable]
  [TypeInformation("AC_Settings_Mesh_Type_Name",
                   "AC_Settings_Mesh_Type_Description")]
  public sealed class Mesh : GeneralSettings
  {
    private Int32? mBodyStructure;
    private Ref<BuildingMaterial> mBuildingMaterial;
    private Double? mHeight;

    public Version Version { get { return new Version(1, 0, 0); } }

    public Int32? BodyStructure
    {
      get { return mBodyStructure; }
      set
      {
        // Any other code, such as 3, logs an error and is not stored. Null is accepted.
        if (value.HasValue && value != 0 && value != 1 && value != 2)
          mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,
                                                     Resources.Resources.AC_Mesh_Settings_Base_BodyStructure_Error1));
        else
          mBodyStructure = value;
      }
    }

    public Ref<BuildingMaterial> BuildingMaterial
    {
      get { return mBuildingMaterial; }
      set
      {
        // A material that is present but unavailable is not stored; null is stored.
        if (value != null && !value.IsAvailable)
          mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,
                                                     Resources.Resources.Missing_Attribute_Settings_Warning_Building_Material));
        else
          mBuildingMaterial = value;
      }
    }

    public Double? Height
    {
      get { return Geometry.ConvertToGh(mHeight, 1); }
      // The value is converted with ConvertToAc when stored and back with ConvertToGh when read,
      // so the field holds the converted form.
      set { mHeight = Geometry.ConvertToAc(value, 1); }
    }
  }
}
