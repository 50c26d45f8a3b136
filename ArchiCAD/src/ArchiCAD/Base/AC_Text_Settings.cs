/*
 * Holds nullable text settings, each checked in its setter. A rejected value adds an error to
 * mRunTimeMessages, inherited from AC_Settings, and leaves the earlier value in place. Null skips
 * the check in every setter and is stored, clearing the setting. Font size is stored after
 * ConvertToAc and read back through ConvertToGh. The version is fixed at 2.0.0 for every instance.
 */
using ArchiCAD.Base;
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Text;

namespace ArchiCAD
{
  namespace Base
  {
    [Serializable()]
    public sealed class AC_Text_Settings : AC_Settings
    {
      #region Variables & Properties

      #region Mutable
      /// <summary>
      /// No check is made: true, false and null are all stored.
      /// </summary>
      private bool? mAlwaysReadable;
      public bool? AlwaysReadable
      {
        get
        {
          return mAlwaysReadable;
        }
        set
        {
          mAlwaysReadable = value;
        }
      }

      private AC_Font mFontName;
      public AC_Font FontName
      {
        get
        {
          return mFontName;
        }
        set
        {
          // if not null, check if font is installed
          if (null != value && !new InstalledFontCollection().Families.Any(f => f.Name == value.Name))
          {
            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Text_Settings_Base_FontName_Error1));

            return;
          }

          mFontName = value;
        }
      }

      private double? mFontSize = null;
      public double? FontSize
      {
        get
        {
          // The stored value is in the converted units, so the getter converts it back with the
          // same factor argument 1 used by the setter.
          return AC_Utility.Geometry.ConvertToGh(mFontSize, 1);
        }
        set
        {
          // The value is converted first, and the range test below applies to the converted
          // number, not to the caller's value.
          double? localValue = AC_Utility.Geometry.ConvertToAc(value, 1);

          if (localValue.HasValue && (localValue < 0.0001 || localValue > 1))
          {
            // The message shows the allowed bounds converted back to the caller's units, followed
            // by the current unit system name.
            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, string.Format(Resources.Resources.AC_Text_Settings_Base_FontSize_Error1, AC_Utility.Geometry.ConvertToGh(0.0001, 1), AC_Utility.Geometry.ConvertToGh(1d, 1), AC_SettingsManager.Instance.UnitSystem.ToString())));

            return;
          }

          mFontSize = localValue;
        }
      }

      private AC_Pen mFontPen;
      public AC_Pen FontPen
      {
        get
        {
          return mFontPen;
        }
        set
        {
          // check if pen is valid
          if (null != value && (!value.IsValid))
          {
            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Pen_Type));

            return;
          }

          mFontPen = value;
        }
      }

      private short? mFontStyle = null;
      public short? FontStyle
      {
        get
        {
         return mFontStyle;
        }
        set
        {
          // Only 0 to 7 inclusive are accepted, so -1 and 8 are both rejected.
          if (value.HasValue && (value < 0 || value > 7))
          {
            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Text_Settings_Base_FontStyle_Error1));

            return;
          }

          mFontStyle = value;
        }
      }

      private short? mAlignment = null;
      public short? Alignment
      {
        get
        {
          return mAlignment;
        }
        set
        {
          // Only 0 to 3 inclusive are accepted.
          if (value.HasValue && (value < 0 || value > 3))
          {
            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Text_Settings_Base_Alignment_Error1));

            return;
          }

          mAlignment = value;
        }
      }

      private double? mLeading;
      public double? Leading
      {
        get
        {
          return mLeading;
        }
        set
        {
          // Lifted comparisons on a null value are false, so null passes and is stored; 40 is
          // rejected and 1000 is accepted.
          if (value < 50 || value > 1000) // 50% to 1000%
          {
            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Text_Settings_Base_Leading_Error1));

            return;
          }

          mLeading = value;
        }
      }

      private double? mWidthScale;
      public double? WidthScale
      {
        get
        {
          return mWidthScale;
        }
        set
        {
          // Same inclusive 50 to 1000 bounds as Leading, and null also passes here.
          if (value < 50 || value > 1000) // 50% to 1000%
          {
            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Text_Settings_Base_WidthScale_Error1));

            return;
          }

          mWidthScale = value;
        }
      }

      private double? mSpacingScale;
      public double? SpacingScale
      {
        get
        {
          return mSpacingScale;
        }
        set
        {
          // The lower bound here is 75, not 50, so 60 is rejected while 75 is accepted.
          if (value < 75 || value > 1000) // 75% to 1000%
          {
            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Text_Settings_Base_SpacingScale_Error1));

            return;
          }

          mSpacingScale = value;
        }
      }

      private double? mTextBlockAngle;
      public double? TextBlockAngle
      {
        get
        {
          return mTextBlockAngle;
        }
        set
        {
          // Only the range test uses the ToDegrees result; the field keeps the value exactly as
          // passed in.
          double? localValue = AC_Utility.Math.ToDegrees(value);

          // Both bounds are inclusive, so -360 and 360 are accepted.
          if (localValue.HasValue && (localValue < -360 || localValue > 360))
          {
            mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Text_Settings_Base_TextBlockAngle_Error1));

            return;
          }

          mTextBlockAngle = value;
        }
      }
      #endregion

      private readonly Version mVersion;
      public Version Version
      {
        get
        {
          return mVersion;
        }
      }

      #endregion

      #region Constructors

      public AC_Text_Settings() : base()
      {
        // No setter exists, so every instance reports version 2.0.0.
        mVersion = new Version(2, 0, 0);
      }

      #endregion
    }
  }
}
