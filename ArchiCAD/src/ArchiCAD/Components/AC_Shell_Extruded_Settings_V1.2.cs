/*
 * Keeps an extruded shell settings component marked obsolete, built exactly like
 * AC_Shell_Extruded_Settings. It shares that class's extruded-shell version key, its icon and its
 * resource strings. It reads the version and then defers to the base reader, and it writes
 * mVersion before the base writer. Its component Guid and the Guids of its nested Basic and
 * Composite sub-components are all different from those of the current class.
 */
using System;
using System.Drawing;

using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Components
{
#pragma warning disable CS0618 // Type or member is obsolete
    [Obsolete]
    public sealed class AC_Shell_Extruded_Settings_V1 : AC_StructuralSettingsComponent
    {
        #region Methods

        protected override Bitmap Icon => Resources.ImageResources.Settings_ExtrudedShell_General;

        /// <summary>
        /// Distinct from AC_Shell_Extruded_Settings's Guid, so each saved instance is restored as
        /// the class it was saved as.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{937F2E67-9280-4D08-847A-1EB36A553AA2}");

        public override bool Read(GH_IReader reader)
        {
            // A NullReferenceException raised by the version lookup is absorbed, letting base.Read
            // proceed. Any other exception skips base.Read and propagates.
            try
            {
                GH_Version version = reader.GetVersion("AC_ExtShellSettingsComponent");
            }
            catch (NullReferenceException) { }

            return (base.Read(reader));
        }

        public override bool Write(GH_IWriter writer)
        {
            // Shared key with the current extruded shell class, written ahead of the base data.
            writer.SetVersion("AC_ExtShellSettingsComponent", mVersion);

            return (base.Write(writer));
        }

        #endregion

        #region Sub-Components

        /// <summary>
        /// Basic sub-component with the shared Basic extruded shell resources but a Guid of its
        /// own.
        /// </summary>
        private sealed class Basic : AC_SubComponent
        {
            #region Properties

            public override string Name => Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_Name;

            public override string NickName => Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_NickName;

            public override string Description => Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_Description;

            public override Bitmap Icon => Resources.ImageResources.Settings_ExtrudedShell_Basic;

            public override Guid Guid => new Guid("{1AD1DA43-E692-49B3-9A46-4740873CBAED}");

            #endregion
        }

        /// <summary>
        /// Composite sub-component, like Basic, with the Composite resources and a separate Guid.
        /// </summary>
        private sealed class Composite : AC_SubComponent
        {
            #region Properties

            public override string Name => Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_Name;

            public override string NickName => Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_NickName;

            public override string Description => Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_Description;

            public override Bitmap Icon => Resources.ImageResources.Settings_ExtrudedShell_Composite;

            public override Guid Guid => new Guid("{9411F60D-CCB9-4C22-B4BB-D5219893FF13}");

            #endregion
        }

        #endregion
    }
#pragma warning restore CS0618 // Type or member is obsolete
}
