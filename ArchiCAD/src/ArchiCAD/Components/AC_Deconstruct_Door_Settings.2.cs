/*
 * Declares the door deconstruct-settings component, which adds display strings, an icon, a Guid
 * and its own version entry to the shared base.
 */
using System;
using System.Drawing;
using ArchiCAD.Resources;
using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Components
{
    /// <summary>
    /// Unlike most siblings in these files, this class is not sealed, so it can be derived from.
    /// </summary>
    public class AC_Deconstruct_Door_Settings : AC_Deconstruct_SettingsComponent
    {
        public AC_Deconstruct_Door_Settings()
          : base(
            Resources.Resources.AC_Decons_Door_Settings_Comp_Name,
            Resources.Resources.AC_Decons_Door_Settings_Comp_NickName,
            Resources.Resources.AC_Decons_Door_Settings_Comp_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Deconstruct_Settings)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        protected override Bitmap Icon => ImageResources.Settings_Door_extract;

        /// <summary>
        /// Saved definitions reload this component by this Guid, so it must not change.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{8786FF0C-B8D6-4F35-BD68-0B70A1D66508}");

        /// <summary>
        /// The door key is checked first, then base.Read reads the shared key and the base data.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // If the version key is missing, the base data is still read.
                reader.GetVersion("AC_DoorSettingsDeconstructComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The door key is stored first and must match the string used in Read.
            writer.SetVersion("AC_DoorSettingsDeconstructComponent", mVersion);

            return base.Write(writer);
        }
    }
}
