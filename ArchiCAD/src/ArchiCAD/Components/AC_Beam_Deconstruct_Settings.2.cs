/*
 * Declares the beam deconstruct-settings component, which adds display strings, an icon, a Guid
 * and its own version entry to the shared base.
 */
using System;
using System.Drawing;
using ArchiCAD.Resources;
using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Components
{
    public sealed class AC_Beam_Deconstruct_Settings : AC_Deconstruct_SettingsComponent
    {
        public AC_Beam_Deconstruct_Settings()
          : base(
            Resources.Resources.AC_Decons_Beam_Settings_Comp_Name,
            Resources.Resources.AC_Decons_Beam_Settings_Comp_NickName,
            Resources.Resources.AC_Decons_Beam_Settings_Comp_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Deconstruct_Settings)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        protected override Bitmap Icon => ImageResources.Settings_Beam_General_extract;

        /// <summary>
        /// Grasshopper identifies saved instances by this Guid, so it must stay fixed and differ
        /// from every other component's Guid.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{DF832489-A3B9-4909-9418-6C955B50A605}");

        /// <summary>
        /// This component's key is checked first. Then base.Read checks the base key and reads the
        /// rest, so the component adds one version entry in front of the base entries.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // If the version key is missing, as in older files, the base data is still read.
                reader.GetVersion("AC_BeamDeconsSettingsComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The key here and in Read must stay identical.
            writer.SetVersion("AC_BeamDeconsSettingsComponent", mVersion);

            return base.Write(writer);
        }
    }
}
