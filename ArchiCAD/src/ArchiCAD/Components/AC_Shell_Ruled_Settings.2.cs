/*
 * Registers a ruled shell settings component on AC_StructuralSettingsComponent, adding just its
 * Guid, icon and version persistence. Write stores mVersion under the ruled-shell key ahead of the
 * base writer. Read queries that key and then hands all restoring to the base reader. Two private
 * nested sub-components, Basic and Composite, each provide their own resource-based name,
 * nickname, description, icon and Guid.
 */
using System;
using System.Drawing;

using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Components
{
    public sealed class AC_Shell_Ruled_Settings : AC_StructuralSettingsComponent
    {
        #region Methods

        protected override Bitmap Icon => Resources.ImageResources.Settings_RuledShell_General;

        /// <summary>
        /// Grasshopper uses this fixed identity to recognise saved ruled shell settings as this
        /// class, so it must not change.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{1418E002-9867-4FE7-AECE-C058755E72D6}");

        public override bool Read(GH_IReader reader)
        {
            // A NullReferenceException from the version lookup is absorbed so base.Read is still
            // reached. Any other exception propagates and skips it.
            try
            {
                GH_Version version = reader.GetVersion("AC_RuledShellSettingsComponent");
            }
            catch (NullReferenceException) { }

            return (base.Read(reader));
        }

        public override bool Write(GH_IWriter writer)
        {
            // The key matches the one Read uses, and it is written before the base data.
            writer.SetVersion("AC_RuledShellSettingsComponent", mVersion);

            return (base.Write(writer));
        }

        #endregion

        #region Sub-Components

        /// <summary>
        /// Ruled shell sub-component taking its text and icon from the Basic resources. Its Guid
        /// keeps it apart from Composite.
        /// </summary>
        private sealed class Basic : AC_SubComponent
        {
            #region Properties

            public override string Name => Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_Name;

            public override string NickName => Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_NickName;

            public override string Description => Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_Description;

            public override Bitmap Icon => Resources.ImageResources.Settings_RuledShell_Basic;

            public override Guid Guid => new Guid("{70CE22CC-F30A-4A89-AFD4-E870EAE09E4C}");

            #endregion
        }

        /// <summary>
        /// Companion to Basic, with the Composite ruled shell resources and a separate Guid.
        /// </summary>
        private sealed class Composite : AC_SubComponent
        {
            #region Properties

            public override string Name => Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_Name;

            public override string NickName => Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_NickName;

            public override string Description => Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_Description;

            public override Bitmap Icon => Resources.ImageResources.Settings_RuledShell_Composite;

            public override Guid Guid => new Guid("{232328C6-28E3-4DFD-BD5E-748E1D8756C4}");

            #endregion
        }

        #endregion
    }
}
