/*
 * Holds slab settings on top of the shared settings base: structure type, building material,
 * composite, edge angle, reference plane and thickness. The structure type gates the others. The
 * material is only returned for a basic slab and the composite only for a composite slab, and the
 * valid reference plane values depend on the type at the time of assignment. Invalid input adds an
 * error to the inherited runtime message list and keeps the old value. Read assigns the structure
 * type before the reference plane because that check depends on it.
 */
using Grasshopper.Kernel;
using System;
using AC_Utility = ArchiCAD.AC_Utility;
using AC_GH = ArchiCAD.Types;

namespace ArchiCAD.Base
{
    /// <summary>
    /// Slab settings class.
    /// </summary>
    [Serializable]
    public sealed class AC_Slab_Settings : AC_Settings
    {
        #region Variables
        private AC_BuildingMaterial mBuildingMaterial;
        private AC_Composite mComposite;
        private double? mEdgeAngle;
        private int? mReferencePlane;
        private AC_Elem_Structure? mSlabType;
        private double? mThickness;
        private readonly Version mVersion;
        #endregion

        #region Properties
        public AC_BuildingMaterial BuildingMaterial
        {
            get
            {
                // The stored material is kept even when the slab is composite or untyped; it
                // simply reads as null until SlabType is AC_Basic.
                return mSlabType == AC_Elem_Structure.AC_Basic ? mBuildingMaterial : null;
            }

            set
            {
                // Null clears the material; only a non-null material whose IsValid is false is
                // refused.
                if (value != null && !value.IsValid)
                {
                    mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.Missing_Attribute_Settings_Warning_Building_Material));
                    return;
                }
                mBuildingMaterial = value;
            }
        }
        public AC_Composite Composite
        {
            get
            {
                return mSlabType != AC_Elem_Structure.AC_Composite ? null : mComposite;
            }

            set
            {
                // Validity is checked before IsSlab, so an invalid composite reports the
                // missing-attribute message even if IsSlab is also false.
                if (value != null)
                {
                    if (!value.IsValid)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.Missing_Attribute_Settings_Warning_Composite));
                        return;
                    }
                    else if (!value.IsSlab)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Slab_Settings_Base_Composite_Error1));
                        return;
                    }
                }
                mComposite = value;
            }
        }
        public double? EdgeAngle
        {
            get
            {
                return mEdgeAngle;
            }

            set
            {
                if (value != null)
                {
                    double? valueTmp = AC_Utility.Math.ToDegrees(value);
                    // This is the closed range 1..179 on the ToDegrees result, and null clears the
                    // angle.
                    if (valueTmp < 1 || valueTmp > 179)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Slab_Settings_Base_EdgeAngle_Error1));
                        return;
                    }
                }
                mEdgeAngle = value;
            }
        }
        public int? ReferencePlane
        {
            get
            {
                return mReferencePlane;
            }

            set
            {
                if (value != null)
                {
                    // Basic slabs allow 0 or 1 and composite slabs 0 to 3; with no type or any
                    // other type every integer is accepted. For example, 2 is refused for a basic
                    // slab but accepted for a composite one. Changing SlabType later does not
                    // recheck the stored value.
                    if (mSlabType == AC_Elem_Structure.AC_Basic && (value != 0 && value != 1))
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Slab_Settings_Base_RefPlane_Error1));
                        return;
                    }
                    if (mSlabType == AC_Elem_Structure.AC_Composite && (value != 0 && value != 1 && value != 2 && value != 3))
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Slab_Settings_Base_RefPlane_Error2));
                        return;
                    }
                }
                mReferencePlane = value;
            }
        }
        public AC_Elem_Structure? SlabType
        {
            get
            {
                return mSlabType;
            }

            set
            {
                mSlabType = value;
            }
        }
        public string SlabTypeName
        {
            get
            {
                // A null type gives null, while a value outside the two handled members gives an
                // empty string.
                switch (mSlabType)
                {
                    case null:
                        {
                            return null;
                        }
                    case AC_Elem_Structure.AC_Basic:
                        {
                            return ArchiCAD.Resources.Resources.AC_Base_Element_StructureType_Basic;
                        }
                    case AC_Elem_Structure.AC_Composite:
                        {
                            return ArchiCAD.Resources.Resources.AC_Base_Element_StructureType_Composite;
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
            get
            {
                // The value is stored in its ConvertToAc form and converted back with ConvertToGh
                // on every read.
                return AC_Utility.Geometry.ConvertToGh(mThickness, 1);
            }

            set
            {
                if (value != null)
                {
                    // Zero is accepted; only a negative thickness is refused.
                    if (value < 0)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_Slab_Settings_Base_Thickness_Error1));
                        return;
                    }
                }
                mThickness = AC_Utility.Geometry.ConvertToAc(value, 1);
            }
        }
        public Version Version
        {
            get
            {
                return mVersion;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public AC_Slab_Settings()
        {
            // Fixed at 2.0.0 and only readable through Version.
            mVersion = new Version(2, 0, 0);
        }
        #endregion

        #region Reading and writing
        /// <summary>
        /// Read method.
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                GH_IO.Types.GH_Version data = reader.GetVersion("AC_SlabSettings");
                switch (data.major)
                {
                    case 1:
                        // Material and composite are created fresh and read from their own chunks,
                        // bypassing the property validation.
                        mBuildingMaterial = new AC_BuildingMaterial();
                        mBuildingMaterial.Read(reader.FindChunk("AC_SlabSettings_Materials"));
                        mComposite = new AC_Composite();
                        mComposite.Read(reader.FindChunk("AC_SlabSettings_Composite"));
                        // The cast binds before the subtraction, so the stored integer is cast
                        // first and then decremented: a stored 2 becomes the member whose
                        // underlying value is 1.
                        mSlabType = (AC_Elem_Structure)reader.GetInt32("AC_BaseSettings_StructureType") - 1;
                        // These values go through the setters, so stored values are validated and
                        // converted like direct input. ReferencePlane comes after mSlabType so its
                        // type-dependent check uses the value just read.
                        Thickness = reader.GetBoolean("AC_SlabSettings_IsThicknessDefined") ? reader.GetDouble("AC_SlabSettings_Thickness") : (double?)null;
                        EdgeAngle = reader.GetBoolean("AC_SlabSettings_IsEdgeAngleDefined") ? reader.GetDouble("AC_SlabSettings_EdgeAngle") : (double?)null;
                        ReferencePlane = reader.GetBoolean("AC_SlabSettings_IsReferencePlaneDefined") ? reader.GetInt32("AC_SlabSettings_ReferencePlane") : (int?)null;
                        break;

                    default:
                        throw new ArgumentException("Unsupported version.");
                }
            }
            //If the future wants to write empty setting in Archicad they have to handle it.
            catch (NullReferenceException)
            {
                // Returns false without reaching the base reader.
                return false;
            }
            return base.Read(reader);
        }
        #endregion
    }
}
