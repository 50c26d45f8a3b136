/*
 * Holds optional text settings whose setters check each value and, on a bad one, add an error to
 * mRunTimeMessages and return, so the field keeps its earlier value and nothing is thrown. A null
 * passes every range check here, because C# relational patterns never match null, so assigning
 * null stores null. Font size is held in the converted unit and turned back on read, while the
 * percentage-like values and the style and alignment codes are stored as given.
 */
using System;
using System.Drawing;
using System.Linq;

using ArchiCAD.Base;
using ArchiCAD.Metadata;

namespace ArchiCAD.Model.Settings {
    using Geometry = ArchiCAD.AC_Utility.Geometry;
    [System.Serializable]
    [TypeInformation("AC_Settings_Text_Type_Name", "AC_Settings_Text_Type_Description")]
    public sealed class Text : GeneralSettings {
        private bool? mAlwaysReadable;
        private AC_Font mFontName;
        private double? mFontSize;
        private byte? mFontPenId;
        private short? mFontStyle;
        private short? mAlignment;
        private double? mLeading;
        private double? mWidthScale;
        private double? mSpacingScale;
        private double? mTextBlockAngle;

        public Version Version => new(1, 0, 0);

        public AC_Font FontName {
            get => mFontName;
            set {
                if (value is not null) {
                    // The name must equal, case-sensitively, the name of a font family installed
                    // on the running machine; a null font skips this check and clears the field.
                    if (!new System.Drawing.Text.InstalledFontCollection().Families.Any(f => f.Name == value.Name)) {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(
                            AC_Elem_RuntimeMessage_Type.Error,
                            Resources.Resources.AC_Text_Settings_Base_FontName_Error1
                        ));

                        return;
                    }
                }

                mFontName = value;
            }
        }

        public double? FontSize {
            get => Geometry.ConvertToGh(mFontSize);
            set {
                // The size is converted before the range check, so the bounds 0.0001 and 1 apply
                // in converted units, and the error text shows those bounds converted back along
                // with the current unit system name.
                var fontSize = Geometry.ConvertToAc(value);

                if (fontSize is < 0.0001 or > 1) {
                    mRunTimeMessages.Add(new AC_RuntimeMessage(
                        AC_Elem_RuntimeMessage_Type.Error,
                        string.Format(
                            Resources.Resources.AC_Text_Settings_Base_FontSize_Error1,
                            Geometry.ConvertToGh(0.0001), Geometry.ConvertToGh(1d), AC_SettingsManager.Instance.UnitSystem.ToString()
                        )
                    ));

                    return;
                }

                mFontSize = fontSize;
            }
        }

        public short? FontStyle {
            get => mFontStyle;
            set {
                // Inclusive range 0 to 7: for example 7 is stored, while 8 or -1 only adds an
                // error.
                if (value is < 0 or > 7) {
                    mRunTimeMessages.Add(new AC_RuntimeMessage(
                        AC_Elem_RuntimeMessage_Type.Error,
                        Resources.Resources.AC_Text_Settings_Base_FontStyle_Error1
                    ));

                    return;
                }

                mFontStyle = value;
            }
        }

        public short? Alignment {
            get => mAlignment;
            set {
                // Inclusive range 0 to 3; 4 is rejected.
                if (value is < 0 or > 3) {
                    mRunTimeMessages.Add(new AC_RuntimeMessage(
                        AC_Elem_RuntimeMessage_Type.Error,
                        Resources.Resources.AC_Text_Settings_Base_Alignment_Error1
                    ));

                    return;
                }

                mAlignment = value;
            }
        }

        public bool? AlwaysReadable {
            get => mAlwaysReadable;
            set => mAlwaysReadable = value;
        }

        public byte? FontPenId {
            get => mFontPenId;
            set => mFontPenId = value;
        }

        public double? Leading {
            get => mLeading;
            set {
                // Inclusive range 50 to 1000, so 49.9 is rejected and 50 is stored.
                if (value is < 50 or > 1000) {
                    mRunTimeMessages.Add(new AC_RuntimeMessage(
                        AC_Elem_RuntimeMessage_Type.Error,
                        Resources.Resources.AC_Text_Settings_Base_Leading_Error1
                    ));

                    return;
                }

                mLeading = value;
            }
        }

        public double? WidthScale {
            get => mWidthScale;
            set {
                if (value is < 50 or > 1000) {
                    mRunTimeMessages.Add(new AC_RuntimeMessage(
                        AC_Elem_RuntimeMessage_Type.Error,
                        Resources.Resources.AC_Text_Settings_Base_WidthScale_Error1
                    ));

                    return;
                }

                mWidthScale = value;
            }
        }

        public double? SpacingScale {
            get => mSpacingScale;
            set {
                // The lower bound here is 75, not 50, so 60 is accepted for WidthScale but
                // rejected here.
                if (value is < 75 or > 1000) {
                    mRunTimeMessages.Add(new AC_RuntimeMessage(
                        AC_Elem_RuntimeMessage_Type.Error,
                        Resources.Resources.AC_Text_Settings_Base_SpacingScale_Error1
                    ));

                    return;
                }

                mSpacingScale = value;
            }
        }

        public double? TextBlockAngle {
            get => mTextBlockAngle;
            set {
                // The range check runs on the value after ToDegrees, but the field keeps the value
                // as passed in.
                var textBlockAngle = AC_Utility.Math.ToDegrees(value);
                if (textBlockAngle is < -360 or > 360) {
                    mRunTimeMessages.Add(new AC_RuntimeMessage(
                        AC_Elem_RuntimeMessage_Type.Error,
                        Resources.Resources.AC_Text_Settings_Base_TextBlockAngle_Error1
                    ));

                    return;
                }

                mTextBlockAngle = value;
            }
        }
    }
}
