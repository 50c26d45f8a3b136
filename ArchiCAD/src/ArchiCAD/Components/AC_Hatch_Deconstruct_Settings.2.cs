/*
 * Declares the hatch deconstruct-settings component, which adds display strings, an icon, a Guid
 * and its own version entry to the shared base.
 */
using System;
using System.Drawing;
using ArchiCAD.Resources;
using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Components
{
    public sealed class AC_Hatch_Deconstruct_Settings : AC_Deconstruct_SettingsComponent
    {
        public AC_Hatch_Deconstruct_Settings()
          : base(
            Resources.Resources.AC_Decons_Hatch_Settings_Comp_Name,
            Resources.Resources.AC_Decons_Hatch_Settings_Comp_NickName,
            Resources.Resources.AC_Decons_Hatch_Settings_Comp_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Deconstruct_Settings)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        protected override Bitmap Icon => ImageResources.Settings_Hatch_extract;

        /// <summary>
        /// Saved definitions locate this component by this Guid, so it must not change.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{0808038D-ED65-45FB-A3EE-BA99B4AA99BD}");

        /// <summary>
        /// The hatch key is checked before base.Read reads the shared key and the base data.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // If the version key is missing, the base data is still read.
                reader.GetVersion("AC_HatchDeconsSettingsComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The hatch key is written first and must match the string in Read.
            writer.SetVersion("AC_HatchDeconsSettingsComponent", mVersion);

            return base.Write(writer);
        }
    }
}
