/*
 * Holds the panel settings of a curtain wall component: panel type, thickness, three surface
 * materials and a use-own-material flag, each nullable so null means not set. Material setters
 * refuse a material whose IsValid is false, logging an error in mRunTimeMessages and keeping the
 * old value. Their getters hide all three materials for a GDL panel unless UseOwnMaterial is true.
 * Thickness is converted with ConvertToAc when stored and with ConvertToGh when read. Read
 * restores these values from a version 1 archive chunk and then defers to the base class.
 */
using System;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Base
{
    #region [Material]
    /// <summary>
    /// Sealed panel settings type built on AC_GDL_Settings, which supplies LibPart and the base
    /// Read.
    /// </summary>
    [Serializable]
    public sealed class AC_CurtainWall_Panel_Settings : AC_GDL_Settings
    {
        #region [Field]
        readonly private Version mVersion;
        /// <summary>
        /// Stored after ConvertToAc; no sign or range check is applied.
        /// </summary>
        private double? mThickness;
        private AC_CurtainWall_Panel_Type? mPanelType;
        /// <summary>
        /// The three surface materials share one rule: they are set only when null or valid, and
        /// they are visible unless the panel is GDL without its own material.
        /// </summary>
        private AC_Material mOuterSurfaceMaterial;
        private AC_Material mInnerSurfaceMaterial;
        private AC_Material mCutSurfaceMaterial;
        private bool? mUseOwnMaterial;
        #endregion

        #region [Propertise]
        public AC_Material CutSurfaceMaterial
        {
            get
            {
                // On GDL panels, null and false for UseOwnMaterial both hide the material; Generic
                // panels or an unset type return the stored value.
                if ((this.mPanelType == AC_CurtainWall_Panel_Type.AC_Gdl) && (this.mUseOwnMaterial != true))
                    return null;

                return this.mCutSurfaceMaterial;
            }
            set
            {
                // A null material clears the field; only a non-null material is checked.
                if (value != null)
                {
                    if (value.IsValid == false)
                    {
                        this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Surface_Edge));
                        return;
                    }
                }

                this.mCutSurfaceMaterial = value;
            }
        }
        public AC_Material InnerSurfaceMaterial
        {
            get
            {
                if ((this.mPanelType == AC_CurtainWall_Panel_Type.AC_Gdl) && (this.mUseOwnMaterial != true))
                    return null;

                return this.mInnerSurfaceMaterial;
            }
            set
            {
                if (value != null)
                {
                    if (value.IsValid == false)
                    {
                        this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Surface_Inside));
                        return;
                    }
                }

                this.mInnerSurfaceMaterial = value;
            }
        }
        public AC_Material OuterSurfaceMaterial
        {
            get
            { 
                if ((this.mPanelType == AC_CurtainWall_Panel_Type.AC_Gdl) && (this.mUseOwnMaterial != true))
                    return null;

                return this.mOuterSurfaceMaterial;
            }
            set
            {
                if (value != null)
                {
                    if (value.IsValid == false)
                    {
                        this.mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, Resources.Resources.Missing_Attribute_Settings_Warning_Surface_Outside));
                        return;
                    }
                }

                this.mOuterSurfaceMaterial = value;
            }
        }
        public AC_CurtainWall_Panel_Type? PanelType
        {
            get { return this.mPanelType; }
            set { this.mPanelType = value; }
        }
        /// <summary>
        /// Returns null for an unset type, a resource string for Generic, and the library part name
        /// for GDL when LibPart exists. Enum values with no case give an empty string.
        /// </summary>
        public string PanelTypeName
        {
            get
            {
                switch (this.mPanelType)
                {
                    case null:
                        {
                            return null;
                        }
                    case AC_CurtainWall_Panel_Type.AC_Generic:
                        {
                            return ArchiCAD.Resources.Resources.AC_Decons_Setting_Comp_CW_Panel_Generic;
                        }
                    case AC_CurtainWall_Panel_Type.AC_Gdl:
                        {
                            if (this.LibPart == null)
                                return ArchiCAD.Resources.Resources.AC_Decons_Setting_Comp_CW_Panel_GDL;

                            return this.LibPart.Name;
                        }
                    default:
                        {
                            return string.Empty;
                        }
                }
            }
        }
        public double? Thickness
        {
            get { return AC_Utility.Geometry.ConvertToGh(this.mThickness); }
            set { this.mThickness = AC_Utility.Geometry.ConvertToAc(value); }
        }
        public bool? UseOwnMaterial
        {
            get
            {
                // The flag is reported only for GDL panels; any other type reads null while the
                // stored flag is kept.
                if (this.mPanelType != AC_CurtainWall_Panel_Type.AC_Gdl)
                    return null;

                return this.mUseOwnMaterial;
            }
            set { this.mUseOwnMaterial = value; }
        }
        public Version Version { get { return this.mVersion; } }
        #endregion

        #region [Constructor]
        public AC_CurtainWall_Panel_Settings() : base()
        {
            this.mVersion = new System.Version(2, 0, 0);
        }
        #endregion

        #region [Methods]
        /// <summary>
        /// Reads the AC_CurtainWallPanelSettings chunk. Only major version 1 is handled; any other
        /// major version throws ArgumentException past the NullReferenceException catch.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            Double mThickness;
            Boolean mUseOwnMaterial;

            try
            {
                GH_Version mVersion = reader.GetVersion("AC_CurtainWallPanelSettings");
                switch (mVersion.major)
                {
                    case 1:
                        {
                            mThickness = 0.0;
                            mUseOwnMaterial = false;

                            // The three materials come from indexed chunks of one name in fixed
                            // order: 0 outer, 1 inner, 2 cut. They are written to the fields
                            // directly, so the IsValid check of the setters does not run here.
                            this.mOuterSurfaceMaterial = new AC_Material();
                            this.mOuterSurfaceMaterial.Read(reader.FindChunk("AC_CurtainWallPanel_Materials", 0)); //因为是数组所以这里从0开始
                            this.mInnerSurfaceMaterial = new AC_Material();
                            this.mInnerSurfaceMaterial.Read(reader.FindChunk("AC_CurtainWallPanel_Materials", 1));
                            this.mCutSurfaceMaterial = new AC_Material();
                            this.mCutSurfaceMaterial.Read(reader.FindChunk("AC_CurtainWallPanel_Materials", 2));

                            // Cast from a stored integer without a range check.
                            this.PanelType = (AC_CurtainWall_Panel_Type)reader.GetInt32("AC_CurtainWallPanel_PanelType");
                            // A missing thickness or flag key leaves the value null rather than
                            // the local default.
                            this.Thickness = (reader.TryGetDouble("AC_CurtainWallPanel_Thickness", ref mThickness)) ? mThickness : (Double?)null;
                            this.UseOwnMaterial = (reader.TryGetBoolean("AC_CurtainWallPanel_UseOwnMaterial", ref mUseOwnMaterial)) ? mUseOwnMaterial : (Boolean?)null;
                            break;
                        }
                    default:
                        {
                            throw new ArgumentException("Unsupported version.");
                        }
                }

                // The base settings are read last and decide the result.
                return base.Read(reader);
            }
            catch (NullReferenceException)
            {
                // A missing chunk that surfaces as NullReferenceException yields false; materials
                // already read stay assigned.
                return false;
            }
        }
        #endregion
    }
    #endregion
}
