/*
 * Holds optional wall settings, where each setter checks its input and, on a bad one, adds an
 * error to mRunTimeMessages and returns without changing the field. The getters for building
 * material, composite and parametric profile return null unless StructureType selects that kind,
 * although the stored value stays and shows again once StructureType matches. Height and Thickness
 * are checked against the profile already stored in mParametricProfile, so the profile must be set
 * before them for those checks to apply. A non-null slant angle sets ProfileType to 5, and a
 * WallType of 2 hides both thicknesses and gives the polygonal structure name.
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
    [TypeInformation("AC_Settings_Wall_Type_Name", "AC_Settings_Wall_Type_Description")]
    public sealed class Wall : GeneralSettings {
        private Ref<BuildingMaterial> mBuildingMaterial;
        private Ref<Composite> mComposite;
        private double? mHeight;
        private double? mInsideSlantAngle;
        private double? mOutsideSlantAngle;
        private int? mProfileType;
        private ParametricProfile mParametricProfile;
        private AC_Elem_Structure? mStructureType;
        private double? mThickness;
        private double? mThicknessTrapezoid;
        private int? mReferenceLineLocation;
        private double? mOffset;
        private int? mWallType;

        public Version Version => new(1, 0, 0);

        public Ref<BuildingMaterial> BuildingMaterial {
            // Visible only for AC_Basic; setting a different StructureType hides the stored
            // reference without clearing it.
            get => mStructureType == AC_Elem_Structure.AC_Basic ? mBuildingMaterial : null;
            set {
                // Null is accepted and clears the material; a non-null reference must be
                // available.
                if (value != null && !value.IsAvailable) {
                    mRunTimeMessages.Add(new AC_RuntimeMessage(
                        AC_Elem_RuntimeMessage_Type.Error,
                        Resources.Resources.Missing_Attribute_Settings_Warning_Building_Material
                    ));

                    return;
                }

                mBuildingMaterial = value;
            }
        }

        public Ref<Composite> Composite {
            get => mStructureType == AC_Elem_Structure.AC_Composite ? mComposite : null;
            set {
                // Availability is tested first, so value.Get is read only for an available
                // reference; the composite must then also be flagged for walls.
                if (value != null) {
                    if (!value.IsAvailable) {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(
                            AC_Elem_RuntimeMessage_Type.Error,
                            Resources.Resources.Missing_Attribute_Settings_Warning_Composite
                        ));
                        return;
                    }

                    if (!value.Get.IsWall) {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(
                            AC_Elem_RuntimeMessage_Type.Error,
                            Resources.Resources.AC_Wall_Settings_Base_Composite_Error1
                        ));

                        return;
                    }
                }

                mComposite = value;
            }
        }

        public double? Height {
            get => Geometry.ConvertToGh(mHeight);
            set {
                if (value is not null) {
                    // Read from the field and not the getter, so these checks apply even when
                    // StructureType is not AC_Profile.
                    var profile = mParametricProfile?.ProfileRef?.Get;
                    // Matches only a non-null profile whose height cannot stretch; such a profile
                    // rejects any non-null height.
                    if (profile is { HeightStretchable: false }) {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(
                            AC_Elem_RuntimeMessage_Type.Error,
                            Resources.Resources.AC_Wall_Settings_Base_Height_Error2
                        ));

                        return;
                    }

                    // The sign test runs on the value before conversion.
                    if (value < 0) {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(
                            AC_Elem_RuntimeMessage_Type.Error,
                            Resources.Resources.AC_Wall_Settings_Base_Height_Error1
                        ));

                        return;
                    }

                    var height = Geometry.ConvertToAc(value);
                    // The profile minimum is rounded to 6 decimals so a value just under the
                    // entered height does not reject it: a minimum of 2.9999999 rounds to 3.0, and
                    // a height converting to 3.0 is accepted.
                    if (profile is not null && System.Math.Round(profile.MinimumHeight, 6) > height) {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Wall_Settings_Base_Height_Error2));
                        return;
                    }
                }

                mHeight = Geometry.ConvertToAc(value);
            }
        }

        public double? InsideSlantAngle {
            get => mInsideSlantAngle;
            set {
                if (value is not null) {
                    // The angle is checked in degrees after ToDegrees, from 1 to 179 inclusive,
                    // but stored as passed in.
                    var angle = AC_Utility.Math.ToDegrees(value);
                    if (angle is < 1 or > 179) {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(
                            AC_Elem_RuntimeMessage_Type.Error,
                            Resources.Resources.AC_Wall_Settings_Base_ISlantAngle_Error1
                        ));

                        return;
                    }

                    // An accepted non-null angle forces ProfileType to 5; assigning null leaves
                    // ProfileType as it was.
                    mProfileType = 5;
                }

                mInsideSlantAngle = value;
            }
        }

        public double? OutsideSlantAngle {
            get => mOutsideSlantAngle;
            set {
                if (value is not null) {
                    var angle = AC_Utility.Math.ToDegrees(value);
                    if (angle is < 1 or > 179) {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(
                            AC_Elem_RuntimeMessage_Type.Error,
                            Resources.Resources.AC_Wall_Settings_Base_OSlantAngle_Error1
                        ));

                        return;
                    }

                    mProfileType = 5;
                }

                mOutsideSlantAngle = value;
            }
        }

        public ParametricProfile ParametricProfile {
            // Visible only for AC_Profile, like the material and composite getters.
            get => mStructureType == AC_Elem_Structure.AC_Profile ? mParametricProfile : null;
            set {
                if (value != null) {
                    // A null ProfileRef and a reference that resolves to null both give the
                    // missing-profile error.
                    var profile = value.ProfileRef?.Get;
                    if (profile is null) {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(
                            AC_Elem_RuntimeMessage_Type.Error,
                            Resources.Resources.Missing_Attribute_Settings_Warning_Profile
                        ));

                        return;
                    }

                    if (!profile.IsWall) {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(
                            AC_Elem_RuntimeMessage_Type.Error,
                            Resources.Resources.AC_Wall_Settings_Base_Profile_Error1
                        ));

                        return;
                    }
                }

                mParametricProfile = value;
            }
        }

        public int? ProfileType {
            get => mProfileType;
            set => mProfileType = value;
        }

        public string StructureName {
            get {
                // WallType 2 takes precedence over the structure type.
                if (mWallType == 2) {
                    return Resources.Resources.AC_Base_Element_StructureType_Polygonal;
                }

                // For basic and composite walls a null WallType gives null, STRAIGHT gives the
                // straight name and any other value gives the trapezoid name; an unlisted
                // structure value gives an empty string.
                return mStructureType switch {
                    null => null,
                    AC_Elem_Structure.AC_Basic => mWallType is null ? null : mWallType == (int)AC_Wall_Types.STRAIGHT ? Resources.Resources.AC_Base_Element_StructureType_Basic_Straight : Resources.Resources.AC_Base_Element_StructureType_Basic_Trapezoid,
                    AC_Elem_Structure.AC_Composite => mWallType is null ? null : mWallType == (int)AC_Wall_Types.STRAIGHT ? Resources.Resources.AC_Base_Element_StructureType_Composite_Straight : Resources.Resources.AC_Base_Element_StructureType_Composite_Trapezoid,
                    AC_Elem_Structure.AC_Profile => Resources.Resources.AC_Base_Element_StructureType_Profile,
                    _ => string.Empty
                };
            }
        }

        public AC_Elem_Structure? StructureType {
            get => mStructureType;
            set => mStructureType = value;
        }

        public double? Thickness {
            // Reads null when WallType is 2, while the setter still stores the value.
            get => mWallType == 2 ? null : Geometry.ConvertToGh(mThickness);
            set {
                if (value is not null) {
                    var profile = mParametricProfile?.ProfileRef?.Get;
                    // Same pattern as Height: a profile that cannot stretch in width rejects any
                    // non-null thickness.
                    if (profile is { WidthStretchable: false }) {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(
                            AC_Elem_RuntimeMessage_Type.Error,
                            Resources.Resources.AC_Wall_Settings_Base_Thickness_Error2
                        ));

                        return;
                    }

                    if (value < 0) {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(
                            AC_Elem_RuntimeMessage_Type.Error,
                            Resources.Resources.AC_Wall_Settings_Base_Thickness_Error1
                        ));

                        return;
                    }

                    var thickness = Geometry.ConvertToAc(value);
                    // Same 6-decimal rounding as Height, applied to the profile's minimum width.
                    if (profile is not null && System.Math.Round(profile.MinimumWidth, 6) > thickness) {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_Wall_Settings_Base_Thickness_Error2));
                        return;
                    }
                }

                mThickness = Geometry.ConvertToAc(value);
            }
        }

        public double? ThicknessTrapezoid {
            get => mWallType == 2 ? null : Geometry.ConvertToGh(mThicknessTrapezoid);
            set {
                // Only negative values are rejected; null is stored through the conversion.
                if (value is < 0) {
                    mRunTimeMessages.Add(new AC_RuntimeMessage(
                        AC_Elem_RuntimeMessage_Type.Error,
                        Resources.Resources.AC_Wall_Settings_Base_TrapezoidThickness_Error1
                    ));

                    return;
                }

                mThicknessTrapezoid = Geometry.ConvertToAc(value);
            }
        }

        public int? ReferenceLineLocation {
            get => mReferenceLineLocation;
            set => mReferenceLineLocation = value;
        }

        public double? Offset {
            get => Geometry.ConvertToGh(mOffset);
            // No range check, so negative offsets are stored.
            set => mOffset = Geometry.ConvertToAc(value);
        }

        public int? WallType {
            get => mWallType;
            set => mWallType = value;
        }
    }
}
