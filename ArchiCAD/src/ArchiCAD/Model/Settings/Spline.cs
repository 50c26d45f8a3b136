/*
 * Holds the settings for a spline: the Bezier and closed flags, line type, line category and pen.
 * Line type and line category are checked, and a failure logs an error and keeps the old value.
 * The flags and pen are stored as given.
 */
using System;

// ReSharper disable once CheckNamespace
namespace ArchiCAD.Model.Settings
{
  using Attributes;
  using Base;
  using Database;
  using Metadata;

  [System.Serializable]
  [TypeInformation(nameof(Resources.Resources.AC_Settings_Spline_Type_Name), nameof(Resources.Resources.AC_Settings_Spline_Type_Description))]
  public sealed class Spline : GeneralSettings
  {
    #region Version

    public Version Version
    {
      get { return new Version(1, 0, 0); }
    }

    #endregion

    #region Fields

    bool? mIsBezier;
    bool? mIsClosed;
    Ref<LineType> mLineType;
    int? mLineCategory;
    byte? mPenId;

    #endregion

    #region Input

    public bool? IsBezier
    {
      get { return mIsBezier; }
      set { mIsBezier = value; }
    }

    public bool? IsClosed
    {
      get { return mIsClosed; }
      set { mIsClosed = value; }
    }

    public Ref<LineType> LineType
    {
      get { return mLineType; }
      set
      {
        // Null clears the line type; an unavailable one is logged and ignored.
        if (value != null && !value.IsAvailable)
        {
          mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Line_Type));
          return;
        }

        mLineType = value;
      }
    }

    public int? LineCategory
    {
      get { return mLineCategory; }
      set
      {
        if (value.HasValue)
        {
          // Only 0, 1, 2 or null are kept. Unlike the integer codes in GeneralSettings, a bad
          // value is logged rather than thrown.
          if (value != 0 &&
              value != 1 &&
              value != 2)
          {
            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Settings_LineCategory_Error));
            return;
          }
        }

        mLineCategory = value;
      }
    }

    public byte? PenId
    {
      get { return mPenId; }
      // No range check here; the byte type itself limits the pen to 0 through 255.
      set { mPenId = value; }
    }

    #endregion
  }
}
