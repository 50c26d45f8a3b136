/*
 * Holds curtain wall settings: frame and panel materials, the scheme, boundary, mullion and
 * transom frame settings, main and distinct panel settings, and an offset and thickness. Only the
 * two material setters and Thickness check their input; the other setters store what they receive.
 * Lengths are kept in stored units through AC_Utility.Geometry.ConvertToAc and returned through
 * ConvertToGh. Read builds each sub-settings object from its own named chunk, reads the two
 * optional doubles, and then passes on to base.Read.
 */
using System;
using Newtonsoft.Json;
using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Base
{
    [Serializable]
    public sealed class AC_CurtainWall_Settings : AC_Settings
    {
        private AC_CurtainWall_Frame_Settings mBoundary;
        private AC_CurtainWall_Panel_Settings mDistinctPanel;
        private AC_BuildingMaterial mFrameMaterial;
        private AC_CurtainWall_Panel_Settings mMainPanel;
        private AC_CurtainWall_Frame_Settings mMullion;
        private double? mOffset;
        private AC_BuildingMaterial mPanelMaterial;
        private AC_CurtainWall_Scheme_Settings mScheme;
        private double? mThickness;
        private AC_CurtainWall_Frame_Settings mTransom;
        /// <summary>
        /// Readonly and fixed at 2.0.0 in the constructor, independent of the version Read finds.
        /// </summary>
        private readonly Version mVersion;

        public AC_CurtainWall_Frame_Settings Boundary
        {
            get { return mBoundary; }
            set { mBoundary = value; }
        }

        public AC_CurtainWall_Panel_Settings DistinctPanel
        {
            get { return mDistinctPanel; }
            set { mDistinctPanel = value; }
        }

        public AC_BuildingMaterial FrameMaterial
        {
            // Unlike the beam and column materials, this getter returns the stored material with
            // no structure-type condition.
            get { return mFrameMaterial; }
            set 
            {
                // Null clears the material. A material that is not IsValid is rejected with a
                // message, and the previous one is kept.
                if (value == null || value.IsValid)
                {
                    mFrameMaterial = value;
                    return;
                }
                mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.Missing_Attribute_Settings_Warning_Frame_Material));
            }
        }

        public AC_CurtainWall_Panel_Settings MainPanel
        {
            get { return mMainPanel; }
            set { mMainPanel = value; }
        }

        public AC_CurtainWall_Frame_Settings Mullion
        {
            get { return mMullion; }
            set { mMullion = value; }
        }

        public double? Offset
        {
            // Offset has no range check, so negative offsets are stored as well.
            get { return ArchiCAD.Base.AC_Utility.Geometry.ConvertToGh(mOffset); }
            set { mOffset = ArchiCAD.Base.AC_Utility.Geometry.ConvertToAc(value); }
        }

        public AC_BuildingMaterial PanelMaterial
        {
            get { return mPanelMaterial; }
            set
            {
                // Null clears the material. An invalid panel material is rejected with a message,
                // and the previous one is kept.
                if (value == null || value.IsValid)
                {
                    mPanelMaterial = value;
                    return;
                }
                mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.Missing_Attribute_Settings_Warning_Panel_Material));
            }
        }

        public AC_CurtainWall_Scheme_Settings Scheme
        {
            get { return mScheme; }
            set { mScheme = value; }
        }

        public double? Thickness
        {
            get { return ArchiCAD.Base.AC_Utility.Geometry.ConvertToGh(mThickness); }
            set
            {
                // A null thickness clears the value, and zero is accepted. Only a negative value
                // is rejected with a message, leaving the old thickness.
                if (value.HasValue)
                {
                    if (value < 0)
                    {
                        mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, ArchiCAD.Resources.Resources.AC_CurtainWall_Base_Thickness_Error1));
                        return;
                    }
                }
                mThickness = ArchiCAD.Base.AC_Utility.Geometry.ConvertToAc(value);
            }
        }

        public AC_CurtainWall_Frame_Settings Transom
        {
            get { return mTransom; }
            set { mTransom = value; }
        }

        public System.Version Version
        {
            get { return mVersion; }
        }

        #region Constructors

        public AC_CurtainWall_Settings() : base()
        {
            mVersion = new Version(2, 0, 0);
        }

        #endregion

        #region Import/Export Methods

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // Only major version 1 is read. Any other version throws an ArgumentException,
                // which is not caught here.
                GH_Version qVersion = reader.GetVersion("AC_CurtainWallSettings");
                if (qVersion.major == 1)
                {
                    // TryGetDouble takes these by ref, so they need initial values. They are used
                    // only when the call reports success.
                    double qOffset = 0d;
                    double qThickness = 0d;

                    // Each sub-object is created fresh and filled from its own chunk, bypassing
                    // the property setters. A chunk that FindChunk cannot find shows up as the
                    // NullReferenceException handled below.
                    mFrameMaterial = new AC_BuildingMaterial();
                    mFrameMaterial.Read(reader.FindChunk("AC_CurtainWallSettings_Frame"));

                    mPanelMaterial = new AC_BuildingMaterial();
                    mPanelMaterial.Read(reader.FindChunk("AC_CurtainWallSettings_Panel"));

                    mScheme = new AC_CurtainWall_Scheme_Settings();
                    mScheme.Read(reader.FindChunk("AC_CurtainWallSettings_Scheme"));

                    mBoundary = new AC_CurtainWall_Frame_Settings();
                    mBoundary.Read(reader.FindChunk("AC_CurtainWallSettings_Boundary"));

                    mMullion = new AC_CurtainWall_Frame_Settings();
                    mMullion.Read(reader.FindChunk("AC_CurtainWallSettings_Mullion"));

                    mTransom = new AC_CurtainWall_Frame_Settings();
                    // The transom is read from the chunk named with the shortened suffix "Trans".
                    mTransom.Read(reader.FindChunk("AC_CurtainWallSettings_Trans"));

                    mMainPanel = new AC_CurtainWall_Panel_Settings();
                    mMainPanel.Read(reader.FindChunk("AC_CurtainWallSettings_Main"));

                    mDistinctPanel = new AC_CurtainWall_Panel_Settings();
                    mDistinctPanel.Read(reader.FindChunk("AC_CurtainWallSettings_Distinct"));

                    // A missing offset or thickness entry becomes null instead of failing the
                    // read. Thickness goes through its setter, so a stored negative value is
                    // logged and not kept.
                    this.Offset = (reader.TryGetDouble("AC_CurtainWallSettings_Offset", ref qOffset)) ? qOffset as double? : null;
                    this.Thickness = (reader.TryGetDouble("AC_CurtainWallSettings_Thickness", ref qThickness)) ? qThickness as double? : null;
                }
                else
                {
                    throw new ArgumentException("Unsupported version.");
                }
            }
            catch (NullReferenceException)
            {
                // Returning false here skips base.Read.
                return false;
            }
            return base.Read(reader);
        }

        #endregion
    }
}
