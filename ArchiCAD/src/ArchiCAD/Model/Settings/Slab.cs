/*
 * Holds the settings for a slab element. As with the roof settings, SlabType decides whether
 * BuildingMaterial or Composite is exposed, and failed checks log to the inherited message list
 * and keep the old value. Thickness is converted on write and on read. ReferencePlane is checked
 * against the SlabType in effect when it is set, so the order of calls matters.
 */
using System;

// ReSharper disable once CheckNamespace
namespace ArchiCAD.Model.Settings
{
  using Rhino.Geometry;

  using Geometry = ArchiCAD.AC_Utility.Geometry;
  using Attributes;
  using Base;
  using Database;
  using Metadata;

  [System.Serializable]
  [TypeInformation(nameof(Resources.Resources.AC_Settings_Slab_Type_Name), nameof(Resources.Resources.AC_Settings_Slab_Type_Description))]
  public sealed class Slab : GeneralSettings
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
    double? mEdgeAngle;
    int? mReferencePlane;
    AC_Elem_Structure? mSlabType;
    double? mThickness;

    #endregion

    #region Input

    public Ref<BuildingMaterial> BuildingMaterial
    {
      get
      {
        // Null unless SlabType is AC_Basic; the stored material is kept, not cleared, when the
        // type changes.
        if (mSlabType != AC_Elem_Structure.AC_Basic)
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
        if (mSlabType != AC_Elem_Structure.AC_Composite)
          return null;

        return mComposite;
      }
      set
      {
        if (value != null)
        {
          // Checked in order: availability first, then that the composite is flagged for slabs.
          // Either failure logs an error and keeps the old value.
          if (!value.IsAvailable)
          {
            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Composite));
            return;
          }

          if (!value.Get.IsSlab)
          {
            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Slab_Settings_Base_Composite_Error1));
            return;
          }
        }

        mComposite = value;
      }
    }

    public double? EdgeAngle
    {
      get { return mEdgeAngle; }
      set
      {
        if (value.HasValue)
        {
          // Radians are checked in degrees, 1 to 179 inclusive; unlike the roof setter, 0 is
          // rejected here.
          var deg = AC_Utility.Math.ToDegrees(value).Value;
          if (deg < 1.0 || deg > 179.0)
          {
            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Slab_Settings_Base_EdgeAngle_Error1));
            return;
          }
        }

        mEdgeAngle = value;
      }
    }

    public int? ReferencePlane
    {
      get { return mReferencePlane; }
      set
      {
        if (value.HasValue)
        {
          // A basic slab allows plane 0 or 1, and a composite slab allows 0 to 3. With SlabType
          // null or any other value no check runs, and any integer is stored. Changing SlabType
          // later does not recheck a stored plane, so set SlabType first. Example: with AC_Basic,
          // 2 is rejected; with AC_Composite, 2 is stored.
          if (AC_Elem_Structure.AC_Basic == mSlabType &&
              value != 0 && value != 1)
          {
            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Slab_Settings_Base_RefPlane_Error1));
            return;
          }

          if (AC_Elem_Structure.AC_Composite == mSlabType &&
              value != 0 && value != 1 && value != 2 && value != 3)
          {
            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Slab_Settings_Base_RefPlane_Error2));
            return;
          }
        }

        mReferencePlane = value;
      }
    }

    public AC_Elem_Structure? SlabType
    {
      get { return mSlabType; }
      set { mSlabType = value; }
    }

    #endregion

    #region Output

    public string SlabTypeName
    {
      get
      {
        // Null gives null, the known structures give their localized names, and anything else
        // gives an empty string.
        switch (mSlabType)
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
        // Negative values are logged and ignored; zero and null are converted and stored.
        if (value.HasValue && value < 0.0)
          mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Slab_Settings_Base_Thickness_Error1));
        else
          mThickness = Geometry.ConvertToAc(value);
      }
    }
    #endregion
  }
}
