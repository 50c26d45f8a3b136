/*
 * Declares the mesh deconstruct-settings component, which adds display strings, an icon, a Guid
 * and its own version entry to the shared base.
 */
using System;
using System.Drawing;
using ArchiCAD.Resources;
using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Components
{
    public sealed class AC_Deconstruct_Mesh_Settings : AC_Deconstruct_SettingsComponent
    {
        public AC_Deconstruct_Mesh_Settings()
          : base(
            Resources.Resources.AC_Decons_Mesh_Settings_Comp_Name,
            Resources.Resources.AC_Decons_Mesh_Settings_Comp_NickName,
            Resources.Resources.AC_Decons_Mesh_Settings_Comp_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Deconstruct_Settings)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        protected override Bitmap Icon => ImageResources.Settings_Mesh_extract;

        /// <summary>
        /// Grasshopper matches saved instances to this component by this Guid, so it must stay
        /// constant.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{00E70444-B200-4605-A213-B6BF01641A52}");

        /// <summary>
        /// The mesh key is checked first, then base.Read reads the shared key and the base data.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // If the version key is missing, the base data is still read.
                reader.GetVersion("AC_MeshDeconstructSettingsComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The mesh key is stored ahead of the base entries and must match the string in Read.
            writer.SetVersion("AC_MeshDeconstructSettingsComponent", mVersion);

            return base.Write(writer);
        }
    }
}
