/*
 * Keeps a revolved shell settings component marked obsolete, mirroring AC_Shell_Revolved_Settings.
 * It uses the same revolved-shell version key, the same icon and the same resource strings. Read
 * looks up the version before deferring to the base reader, and Write saves mVersion before the
 * base writer runs. Its component Guid and the Guids of its Basic and Composite sub-components are
 * its own, so it is never confused with the current class.
 */
using System;
using System.Drawing;

using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Components
{
#pragma warning disable CS0618 // Type or member is obsolete
    [Obsolete]
    public sealed class AC_Shell_Revolved_Settings_V1 : AC_StructuralSettingsComponent
    {
        #region Methods

        protected override Bitmap Icon => Resources.ImageResources.Settings_RevolvedShell_General;

        /// <summary>
        /// Differs from AC_Shell_Revolved_Settings's Guid, so saved instances of each class restore
        /// as the right type.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{91155F3E-241E-41C7-B2D6-4D20BDB3FAC1}");

        public override bool Read(GH_IReader reader)
        {
            // Only a NullReferenceException from the version lookup is swallowed before base.Read
            // runs. Other exceptions escape and base.Read is not called.
            try
            {
                GH_Version version = reader.GetVersion("AC_RevShellSettingsComponent");
            }
            catch (NullReferenceException) { }

            return (base.Read(reader));
        }

        public override bool Write(GH_IWriter writer)
        {
            // Same key as the current revolved shell class, written before the base data.
            writer.SetVersion("AC_RevShellSettingsComponent", mVersion);

            return (base.Write(writer));
        }

        #endregion

        #region Sub-Components

        /// <summary>
        /// Basic sub-component reusing the shared Basic revolved shell resources under a Guid
        /// unique to this class.
        /// </summary>
        private sealed class Basic : AC_SubComponent
        {
            #region Properties

            public override string Name => Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_Name;

            public override string NickName => Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_NickName;

            public override string Description => Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_Description;

            public override Bitmap Icon => Resources.ImageResources.Settings_RevolvedShell_Basic;

            public override Guid Guid => new Guid("{5A7BE49E-08CE-42F3-BC6F-200C542BA0D4}");

            #endregion
        }

        /// <summary>
        /// Composite sub-component built like Basic, with the Composite resources and its own Guid.
        /// </summary>
        private sealed class Composite : AC_SubComponent
        {
            #region Properties

            public override string Name => Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_Name;

            public override string NickName => Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_NickName;

            public override string Description => Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_Description;

            public override Bitmap Icon => Resources.ImageResources.Settings_RevolvedShell_Composite;

            public override Guid Guid => new Guid("{AC1A52F8-B95A-43A7-86EC-4F1CA6181219}");

            #endregion
        }

        #endregion
    }
#pragma warning restore CS0618 // Type or member is obsolete
}
