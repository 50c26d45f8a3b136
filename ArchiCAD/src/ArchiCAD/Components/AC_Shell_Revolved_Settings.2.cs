/*
 * Registers a revolved shell settings component derived from AC_StructuralSettingsComponent that
 * only adds its Guid, icon and version handling. Write records mVersion under the revolved-shell
 * key before calling the base writer. Read fetches that key first and then leaves all restoring to
 * the base reader. Two private nested sub-components, Basic and Composite, define their own
 * resource-based text, icons and Guids.
 */
using System;
using System.Drawing;

using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Components
{
    public sealed class AC_Shell_Revolved_Settings : AC_StructuralSettingsComponent
    {
        #region Methods

        protected override Bitmap Icon => Resources.ImageResources.Settings_RevolvedShell_General;

        /// <summary>
        /// Grasshopper uses this fixed identity to pair saved revolved shell settings with this
        /// class, so it must not change.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{51F5FD27-EEE4-422B-8F50-4F9F14984E6F}");

        public override bool Read(GH_IReader reader)
        {
            // A NullReferenceException from the lookup is caught and ignored so base.Read still
            // executes. Other exception types propagate and skip it.
            try
            {
                GH_Version version = reader.GetVersion("AC_RevShellSettingsComponent");
            }
            catch (NullReferenceException) { }

            return (base.Read(reader));
        }

        public override bool Write(GH_IWriter writer)
        {
            // The key must equal the one in Read, and it is written before the base data.
            writer.SetVersion("AC_RevShellSettingsComponent", mVersion);

            return (base.Write(writer));
        }

        #endregion

        #region Sub-Components

        /// <summary>
        /// Revolved shell sub-component fed by the Basic resources, with a Guid that separates it
        /// from Composite.
        /// </summary>
        private sealed class Basic : AC_SubComponent
        {
            #region Properties

            public override string Name => Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_Name;

            public override string NickName => Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_NickName;

            public override string Description => Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_Description;

            public override Bitmap Icon => Resources.ImageResources.Settings_RevolvedShell_Basic;

            public override Guid Guid => new Guid("{309C9F92-2002-4C05-B713-79CC7FA80346}");

            #endregion
        }

        /// <summary>
        /// Counterpart to Basic, using the Composite revolved shell resources and its own Guid.
        /// </summary>
        private sealed class Composite : AC_SubComponent
        {
            #region Properties

            public override string Name => Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_Name;

            public override string NickName => Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_NickName;

            public override string Description => Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_Description;

            public override Bitmap Icon => Resources.ImageResources.Settings_RevolvedShell_Composite;

            public override Guid Guid => new Guid("{80FCD52D-1C08-49F4-8C18-841B2BA731E7}");

            #endregion
        }

        #endregion
    }
}
