using GH_IO.Serialization;
using System;


namespace ArchiCAD.Components
{
    using Resources = ArchiCAD.Resources.Resources;

    /// <summary>
    /// Defines a settings of ARCHICAD Morph.
    /// </summary>
    public sealed class AC_Morph_Settings : AC_SettingsComponent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AC_Morph_Settings"/> class.
        /// </summary>
        public AC_Morph_Settings() : base(Resources.AC_MorphSettings_TypeDescription_Morph_Settings, Resources.AC_MorphSettingsParam_AC_MorphSettingsParam_MorphSet, Resources.AC_MorphSettingsComponent_AC_MorphSettingsComponent_Define_Settings_of_ARCHICAD_Morph, Resources.AC_ARCHICAD, Resources.AC_Settings)
        {
            // Saved as version 2; files with major 1 or 2 are accepted when read.
            mVersion = new GH_IO.Types.GH_Version(2, 0, 0);
        }
        
        /// <summary>
        /// Gets the GUID id of this component.
        /// </summary>
        public override Guid ComponentGuid
        { get { return new Guid("{5B48801E-484C-4108-B886-8A46C893875D}"); } }

        /// <summary>
        /// Gets the Bitmap icon of this component.
        /// </summary>
        protected override System.Drawing.Bitmap Icon { get { return ArchiCAD.Resources.ImageResources.MorphSettings; } }

        /// <summary>
        /// Updates the component from a storage medium.
        /// </summary>
        /// <param name="reader">Serialization doc.</param>
        /// <returns>True on success, false on failure.</returns>
        public override bool Read(GH_IReader reader)
        {
            if (! base.Read(reader)) return false;

            try
            {
                // Both known majors fall through with no extra work; the base read already
                // restored the state.
                switch (reader.GetVersion("AC_MorphSettingsComponent").major)
                {
                    case 1:
                        break;
                    case 2:
                        break;
                    default:
                        // An unsupported major version propagates as NotSupportedException.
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
            // The key is shared with the version 1 morph component.
            writer.SetVersion("AC_MorphSettingsComponent", mVersion);
            return base.Write(writer);
        }
    }
}
