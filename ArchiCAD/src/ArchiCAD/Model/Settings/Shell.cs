/*
 * Holds the settings shared by the extruded, revolved and ruled shell types, which derive from it
 * and add their own geometry fields. It follows the roof and slab pattern: ModelType selects
 * whether BuildingMaterial or Composite is exposed. Rejected inputs are logged to the inherited
 * message list and leave the old value. Thickness passes through ConvertToAc on write and
 * ConvertToGh on read.
 */
using System;

// ReSharper disable once CheckNamespace
namespace ArchiCAD.Model.Settings
{
  using Geometry = ArchiCAD.AC_Utility.Geometry;
  using Attributes;
  using Base;
  using Database;

  [System.Serializable]
  public abstract class Shell : GeneralSettings
  {
    #region Version

    public Version Version
    {
      get { return new Version(1, 0, 0); }
    }

    #endregion

    #region Fields

    Ref<BuildingMaterial> mBuildingMaterial;
    Ref<Composite> mComposite;
    bool? mFlipped;
    AC_Elem_Structure? mModelType;
    double? mThickness;

    #endregion

    #region Input

    public Ref<BuildingMaterial> BuildingMaterial
    {
      get
      {
        // Returns null unless ModelType is AC_Basic; the stored material survives a type change.
        if (mModelType != AC_Elem_Structure.AC_Basic)
          return null;

        return mBuildingMaterial;
      }
      set
      {
        // Null clears the material; an unavailable material is logged and ignored.
        if (value != null && !value.IsAvailable)
        {
          mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Building_Material));
          return;
        }

        mBuildingMaterial = value;
      }
    }

    public Ref<Composite> Composite
    {
      get
      {
        if (mModelType != AC_Elem_Structure.AC_Composite)
          return null;

        return mComposite;
      }
      set
      {
        if (value != null)
        {
          // Availability is checked before value.Get is read, and the composite must also be
          // flagged for shells.
          if (!value.IsAvailable)
          {
            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Composite));
            return;
          }

          if (!value.Get.IsShell)
          {
            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Shell_Base_Composite_Error1));
            return;
          }
        }

        mComposite = value;
      }
    }

    public bool? Flipped
    {
      get { return mFlipped; }
      set { mFlipped = value; }
    }

    public AC_Elem_Structure? ModelType
    {
      get { return mModelType; }
      set { mModelType = value; }
    }

    #endregion

    #region Output

    public string ModelTypeName
    {
      get
      {
        // Null gives null, the two known structures give their localized names, and anything else
        // gives an empty string.
        switch (mModelType)
        {
          case null:
            return null;
          case AC_Elem_Structure.AC_Basic:
            return Resources.Resources.AC_Base_Element_StructureType_Basic;
          case AC_Elem_Structure.AC_Composite:
            return Resources.Resources.AC_Base_Element_StructureType_Composite;
          default:
            return String.Empty;
        }
      }
    }

    public double? Thickness
    {
      get { return Geometry.ConvertToGh(mThickness); }
      set
      {
        // A negative thickness is logged and ignored; zero and null are converted and stored.
        if (value.HasValue && value < 0.0)
          mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Shell_Base_Thickness_Error1));
        else
          mThickness = Geometry.ConvertToAc(value);
      }
    }
    #endregion
  }
}
