using GH_IO.Serialization;
using System;

namespace ArchiCAD.Components
{
    using Resources = ArchiCAD.Resources.Resources;

    /// <summary>
    /// Defines a settings of ARCHICAD elements.
    /// </summary>
    public sealed class AC_Mesh_Settings : AC_SettingsComponent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AC_Mesh_Settings"/> class.
        /// </summary>
        public AC_Mesh_Settings() : base(Resources.AC_Mesh_Settings_Comp_Name, Resources.AC_Mesh_Settings_Comp_NickName, Resources.AC_Mesh_Settings_Comp_Description, Resources.AC_ARCHICAD, Resources.AC_Settings)
        {
            // Version 2 is written on save; Read also accepts 1, so files carrying either major
            // version load.
            mVersion = new GH_IO.Types.GH_Version(2, 0, 0);
        }

        /// <summary>
        /// Gets the GUID id of this component.
        /// </summary>
        public override Guid ComponentGuid
        {
            // This GUID ties saved documents to this class; it must stay stable.
            get { return new Guid("{8836B37A-93A6-45C8-A9AE-FD98BA17C675}"); }
        }

        /// <summary>
        /// Gets the Bitmap icon of this component.
        /// </summary>
        protected override System.Drawing.Bitmap Icon { get { return ArchiCAD.Resources.ImageResources.Settings_Mesh_General; } }

        /// <summary>
        /// Updates the component from a storage medium.
        /// </summary>
        /// <param name="reader">Serialization doc.</param>
        /// <returns>True on success, false on failure.</returns>
        public override bool Read(GH_IReader reader)
        {
            if (! base.Read(reader)) { return false; } 

            try
            {
                // This check only validates the version; both accepted majors need no relabeling,
                // because the base read restores the parameters as they are.
                switch(reader.GetVersion("AC_MeshSettingsComponent").major)
                {
                    case(1):
                        break;
                    case(2):
                        break;
                    default:
                        // An unknown major version throws, and this exception is not swallowed by
                        // the NullReferenceException filter.
                        throw new NotSupportedException();
                }
            }
            catch (Exception e) { if (e.GetType() != typeof(NullReferenceException)) throw; }

            return true;
        }

        /// <summary>
        /// Writes the component to a storage medium.
        /// </summary>
        /// <param name="writer">Serialization doc.</param>
        /// <returns>True on success, false on failure.</returns>
        public override bool Write(GH_IWriter writer)
        {
            // The key string is shared with the version 1 mesh component, so both classes write a
            // compatible version record.
            writer.SetVersion("AC_MeshSettingsComponent", mVersion);
            return base.Write(writer);
        }
    }
}
