/*
 * Registers an extruded shell settings component on top of AC_StructuralSettingsComponent. It
 * contributes only its Guid, its icon and version persistence. Write places mVersion under the
 * extruded-shell key before the base writer runs. Read queries that key and then relies on the
 * base reader for all restoring. Private nested Basic and Composite sub-components carry their own
 * resource-based labels, icons and Guids.
 */
using System;
using System.Drawing;

using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Components
{
    public sealed class AC_Shell_Extruded_Settings : AC_StructuralSettingsComponent
    {
        #region Methods

        protected override Bitmap Icon => Resources.ImageResources.Settings_ExtrudedShell_General;

        /// <summary>
        /// Grasshopper uses this fixed identity to match saved extruded shell settings to this
        /// class, so it must stay unchanged.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{DD66A67B-E454-4A5C-B4DF-07921A54CF6C}");

        public override bool Read(GH_IReader reader)
        {
            // If the version lookup throws a NullReferenceException, it is swallowed and base.Read
            // still runs. Other exceptions propagate without reaching base.Read.
            try
            {
                GH_Version version = reader.GetVersion("AC_ExtShellSettingsComponent");
            }
            catch (NullReferenceException) { }

            return (base.Read(reader));
        }

        public override bool Write(GH_IWriter writer)
        {
            // Same key that Read queries, written before the base data.
            writer.SetVersion("AC_ExtShellSettingsComponent", mVersion);

            return (base.Write(writer));
        }

        #endregion

        #region Sub-Components

        /// <summary>
        /// Extruded shell sub-component that draws its name, nickname, description and icon from
        /// the Basic resources. Its Guid keeps it distinct from Composite.
        /// </summary>
        private sealed class Basic : AC_SubComponent
        {
            #region Properties

            public override string Name => Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_Name;

            public override string NickName => Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_NickName;

            public override string Description => Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_Description;

            public override Bitmap Icon => Resources.ImageResources.Settings_ExtrudedShell_Basic;

            public override Guid Guid => new Guid("{2C4405D8-B569-4B0D-B4BD-CA6272173C7F}");

            #endregion
        }

        /// <summary>
        /// Companion to Basic, using the Composite extruded shell resources and a separate Guid.
        /// </summary>
        private sealed class Composite : AC_SubComponent
        {
            #region Properties

            public override string Name => Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_Name;

            public override string NickName => Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_NickName;

            public override string Description => Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_Description;

            public override Bitmap Icon => Resources.ImageResources.Settings_ExtrudedShell_Composite;

            public override Guid Guid => new Guid("{A6B58DE1-77D0-431A-AA09-B487E0BE2A51}");

            #endregion
        }

        #endregion
    }
}
