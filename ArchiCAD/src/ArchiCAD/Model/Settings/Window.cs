/*
 * Holds optional window settings: an anchor point limited to a few codes, a sill height kept in
 * converted units, and a library part. A rejected anchor point adds an error to mRunTimeMessages
 * and leaves the field unchanged.
 */
using System;
using System.Numerics;
using ArchiCAD.Base;
using ArchiCAD.Metadata;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Database;

namespace ArchiCAD.Model.Settings {
    using Geometry = ArchiCAD.AC_Utility.Geometry;
    [System.Serializable]
    [TypeInformation("AC_Settings_Window_Type_Name", "AC_Settings_Window_Type_Description")]
    public sealed class Window : GeneralSettings {
        private int? mAnchorPoint;
        private double? mSillHeight;
        private AC_LibPart mLibPart;

        public Version Version => new(1, 0, 0);

        public int? AnchorPoint {
            get => mAnchorPoint;
            set {
                // Only null, -1, 0 and 1 are stored; for example 2 adds an error and returns.
                if (value is not null and not -1 and not 0 and not 1) {
                    mRunTimeMessages.Add(new AC_RuntimeMessage(
                        AC_Elem_RuntimeMessage_Type.Error,
                        Resources.Resources.AC_Door_Settings_Base_AnchorPoint_Error1
                    ));

                    return;
                }

                mAnchorPoint = value;
            }
        }

        public double? SillHeight {
            get => Geometry.ConvertToGh(mSillHeight);
            // No range check; the value is converted on write and converted back on read.
            set => mSillHeight = Geometry.ConvertToAc(value);
        }

        public AC_LibPart LibPart {
            get => mLibPart;
            set => mLibPart = value.Clone();
        }
    }
}
