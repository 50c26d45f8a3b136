/*
 * Describes a curtain wall grid. The vertical and horizontal pattern lists set the segment counts,
 * and further lists give crossing flags and frame and panel class indices for each grid cell. Each
 * list property copies the assigned sequence into a private list the object owns, and the getter
 * returns that same underlying list. ValidateScheme is meant to run after the properties are set.
 * It throws on structural errors, and pads or trims the per-cell lists to the grid size, adding a
 * warning to the runtime messages for every adjustment it makes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ArchiCAD.Base;
using ArchiCAD.Metadata;

using Geometry = ArchiCAD.AC_Utility.Geometry;

namespace ArchiCAD.Model.Settings
{
  [System.Serializable]
  [TypeInformation("AC_Settings_CurtainWall_Scheme_Type_Name",
                   "AC_Settings_CurtainWall_Scheme_Type_Description")]
  public sealed class CurtainWall_Scheme : GeneralSettings
  {
    /// <summary>
    /// Only the counts of the two segment lists are used by ValidateScheme, where their product
    /// gives the number of grid cells.
    /// </summary>
    private readonly List<Double> mVerticalPattern = new List<Double>();
    private readonly List<Double> mHorizontalPattern = new List<Double>();
    /// <summary>
    /// One flag per grid cell once ValidateScheme has run.
    /// </summary>
    private readonly List<Boolean> mCrossingPattern = new List<Boolean>();
    private readonly List<CurtainWall_Frame> mFrameClasses = new List<CurtainWall_Frame>();
    private readonly List<CurtainWall_Panel> mPanelClasses = new List<CurtainWall_Panel>();
    /// <summary>
    /// Both defaults lie inside the frame index range of -3 up to the frame class count that
    /// ValidateScheme accepts, so an untouched scheme passes the corner and boundary checks.
    /// </summary>
    private Int32 mBoundaryFrame = -2;
    private Int32 mCornerFrame = -3;
    /// <summary>
    /// Per-cell index lists. Frame lists end up with one entry per cell, and Panels ends up with
    /// two entries per cell.
    /// </summary>
    private readonly List<Int32> mCrossingFrames = new List<Int32>();
    private readonly List<Int32> mVerticalFrames = new List<Int32>();
    private readonly List<Int32> mHorizontalFrames = new List<Int32>();
    private readonly List<Int32> mPanels = new List<Int32>();

    public Version Version { get { return new Version(1, 0, 0); } }

    public IEnumerable<Double> VerticalPattern
    {
      get { return mVerticalPattern; }
      // Clear followed by AddRange replaces the contents and keeps the same list instance, which
      // the readonly field requires. Every list property below follows the same pattern.
      set
      {
        mVerticalPattern.Clear();
        mVerticalPattern.AddRange(value);
      }
    }

    public IEnumerable<Double> HorizontalPattern
    {
      get { return mHorizontalPattern; }
      set
      {
        mHorizontalPattern.Clear();
        mHorizontalPattern.AddRange(value);
      }
    }

    public IEnumerable<Boolean> CrossingPattern
    {
      get { return mCrossingPattern; }
      set
      {
        mCrossingPattern.Clear();
        mCrossingPattern.AddRange(value);
      }
    }

    public IEnumerable<CurtainWall_Frame> FrameClasses
    {
      get { return mFrameClasses; }
      set
      {
        mFrameClasses.Clear();
        mFrameClasses.AddRange(value);
      }
    }

    public IEnumerable<CurtainWall_Panel> PanelClasses
    {
      get { return mPanelClasses; }
      set
      {
        mPanelClasses.Clear();
        mPanelClasses.AddRange(value);
      }
    }

    public Int32 BoundaryFrame
    {
      get { return mBoundaryFrame; }
      set { mBoundaryFrame = value; }
    }

    public Int32 CornerFrame
    {
      get { return mCornerFrame; }
      set { mCornerFrame = value; }
    }

    public IEnumerable<Int32> CrossingFrames
    {
      get { return mCrossingFrames; }
      set
      {
        mCrossingFrames.Clear();
        mCrossingFrames.AddRange(value);
      }
    }

    public IEnumerable<Int32> VerticalFrames
    {
      get { return mVerticalFrames; }
      set
      {
        mVerticalFrames.Clear();
        mVerticalFrames.AddRange(value);
      }
    }

    public IEnumerable<Int32> HorizontalFrames
    {
      get { return mHorizontalFrames; }
      set
      {
        mHorizontalFrames.Clear();
        mHorizontalFrames.AddRange(value);
      }
    }

    public IEnumerable<Int32> Panels
    {
      get { return mPanels; }
      set
      {
        mPanels.Clear();
        mPanels.AddRange(value);
      }
    }

    /// <summary>
    /// Checks run in a fixed order and the first failure throws, so lists resized by earlier steps
    /// stay resized. Example: 3 vertical and 2 horizontal segments give 6 cells, so the crossing
    /// flags and each frame list are sized to 6 and Panels to 12.
    /// </summary>
    public void ValidateScheme()
    {
      Int32 vSegmentCount = mVerticalPattern.Count;
      Int32 hSegmentCount = mHorizontalPattern.Count;
      Int32 pTypeCount = vSegmentCount * hSegmentCount;

      // Frame indices from -3 up to and including mFrameClasses.Count pass, so an index equal to
      // Count is accepted. Panel indices pass from 0 up to and including mPanelClasses.Count.
      Func<Int32, Boolean> CheckFrameRange = fIdx => fIdx > mFrameClasses.Count || fIdx < -3;
      Func<Int32, Boolean> CheckPanelRange = pIdx => pIdx > mPanelClasses.Count || pIdx < 0;

      // Counts cannot be negative, so this rejects an empty pattern, which would give zero cells.
      // It runs before any list is resized.
      if (vSegmentCount <= 0 || hSegmentCount <= 0)
        throw new Exception(Resources.Resources.AC_CurtainWall_Scheme_Settings_Base_Pattern_Error1);

      // Duplicate names are found by comparing the count with the distinct-name count. For
      // example, names A, B, A give 3 against 2 and throw.
      if (mFrameClasses.Count != mFrameClasses.Select(frame => frame.Name).Distinct().Count())
        throw new Exception(Resources.Resources.AC_CurtainWall_Scheme_Settings_Base_Pattern_Error18);

      if (mPanelClasses.Count != mPanelClasses.Select(panel => panel.Name).Distinct().Count())
        throw new Exception(Resources.Resources.AC_CurtainWall_Scheme_Settings_Base_Pattern_Error19);

      // Missing flags are padded with true. For example, 6 cells and 4 flags append 2 true values;
      // surplus flags are cut from the end below.
      if (mCrossingPattern.Count < pTypeCount)
      {
        mCrossingPattern.AddRange(Enumerable.Repeat(true, pTypeCount - mCrossingPattern.Count));
        mRunTimeMessages.Add(AC_RuntimeMessage.Warning(Resources.Resources.AC_CurtainWall_Scheme_Settings_Base_Pattern_Error2));
      }

      if (mCrossingPattern.Count > pTypeCount)
      {
        mCrossingPattern.RemoveRange(pTypeCount, mCrossingPattern.Count - pTypeCount);
        mRunTimeMessages.Add(AC_RuntimeMessage.Warning(Resources.Resources.AC_CurtainWall_Scheme_Settings_Base_Pattern_Error3));
      }

      if (CheckFrameRange(mCornerFrame))
        throw new Exception(String.Format(Resources.Resources.AC_CurtainWall_Scheme_Settings_Base_Pattern_Error4, mFrameClasses.Count));

      if (CheckFrameRange(mBoundaryFrame))
        throw new Exception(String.Format(Resources.Resources.AC_CurtainWall_Scheme_Settings_Base_Pattern_Error5, mFrameClasses.Count));

      // Each frame list is range-checked before it is padded, so the fill values appended
      // afterwards are not checked. Those values, 0 and -1, always fall inside the accepted range.
      if (mCrossingFrames.Any(f => CheckFrameRange(f)))
        throw new Exception(String.Format(Resources.Resources.AC_CurtainWall_Scheme_Settings_Base_Pattern_Error6, mFrameClasses.Count));

      if (mCrossingFrames.Count < pTypeCount)
      {
        // Missing crossing frames are filled with index 0.
        mCrossingFrames.AddRange(Enumerable.Repeat(0, pTypeCount - mCrossingFrames.Count));
        mRunTimeMessages.Add(AC_RuntimeMessage.Warning(Resources.Resources.AC_CurtainWall_Scheme_Settings_Base_Pattern_Error7));
      }

      if (mCrossingFrames.Count > pTypeCount)
      {
        mCrossingFrames.RemoveRange(pTypeCount, mCrossingFrames.Count - pTypeCount);
        mRunTimeMessages.Add(AC_RuntimeMessage.Warning(Resources.Resources.AC_CurtainWall_Scheme_Settings_Base_Pattern_Error8));
      }

      if (mVerticalFrames.Any(f => CheckFrameRange(f)))
        throw new Exception(String.Format(Resources.Resources.AC_CurtainWall_Scheme_Settings_Base_Pattern_Error9, mFrameClasses.Count));

      if (mVerticalFrames.Count < pTypeCount)
      {
        // Missing vertical frames are filled with -1, and horizontal frames below are filled the
        // same way.
        mVerticalFrames.AddRange(Enumerable.Repeat(-1, pTypeCount - mVerticalFrames.Count));
        mRunTimeMessages.Add(AC_RuntimeMessage.Warning(Resources.Resources.AC_CurtainWall_Scheme_Settings_Base_Pattern_Error10));
      }

      if (mVerticalFrames.Count > pTypeCount)
      {
        mVerticalFrames.RemoveRange(pTypeCount, mVerticalFrames.Count - pTypeCount);
        mRunTimeMessages.Add(AC_RuntimeMessage.Warning(Resources.Resources.AC_CurtainWall_Scheme_Settings_Base_Pattern_Error11));
      }

      if (mHorizontalFrames.Any(f => CheckFrameRange(f)))
        throw new Exception(String.Format(Resources.Resources.AC_CurtainWall_Scheme_Settings_Base_Pattern_Error12, mFrameClasses.Count));

      if (mHorizontalFrames.Count < pTypeCount)
      {
        mHorizontalFrames.AddRange(Enumerable.Repeat(-1, pTypeCount - mHorizontalFrames.Count));
        mRunTimeMessages.Add(AC_RuntimeMessage.Warning(Resources.Resources.AC_CurtainWall_Scheme_Settings_Base_Pattern_Error13));
      }

      if (mHorizontalFrames.Count > pTypeCount)
      {
        mHorizontalFrames.RemoveRange(pTypeCount, mHorizontalFrames.Count - pTypeCount);
        mRunTimeMessages.Add(AC_RuntimeMessage.Warning(Resources.Resources.AC_CurtainWall_Scheme_Settings_Base_Pattern_Error14));
      }

      if (mPanels.Any(p => CheckPanelRange(p)))
        throw new Exception(String.Format(Resources.Resources.AC_CurtainWall_Scheme_Settings_Base_Pattern_Error15, mPanelClasses.Count));

      // Panels are sized to twice the cell count. With 6 cells, 10 entries gain 2 zeros and 15
      // entries lose their last 3.
      if (mPanels.Count < pTypeCount * 2)
      {
        mPanels.AddRange(Enumerable.Repeat(0, pTypeCount * 2 - mPanels.Count));
        mRunTimeMessages.Add(AC_RuntimeMessage.Warning(Resources.Resources.AC_CurtainWall_Scheme_Settings_Base_Pattern_Error16));
      }

      if (mPanels.Count > pTypeCount * 2)
      {
        mPanels.RemoveRange(pTypeCount * 2, mPanels.Count - pTypeCount * 2);
        mRunTimeMessages.Add(AC_RuntimeMessage.Warning(Resources.Resources.AC_CurtainWall_Scheme_Settings_Base_Pattern_Error17));
      }
    }
  }
}
