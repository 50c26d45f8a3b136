/*
 * Holds optional zone settings: a category reference that must be available, free-form room name
 * and number, and subfloor thickness and height stored in converted units. A bad category or a
 * negative height adds an error to mRunTimeMessages and keeps the earlier value; the other
 * properties store whatever they are given.
 */
using System;

using ArchiCAD.Base;
using ArchiCAD.Metadata;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Database;

namespace ArchiCAD.Model.Settings {
    using Geometry = ArchiCAD.AC_Utility.Geometry;
    [System.Serializable]
    [TypeInformation("AC_Settings_Zone_Type_Name", "AC_Settings_Zone_Type_Description")]
    public sealed class Zone : GeneralSettings {
        private Ref<ZoneCategory> mCategory;
        private string mRoomName;
        private string mRoomNumber;
        private double? mSubfloorThickness;
        private double? mHeight;

        public Version Version => new(1, 0, 0);

        public Ref<ZoneCategory> Category {
            get => mCategory;
            set {
                // Null is accepted and clears the category; a non-null one must be available.
                if (value != null && !value.IsAvailable) {
                    mRunTimeMessages.Add(new AC_RuntimeMessage(
                        AC_Elem_RuntimeMessage_Type.Error,
                        Resources.Resources.Missing_Attribute_Settings_Warning_ZoneCategory
                    ));

                    return;
                }

                mCategory = value;
            }
        }

        public string RoomName {
            get => mRoomName;
            set => mRoomName = value;
        }

        public string RoomNumber {
            get => mRoomNumber;
            set => mRoomNumber = value;
        }

        public double? SubfloorThickness {
            get => Geometry.ConvertToGh(mSubfloorThickness);
            // Unlike Height, there is no sign check, so a negative subfloor thickness is stored.
            set => mSubfloorThickness = Geometry.ConvertToAc(value);
        }

        public double? Height {
            get => Geometry.ConvertToGh(mHeight);
            set {
                // Checked before conversion; null passes and is stored through ConvertToAc, and
                // the error reuses the wall height message.
                if (value is < 0) {
                    mRunTimeMessages.Add(new AC_RuntimeMessage(
                        AC_Elem_RuntimeMessage_Type.Error,
                        Resources.Resources.AC_Wall_Settings_Base_Height_Error1
                    ));

                    return;
                }

                mHeight = Geometry.ConvertToAc(value);
            }
        }
    }
}
