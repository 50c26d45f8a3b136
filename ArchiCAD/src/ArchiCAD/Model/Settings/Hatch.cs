/*
 * Hatch settings in which several getters depend on other fields. The fill type decides whether
 * the building material or the fill pattern is exposed, and the show-outline flag decides whether
 * the outline pen and outline type are exposed. Setters store values independently, so a hidden
 * value is kept and reappears when its controlling field changes. Attribute references that are
 * present but unavailable are rejected with a runtime error. FillTypeName derives a label from the
 * fill type and the determination.
 */
using System;

using Eto.Forms;
using Eto.Drawing;

using ArchiCAD.Base;
using ArchiCAD.Metadata;
using ArchiCAD.UI;

using Geometry = ArchiCAD.AC_Utility.Geometry;

using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Database;

namespace ArchiCAD.Model.Settings
{
  [System.Serializable]
  [TypeInformation("AC_Settings_Hatch_Type_Name",
                   "AC_Settings_Hatch_Type_Description")]
  public sealed class Hatch : GeneralSettings
  {
    private Byte? mBackgroundPenId;
    private Ref<BuildingMaterial> mBuildingMaterial;
    private Int32? mDetermination;
    private Ref<FillPattern> mFillPattern;
    private Int32? mFillType;
    private Byte? mForegroundPenId;
    private Byte? mOutlinePenId;
    private Ref<LineType> mOutlineType;
    private Boolean? mShowAreaText;
    private Boolean? mShowOutline;

    /// <summary>
    /// These codes are compared against mFillType, which is a plain nullable Int32, so values
    /// outside this enum can still be stored.
    /// </summary>
    public enum HatchType
    {
      SingleFill = 0,
      BuildingMaterialCutFill = 1,
    }

    public enum FillTypeDetermination
    {
      BySize = 0,
      BySurfaceAndInternalPathEdges = 1,
      ByAttributes = 2,
    }

    public Version Version { get { return new Version(1, 0, 0); } }

    public Byte? BackgroundPenId
    {
      get { return mBackgroundPenId; }
      set { mBackgroundPenId = value; }
    }

    public Ref<BuildingMaterial> BuildingMaterial
    {
      // Returns null unless the fill type is BuildingMaterialCutFill (1); a null fill type also
      // gives null.
      get { return (mFillType == (int)HatchType.BuildingMaterialCutFill ? mBuildingMaterial : null); }
      set
      {
        // A non-null reference whose IsAvailable is false is not stored: an error is logged and
        // the old value kept. Null is stored. Every attribute reference setter here follows this
        // rule.
        if (value != null && !value.IsAvailable)
          mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,
                                                     Resources.Resources.Missing_Attribute_Settings_Warning_Building_Material));
        else
          mBuildingMaterial = value;
      }
    }

    public Int32? Determination
    {
      get { return mDetermination; }
      set { mDetermination = value; }
    }

    public Ref<FillPattern> FillPattern
    {
      // Exposed only when the fill type is SingleFill (0).
      get { return (mFillType == (int)HatchType.SingleFill ? mFillPattern : null); }
      set
      {
        if (value != null && !value.IsAvailable)
          mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,
                                                     Resources.Resources.Missing_Attribute_Settings_Warning_Pattern));
        else
          mFillPattern = value;
      }
    }

    public Int32? FillType
    {
      get { return mFillType; }
      set { mFillType = value; }
    }

    public String FillTypeName
    {
      // A missing fill type gives null. Single fill maps determination 0, 1 and 2 to labels, and a
      // missing determination gives null. Every other fill type, including numbers outside
      // HatchType, gets the cut material label.
      get
      {
        if (!mFillType.HasValue)
          return null;

        if (mFillType == (int)HatchType.SingleFill)
        {
          if (!mDetermination.HasValue)
            return null;

          switch (mDetermination)
          {
            case (int)FillTypeDetermination.BySize:
              return Resources.Resources.AC_Decons_Hatch_Settings_Comp_Category_Drafting;
            case (int)FillTypeDetermination.BySurfaceAndInternalPathEdges:
              return Resources.Resources.AC_Decons_Hatch_Settings_Comp_Category_Cut;
            case (int)FillTypeDetermination.ByAttributes:
              return Resources.Resources.AC_Decons_Hatch_Settings_Comp_Category_Cover;
          }

          // Reached for single fill with a determination outside 0 to 2, such as 5.
          return String.Empty;
        }

        return Resources.Resources.AC_Decons_Hatch_Settings_Comp_Category_Cut_Material;
      }
    }

    public Byte? ForegroundPenId
    {
      get { return mForegroundPenId; }
      set { mForegroundPenId = value; }
    }

    public Byte? OutlinePenId
    {
      // The comparison with true treats null as false, so the outline pen and outline type read as
      // null until ShowOutline is explicitly set to true.
      get { return (mShowOutline == true ? mOutlinePenId : null); }
      set { mOutlinePenId = value; }
    }

    public Ref<LineType> OutlineType
    {
      get { return (mShowOutline == true ? mOutlineType : null); }
      set
      {
        if (value != null && !value.IsAvailable)
          mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,
                                                     Resources.Resources.Missing_Attribute_Settings_Warning_Outline_Type));
        else
          mOutlineType = value;
      }
    }

    public Boolean? ShowAreaText
    {
      get { return mShowAreaText; }
      set { mShowAreaText = value; }
    }

    public Boolean? ShowOutline
    {
      get { return mShowOutline; }
      set { mShowOutline = value; }
    }
  }
}
