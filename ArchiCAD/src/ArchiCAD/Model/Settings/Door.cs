/*
 * Door settings: a library part, an anchor point limited to -1, 0 or 1, and a sill height stored
 * in converted units. An invalid anchor is reported through the runtime message list instead of
 * being thrown.
 */
using System;

using Eto.Forms;
using Eto.Drawing;

using ArchiCAD.Base;
using ArchiCAD.Metadata;
using ArchiCAD.UI;


namespace ArchiCAD.Model.Settings
{
  using Geometry = ArchiCAD.AC_Utility.Geometry;
  [System.Serializable]
  [TypeInformation("AC_Settings_Door_Type_Name",
                   "AC_Settings_Door_Type_Description")]
  public sealed class Door : GeneralSettings
  {
    private AC_LibPart mLibPart;
    private Int32? mAnchorPoint;
    private Double? mSillHeight;

    public Version Version { get { return new Version(1, 0, 0); } }

    public AC_LibPart LibPart
    {
      get { return mLibPart; }
      // Stores the result of Clone instead of the caller's reference, so pointing the caller's
      // variable at another part does not change these settings.
      set { mLibPart = value.Clone(); }
    }

    public Int32? AnchorPoint
    {
      get { return mAnchorPoint; }
      set
      {
        // Any other value, such as 2, adds an error and leaves the previous anchor unchanged. Null
        // is accepted and clears it.
        if (value.HasValue && value != -1 && value != 0 && value != 1)
          mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error,
                                                     Resources.Resources.AC_Door_Settings_Base_AnchorPoint_Error1));
        else
          mAnchorPoint = value;
      }
    }

    public Double? SillHeight
    {
      get { return Geometry.ConvertToGh(mSillHeight, 1); }
      // The value is converted with ConvertToAc when stored and back with ConvertToGh when read.
      set { mSillHeight = Geometry.ConvertToAc(value, 1); }
    }
  }
}
