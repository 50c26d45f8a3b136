/*
 * Holds the settings for a roof element and the base class shared by all element settings, using
 * nullable values where null means not set. Each validating setter either stores its value or
 * appends an error to the inherited mRunTimeMessages list and keeps the old value; the three
 * integer codes in GeneralSettings throw instead. RoofType decides which of BuildingMaterial and
 * Composite the getters expose, so set RoofType before reading them. Thickness passes through
 * Geometry.ConvertToAc on write and ConvertToGh on read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

// ReSharper disable once CheckNamespace
namespace ArchiCAD.Model.Settings
{
  using Rhino.Geometry;

  using Geometry = ArchiCAD.AC_Utility.Geometry;
  using Attributes;
  using Base;
  using Common;
  using Database;
  using Metadata;
  using Viewpoints;

  [System.Serializable]
  [TypeInformation(nameof(Resources.Resources.AC_Settings_Roof_Type_Name), nameof(Resources.Resources.AC_Settings_Roof_Type_Description))]
  public sealed class Roof : GeneralSettings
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
    AC_Elem_Structure? mRoofType;
    double? mThickness;

    #endregion

    #region Input

    public Ref<BuildingMaterial> BuildingMaterial
    {
      get
      {
        // The stored material is shown only while RoofType is AC_Basic. A null or composite
        // RoofType yields null, but the field keeps its value, so switching back to AC_Basic shows
        // it again.
        if (mRoofType != AC_Elem_Structure.AC_Basic)
          return null;

        return mBuildingMaterial;
      }
      set
      {
        // Null clears the material. A reference that is not available is reported, and the
        // previous material stays.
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
        // Visible only for AC_Composite, with the same rule as BuildingMaterial: the value is
        // hidden but kept.
        if (mRoofType != AC_Elem_Structure.AC_Composite)
          return null;

        return mComposite;
      }
      set
      {
        if (value != null)
        {
          // Availability is checked before value.Get is read, and the composite must also be
          // flagged for roofs. Either failure logs an error and keeps the old composite.
          if (!value.IsAvailable)
          {
            mRunTimeMessages.Add(
              new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Composite));
            return;
          }

          if (!value.Get.IsRoof)
          {
            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Roof_Settings_Base_Composite_Error1));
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
          // The value is in radians and is checked in degrees. Angles outside 1..179 are rejected
          // unless they are within 1e-05 of zero. So 0 passes, 0.5° (about 0.0087 rad) fails, and
          // π/2 (90°) is stored.
          double deg = AC_Utility.Math.ToDegrees(value).Value;
          if (deg < 1.0 || deg > 179.0)
            if (System.Math.Abs(deg) > 1e-05)
            {
              mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Roof_Settings_Base_EdgeAngle_Error1));
              return;
            }
        }

        mEdgeAngle = value;
      }
    }

    public AC_Elem_Structure? RoofType
    {
      get { return mRoofType; }
      set { mRoofType = value; }
    }

    #endregion

    #region Output

    public string RoofTypeName
    {
      get
      {
        // A null RoofType gives null, the two known structures give their localized names, and any
        // other enum value gives an empty string.
        switch (mRoofType)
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
      // The field holds the value as converted by ConvertToAc, and reads convert it back with
      // ConvertToGh.
      get { return Geometry.ConvertToGh(mThickness); }
      set
      {
        // Negative values are reported and leave the field untouched; zero and null go through the
        // conversion and are stored.
        if (value.HasValue && value < 0.0)
          mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Roof_Settings_Base_Thickness_Error1));
        else
          mThickness = Geometry.ConvertToAc(value);
      }
    }

    #endregion
  }

  /// <summary>
  /// The message list here is the one every subclass setter writes to. This class also holds the
  /// layer, story, favorite and classification codes common to the settings types.
  /// </summary>
  [System.Serializable]
  public abstract class GeneralSettings : ISettings
  {
    #region Fields

    /// <summary>
    /// Messages are not serialized, so a deserialized instance has no messages. The list is
    /// recreated after deserialization, because field initializers do not run on deserialization.
    /// </summary>
    [NonSerialized]
    protected List<AC_RuntimeMessage> mRunTimeMessages = new List<AC_RuntimeMessage>();

    Favorite mFavorite;
    Ref<Layer> mLayer;
    Ref<Story> mHomeStory;
    int? mPositionCategory;
    int? mRenovation;
    int? mStructuralFunction;

    [OnDeserialized]
    private void OnDeserialized(StreamingContext context)
    {
      mRunTimeMessages = new List<AC_RuntimeMessage>();
    }

    #endregion

    #region ISettings

    public PropertySettings PropertySettings { get; set; }

    public string Id { get; set; }

    public Version Version
    {
      get { return new Version(1, 0, 0); }
    }

    #endregion

    #region Input

    public Favorite Favorite
    {
      get { return mFavorite; }
      set { mFavorite = value; }
    }

    public Ref<Story> HomeStory
    {
      get { return mHomeStory; }
      set { mHomeStory = value; }
    }

    public Ref<Layer> Layer
    {
      get { return mLayer; }
      set
      {
        // Null clears the layer. Otherwise the layer must be available and neither locked nor
        // hidden, or an error is logged and the old layer stays.
        if (value != null)
        {
          if (!value.IsAvailable)
          {
            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Layer));
            return;
          }

          if (value.Get.IsLocked || value.Get.IsHidden)
          {
            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Layer_HiddenOrLocked_Error));
            return;
          }
        }

        mLayer = value;
      }
    }

    public IEnumerable<AC_RuntimeMessage> RuntimeMessages
    {
      // Exposes the live list, so messages from every failed set build up here. Nothing in these
      // classes clears it; only deserialization starts a new empty list.
      get { return mRunTimeMessages; }
    }

    public int? PositionCategory
    {
      get { return mPositionCategory; }
      set
      {
        if (value.HasValue)
        {
          // Accepts only 0, 1, 2 or null. Unlike the other setters, a bad code throws a plain
          // Exception and nothing is logged. The field keeps its old value, so callers must catch
          // the exception.
          if (value != 0 &&
              value != 1 &&
              value != 2)
            throw new Exception(Resources.Resources.AC_Settings_Position_Error);
        }

        mPositionCategory = value;
      }
    }

    public int? RenovationStatus
    {
      get { return mRenovation; }
      set
      {
        if (value.HasValue)
        {
          if (value != 0 &&
              value != 1 &&
              value != 2)
            throw new Exception(Resources.Resources.AC_Settings_RenovationStatus_Error);
        }

        mRenovation = value;
      }
    }

    public int? StructuralFunction
    {
      get { return mStructuralFunction; }
      set
      {
        if (value.HasValue)
        {
          if (value != 0 &&
              value != 1 &&
              value != 2)
            throw new Exception(Resources.Resources.AC_Settings_StructuralFunction_Error);
        }

        mStructuralFunction = value;
      }
    }

    #endregion
  }
}
