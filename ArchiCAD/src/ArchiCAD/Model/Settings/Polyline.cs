/*
 * Polyline settings: a line type reference, a line category code limited to 0, 1 or 2, and a pen
 * index. Invalid categories and unavailable line types are logged as runtime errors instead of
 * thrown, and the previous value is kept.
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
  [TypeInformation("AC_Settings_Polyline_Type_Name",
                   "AC_Settings_Polyline_Type_Description")]
  public sealed class Polyline : GeneralSettings
  {
    private Ref<LineType> mLineType;
    private Int32? mLineCategory;
    private Byte? mPenId;

    public Version Version { get { return new Version(1, 0, 0); } }

    public Ref<LineType> LineType
    {
      get { return mLineType; }
      set
      {
        // A line type that is present but unavailable is not stored; null is accepted.
        if (value != null && !value.IsAvailable)
          mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,
                                                     Resources.Resources.Missing_Attribute_Settings_Warning_Line_Type));
        else
          mLineType = value;
      }
    }

    public Int32? LineCategory
    {
      get { return mLineCategory; }
      set
      {
        // Any other category, such as 5, logs an error and leaves the old value; null is stored.
        if (value.HasValue && value != 0 && value != 1 && value != 2)
          mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,
                                                     Resources.Resources.AC_Settings_LineCategory_Error));
        else
          mLineCategory = value;
      }
    }

    public Byte? PenId
    {
      get { return mPenId; }
      set { mPenId = value; }
    }
  }
}
