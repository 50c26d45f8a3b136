/*
 * Declares four curtain-wall deconstruct-settings components: the wall itself, its frames, its
 * panels and its scheme. Each differs from the others only in resource strings, icon, Guid and the
 * key under which it saves its version. All four follow the same Read and Write pattern: the
 * component's key is fetched or stored first, then the shared base handles its own key and the
 * rest of the data. A NullReferenceException from the key lookup is caught, and the base data is
 * still read in that case.
 */
using System;
using System.Drawing;
using ArchiCAD.Base;
using ArchiCAD.Resources;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper;
using Grasshopper.Kernel;

namespace ArchiCAD.Components
{
    /// <summary>
    /// This is the component for the curtain wall as a whole. Its siblings below handle its frame,
    /// panel and scheme parts.
    /// </summary>
    public sealed class AC_Deconstruct_CurtainWall_Settings : AC_Deconstruct_SettingsComponent
    {
        public AC_Deconstruct_CurtainWall_Settings()
          : base(
            Resources.Resources.AC_Decons_CurtainWallSettings_Name,
            Resources.Resources.AC_Decons_CurtainWallSettings_NickName,
            Resources.Resources.AC_Decons_CurtainWallSettings_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Deconstruct_Settings)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        protected override Bitmap Icon => ImageResources.Settings_CurtainWall_extract;

        /// <summary>
        /// Each of the four classes in this file needs its own fixed Guid, distinct from the
        /// others, so Grasshopper can tell them apart in saved files.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{8CCE283F-454F-440E-A83D-B63977EBF31F}");

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The key strings in this file use different spellings; each Read key must match
                // its own Write key exactly.
                reader.GetVersion("AC_CurtainWallDeconstructSettingsComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            // Both branches return the base result, so a caught exception and a normal read end
            // the same way.
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The whole-wall key, stored before base.Write adds the shared base key.
            writer.SetVersion("AC_CurtainWallDeconstructSettingsComponent", mVersion);

            return base.Write(writer);
        }
    }

    /// <summary>
    /// This is the frame component of the curtain wall.
    /// </summary>
    public sealed class AC_Deconstruct_CurtainWall_Frame_Settings : AC_Deconstruct_SettingsComponent
    {
        public AC_Deconstruct_CurtainWall_Frame_Settings()
          : base(
            Resources.Resources.AC_Decons_CWFrame_Settings_Comp_Name,
            Resources.Resources.AC_Decons_CWFrame_Settings_Comp_NickName,
            Resources.Resources.AC_Decons_CWFrame_Settings_Comp_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Deconstruct_Settings)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        protected override Bitmap Icon => ImageResources.Settings_CWFrame_extract;

        /// <summary>
        /// The frame component's Guid must stay fixed for saved files to reload it.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{71789819-9AC5-4C0E-A42E-A566EEC1A2FD}");

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // A missing frame key is tolerated, and the base data is still read.
                reader.GetVersion("AC_CurtainWall_Frame_DeconsSettingsComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            // The frame key is only checked, never compared, so any stored frame version leads to
            // the same base read.
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The frame key is written ahead of the base entries.
            writer.SetVersion("AC_CurtainWall_Frame_DeconsSettingsComponent", mVersion);

            return base.Write(writer);
        }
    }

    /// <summary>
    /// This is the panel component of the curtain wall.
    /// </summary>
    public sealed class AC_Deconstruct_CurtainWall_Panel_Settings : AC_Deconstruct_SettingsComponent
    {
        public AC_Deconstruct_CurtainWall_Panel_Settings()
          : base(
            Resources.Resources.AC_Decons_CWPanel_Settings_Comp_Name,
            Resources.Resources.AC_Decons_CWPanel_Settings_Comp_NickName,
            Resources.Resources.AC_Decons_CWPanel_Settings_Comp_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Deconstruct_Settings)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        protected override Bitmap Icon => ImageResources.Settings_CWPanel_extract;

        /// <summary>
        /// The panel component's Guid must stay fixed and distinct from the other three.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{C86823EF-5BBA-4FA2-B933-DD3C2178E8CD}");

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // A missing panel key is tolerated, and the base data is still read.
                reader.GetVersion("AC_CurtainWall_Panel_DeconsSettingsComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            // As with the other components here, the panel read result is whatever base.Read
            // returns.
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The panel key is written ahead of the base entries and must match the string in
            // Read.
            writer.SetVersion("AC_CurtainWall_Panel_DeconsSettingsComponent", mVersion);

            return base.Write(writer);
        }
    }

    /// <summary>
    /// This is the scheme component of the curtain wall.
    /// </summary>
    public sealed class AC_Deconstruct_CurtainWall_Scheme_Settings : AC_Deconstruct_SettingsComponent
    {
        public AC_Deconstruct_CurtainWall_Scheme_Settings()
          : base(
            Resources.Resources.AC_Decons_CWScheme_Settings_Comp_Name,
            Resources.Resources.AC_Decons_CWScheme_Settings_Comp_NickName,
            Resources.Resources.AC_Decons_CWScheme_Settings_Comp_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Deconstruct_Settings)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        protected override Bitmap Icon => ImageResources.Settings_CWScheme_extract;

        /// <summary>
        /// The scheme component's Guid must stay fixed and distinct from the other three.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{892C98EB-8932-43E6-9B6F-302CE3E5F0B2}");

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The scheme key uses the short CWScheme form. Read and Write must keep using that
                // same string.
                reader.GetVersion("AC_CWScheme_DeconstructSettingsComponent");
            }
            catch (NullReferenceException)
            {
                // A NullReferenceException from a missing scheme key still leads to the base read.
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The scheme key is written before base.Write adds the shared entries.
            writer.SetVersion("AC_CWScheme_DeconstructSettingsComponent", mVersion);

            return base.Write(writer);
        }
    }
}
