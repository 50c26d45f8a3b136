/*
 * Keeps a ruled shell settings component marked obsolete, built the same way as
 * AC_Shell_Ruled_Settings. It shares that class's ruled-shell version key, its icon and its
 * resource strings. Read performs the version lookup and then defers to the base reader, and Write
 * stores mVersion before the base writer. Its component Guid and the Guids of its nested Basic and
 * Composite sub-components all differ from those of the current class.
 */
using System;
using System.Drawing;

using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Components
{
#pragma warning disable CS0618 // Type or member is obsolete
    [Obsolete]
    public sealed class AC_Shell_Ruled_Settings_V1 : AC_StructuralSettingsComponent
    {
        #region Methods

        protected override Bitmap Icon => Resources.ImageResources.Settings_RuledShell_General;

        /// <summary>
        /// Distinct from AC_Shell_Ruled_Settings's Guid, so saved instances of each class map back
        /// to the matching type.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{C3C485A2-D527-489F-9D3F-81774761F8E8}");

        public override bool Read(GH_IReader reader)
        {
            // A NullReferenceException from the lookup is ignored and base.Read then runs. Any
            // other exception propagates before base.Read.
            try
            {
                GH_Version version = reader.GetVersion("AC_RuledShellSettingsComponent");
            }
            catch (NullReferenceException) { }

            return (base.Read(reader));
        }

        public override bool Write(GH_IWriter writer)
        {
            // Key shared with the current ruled shell class, written ahead of the base data.
            writer.SetVersion("AC_RuledShellSettingsComponent", mVersion);

            return (base.Write(writer));
        }

        #endregion

        #region Sub-Components

        /// <summary>
        /// Basic sub-component using the shared Basic ruled shell resources with its own Guid.
        /// </summary>
        private sealed class Basic : AC_SubComponent
        {
            #region Properties

            public override string Name => Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_Name;

            public override string NickName => Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_NickName;

            public override string Description => Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_Description;

            public override Bitmap Icon => Resources.ImageResources.Settings_RuledShell_Basic;

            public override Guid Guid => new Guid("{C30E5384-7114-46F9-A8B7-3323D348A82C}");

            #endregion
        }

        /// <summary>
        /// Composite sub-component, like Basic, drawing on the Composite resources under a separate
        /// Guid.
        /// </summary>
        private sealed class Composite : AC_SubComponent
        {
            #region Properties

            public override string Name => Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_Name;

            public override string NickName => Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_NickName;

            public override string Description => Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_Description;

            public override Bitmap Icon => Resources.ImageResources.Settings_RuledShell_Composite;

            public override Guid Guid => new Guid("{C91E9DC8-C7D1-4416-868F-CF1B6E4E3D35}");

            #endregion
        }

        #endregion
    }
#pragma warning restore CS0618 // Type or member is obsolete
}
