/*
 * Holds the frame settings of a curtain wall component as nullable values, where null means not
 * set, and rebuilds them from a Grasshopper archive. Length setters pass values through
 * AC_Utility.Geometry.ConvertToAc before storing, and getters convert back with ConvertToGh.
 * Invalid input is not thrown; it is recorded in the inherited mRunTimeMessages list and the old
 * value stays in place. Getters depend on the current frame type: a value that does not apply to
 * that type reads as null, but the stored value is kept, so changing FrameType loses no data. Read
 * restores the type and sizes through the same setters, then hands the reader to the base class.
 */
using System;

using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Base
{
    #region [Material]
    /// <summary>
    /// Sealed settings type built on AC_GDL_Settings, which supplies the LibPart, mRunTimeMessages
    /// and base Read used below.
    /// </summary>
    [Serializable]
    public sealed class AC_CurtainWall_Frame_Settings : AC_GDL_Settings
    {
        #region [Field]
        /// <summary>
        /// Fixed to 2.0.0 by the constructor and exposed read-only through Version; Read checks the
        /// archive's own version chunk, not this field.
        /// </summary>
        readonly private Version mVersion;
        /// <summary>
        /// Null means no frame type has been chosen; most getters compare against it to decide
        /// whether their value is shown.
        /// </summary>
        private AC_CurtainWall_Frame_Type? mFrameType;
        /// <summary>
        /// Size fields hold values already passed through ConvertToAc; null means undefined.
        /// </summary>
        private double? mGapDepth;
        private double? mGapWidth;
        private double? mInsideLength;
        private double? mInsideWidth;
        private double? mOutsideLength;
        private double? mOutsideWidth;
        /// <summary>
        /// Assigned by the Material setter only when valid, or directly by Read.
        /// </summary>
        private AC_Material mMaterial;
        private bool? mUseOwnMaterial;
        #endregion

        #region [Propertise]
        public AC_CurtainWall_Frame_Type? FrameType
        {
            get { return this.mFrameType; }
            set { this.mFrameType = value; }
        }
        /// <summary>
        /// Gives a display name for the current type: null when unset, a resource string for each
        /// known type, and the library part name for GDL frames that have one. Any other enum
        /// value, such as an unknown integer cast in Read, gives an empty string.
        /// </summary>
        public string FrameTypeName
        {
            get
            {
                switch (this.mFrameType)
                {
                    case null:
                        {
                            return null;
                        }
                    case AC_CurtainWall_Frame_Type.AC_Invisible:
                        {
                            return ArchiCAD.Resources.Resources.AC_Decons_Setting_Comp_CW_Frame_Invisible;
                        }
                    case AC_CurtainWall_Frame_Type.AC_Gdl:
                        {
                            if (this.LibPart == null)
                                return ArchiCAD.Resources.Resources.AC_Decons_Setting_Comp_CW_Frame_GDL;

                            return this.LibPart.Name;
                        }
                    case AC_CurtainWall_Frame_Type.AC_ButtGlazed:
                        {
                            return ArchiCAD.Resources.Resources.AC_Decons_Setting_Comp_CW_Frame_ButtGlazed;
                        }
                    case AC_CurtainWall_Frame_Type.AC_Generic:
                        {
                            return ArchiCAD.Resources.Resources.AC_Decons_Setting_Comp_CW_Frame_Generic;
                        }
                    default:
                        {
                            return string.Empty;
                        }
                }
            }
        }
        public double? GapDepth
        {
            get
            {
                // Invisible frames have no gap depth, so null is reported whatever is stored.
                if (this.mFrameType == AC_CurtainWall_Frame_Type.AC_Invisible)
                    return null;

                return AC_Utility.Geometry.ConvertToGh(this.mGapDepth);
            }
            set
            {
                // A negative value is refused with an error message and the previous value stays;
                // null passes and clears the field.
                if (value.HasValue && value < 0)
                {
                    this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_CurtainWall_Frame_Settings_Base_GapDepth_Error1));
                    return;
                }

                this.mGapDepth = AC_Utility.Geometry.ConvertToAc(value);
            }
        }
        public double? GapWidth
        {
            get
            {
                // Invisible and butt-glazed frames both report no gap width.
                if ((this.mFrameType == AC_CurtainWall_Frame_Type.AC_Invisible) || (this.mFrameType == AC_CurtainWall_Frame_Type.AC_ButtGlazed))
                    return null;

                return AC_Utility.Geometry.ConvertToGh(this.mGapWidth);
            }
            set
            {
                if (value.HasValue && value < 0)
                {
                    this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_CurtainWall_Frame_Settings_Base_GapWidth_Error1));
                    return;
                }

                this.mGapWidth = AC_Utility.Geometry.ConvertToAc(value);
            }
        }
        public double? InsideLength
        {
            get
            {
                if (this.mFrameType == AC_CurtainWall_Frame_Type.AC_Invisible)
                    return null;

                return AC_Utility.Geometry.ConvertToGh(this.mInsideLength);
            }
            // No range check is applied here; SetB1B2 makes its own checks before writing through
            // this setter.
            set { this.mInsideLength = AC_Utility.Geometry.ConvertToAc(value); }
        } 
        public double? InsideWidth
        {
            get
            {
                if (this.mFrameType == AC_CurtainWall_Frame_Type.AC_Invisible)
                    return null;

                return AC_Utility.Geometry.ConvertToGh(this.mInsideWidth);
            }
            set
            {
                if (value.HasValue && value < 0)
                {
                    this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_CurtainWall_Frame_Settings_Base_Width_Error1));
                    return;
                }

                this.mInsideWidth = AC_Utility.Geometry.ConvertToAc(value);
            }
        }
        public AC_Material Material
        {
            get
            {
                // A GDL frame shows its material only when UseOwnMaterial is explicitly true, so
                // null and false both hide it; every other frame type returns the stored material.
                if ((this.mFrameType == AC_CurtainWall_Frame_Type.AC_Gdl) && (this.mUseOwnMaterial != true))
                    return null;

                return this.mMaterial;
            }
            set
            {
                // Null is accepted and clears the material; a material whose IsValid is false is
                // refused with an error and the old one is kept.
                if(value != null)
                {
                    if(value.IsValid == false)
                    {
                        this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Frame_Material));
                        return;
                    }
                }

                this.mMaterial = value;
            }
        }
        public double? OutsideLength
        {
            get
            {
                if (this.mFrameType == AC_CurtainWall_Frame_Type.AC_Invisible)
                    return null;

                return AC_Utility.Geometry.ConvertToGh(this.mOutsideLength);
            }
            set { this.mOutsideLength = AC_Utility.Geometry.ConvertToAc(value); }
        }
        public double? OutsideWidth
        {
            get
            {
                if (this.mFrameType == AC_CurtainWall_Frame_Type.AC_Invisible)
                    return null;

                return AC_Utility.Geometry.ConvertToGh(this.mOutsideWidth);
            }
            set
            {
                if (value.HasValue && value < 0)
                {
                    this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_CurtainWall_Frame_Settings_Base_Width_Error1));
                    return;
                }

                this.mOutsideWidth = AC_Utility.Geometry.ConvertToAc(value);
            }
        }
        public bool? UseOwnMaterial
        {
            get
            {
                // The flag is reported only for GDL frames, so every other type, including an
                // unset type, reads null while the stored flag is kept.
                if (this.mFrameType != AC_CurtainWall_Frame_Type.AC_Gdl)
                    return null;

                return this.mUseOwnMaterial;
            }
            set { this.mUseOwnMaterial = value; }
        }
        public Version Version { get { return this.mVersion; } }
        #endregion

        #region [Constructor]
        public AC_CurtainWall_Frame_Settings() : base()
        {
            // Every other field of this class starts as null.
            this.mVersion = new System.Version(2, 0, 0);
        }
        #endregion

        #region [Methods]
        /// <summary>
        /// Derives the two lengths from a total b and a part h: InsideLength becomes b - h and
        /// OutsideLength becomes h. Passing both as null clears the two lengths, because lifted
        /// comparisons with null are false and every range check is skipped.
        /// </summary>
        public void SetB1B2(double? b, double? h) //[A2] [A1]
        {
            // The XOR is true only when exactly one argument is defined, which is the error case.
            if(b.HasValue ^ h.HasValue)
            {
                this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_CurtainWall_Frame_Settings_Base_Undefined_Error));
                return;
            }

            // For frame types other than butt glazed, h must lie in 0..b. Example: b = 100, h = 30
            // passes and yields InsideLength 70 and OutsideLength 30, while h = 120 is refused.
            if (((h < 0) || (h > b)) && (this.mFrameType != AC_CurtainWall_Frame_Type.AC_ButtGlazed))
            {
                this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_CurtainWall_Frame_Settings_Base_Length_Error4));
                return;
            }

            // For butt-glazed frames the roles swap and b must lie in 0..h, so b - h comes out
            // zero or below.
            if (((b < 0) || (b > h)) && (this.mFrameType == AC_CurtainWall_Frame_Type.AC_ButtGlazed))
            {
                this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.AC_CurtainWall_Frame_Settings_Base_Length_Error5));
                return;
            }

            // Both writes go through the property setters, so ConvertToAc is applied to each
            // value.
            this.InsideLength = b - h;
            this.OutsideLength = h;
        }
        /// <summary>
        /// Restores the settings from the AC_CwFrameSettings chunk; only major version 1 is
        /// understood.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            Boolean mUseOwnMaterial;
            Double mA1;
            Double mA2;
            Double mB1;
            Double mB2;
            Double mGapDepth;
            Double mGapWidth;

            try
            {
                // The version chunk selects the layout. An unsupported major version throws
                // ArgumentException, which the catch below does not handle, so it reaches the
                // caller.
                GH_Version mVersion = reader.GetVersion("AC_CwFrameSettings");
                switch (mVersion.major)
                {
                    case 1:
                        {
                            // The locals need initial values because TryGetDouble and
                            // TryGetBoolean take them by ref.
                            mUseOwnMaterial = false;
                            mA1 = 0.0;
                            mA2 = 0.0;
                            mB1 = 0.0;
                            mB2 = 0.0;
                            mGapDepth = 0.0;
                            mGapWidth = 0.0;

                            // The material is read from its own child chunk and written to the
                            // field directly, so the IsValid check of the Material setter is not
                            // applied.
                            AC_Material mMaterial = new AC_Material();
                            mMaterial.Read(reader.FindChunk("AC_CwFrameSettings_Material")); //因为没有版本号所以不建议修改这个版本1
                            this.mMaterial = mMaterial;
                            // The type is cast from a stored integer without a range check; an
                            // unknown number makes FrameTypeName return an empty string.
                            this.FrameType = (AC_CurtainWall_Frame_Type)reader.GetInt32("AC_CwFrameSettings_ObjType");
                            // Each size is optional in the archive, and a missing key yields null.
                            // A present value passes through its setter, so a negative width or
                            // gap is dropped with an error message instead of being stored.
                            this.InsideWidth = (reader.TryGetDouble("AC_CwFrameSettings_A1", ref mA1)) ? mA1 : (Double?)null;
                            this.OutsideWidth = (reader.TryGetDouble("AC_CwFrameSettings_A2", ref mA2)) ? mA2 : (Double?)null;
                            this.InsideLength = (reader.TryGetDouble("AC_CwFrameSettings_B1", ref mB1)) ? mB1 : (Double?)null;
                            this.OutsideLength = (reader.TryGetDouble("AC_CwFrameSettings_B2", ref mB2)) ? mB2 : (Double?)null;
                            this.GapDepth = (reader.TryGetDouble("AC_CwFrameSettings_GapDepth", ref mGapDepth)) ? mGapDepth : (Double?)null;
                            this.GapWidth = (reader.TryGetDouble("AC_CwFrameSettings_GapWidth", ref mGapWidth)) ? mGapWidth : (Double?)null;
                            this.UseOwnMaterial = (reader.TryGetBoolean("AC_CwFrameSettings_UseOwnMaterial", ref mUseOwnMaterial)) ? mUseOwnMaterial : (Boolean?)null;
                            break;
                        }
                    default:
                        {
                            throw new ArgumentException("Unsupported version.");
                        }
                }

                // The base settings are read from the same reader after this class's own values,
                // and their result is returned.
                return base.Read(reader);
            }
            catch (NullReferenceException)
            {
                // A missing chunk or value that surfaces as NullReferenceException ends the read
                // with false; values set before the failure stay.
                return false;
            }
        }
        #endregion
    }
    #endregion
}
