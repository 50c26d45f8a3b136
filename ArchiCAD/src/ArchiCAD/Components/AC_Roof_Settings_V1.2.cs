/*
 * Keeps a roof settings component marked obsolete, with the same shape as AC_Roof_Settings. It
 * reads and writes its version under the same plane-roof key, uses the same icon and resource
 * strings, and nests Basic and Composite sub-components. Every Guid, for the component and for
 * both sub-components, is its own. Read defers fully to the base reader after the version lookup,
 * and Write stores mVersion before the base writer.
 */
using System;
using System.Drawing;

using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Components
{
#pragma warning disable CS0618 // Type or member is obsolete
    [Obsolete]
    public sealed class AC_Roof_Settings_V1 : AC_StructuralSettingsComponent
    {
        #region Methods

        protected override Bitmap Icon => Resources.ImageResources.Settings_Roof_General;

        /// <summary>
        /// This Guid differs from AC_Roof_Settings's, so saved instances of each class resolve to
        /// the matching type.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{CD69188B-8D7B-4CB6-943F-0B465DA90965}");

        public override bool Read(GH_IReader reader)
        {
            // Only a NullReferenceException from the lookup is absorbed, so base.Read then runs.
            // Any other exception escapes before base.Read is reached.
            try
            {
                GH_Version version = reader.GetVersion("AC_PlaneRoofSettingsComponent");
            }
            catch (NullReferenceException) { }

            return (base.Read(reader));
        }

        public override bool Write(GH_IWriter writer)
        {
            // The key is shared with AC_Roof_Settings, and the version is written ahead of the
            // base data.
            writer.SetVersion("AC_PlaneRoofSettingsComponent", mVersion);

            return (base.Write(writer));
        }

        #endregion

        #region Sub-Components

        /// <summary>
        /// Basic roof sub-component that reuses the shared Basic resources under a Guid unique to
        /// this obsolete class.
        /// </summary>
        private sealed class Basic : AC_SubComponent
        {
            #region Properties

            public override string Name => Resources.Resources.AC_Roof_Settings_Comp_Basic_Name;

            public override string NickName => Resources.Resources.AC_Roof_Settings_Comp_Basic_NickName;

            public override string Description => Resources.Resources.AC_Roof_Settings_Comp_Basic_Description;

            public override Bitmap Icon => Resources.ImageResources.Settings_Roof_Basic;

            public override Guid Guid => new Guid("{A3700991-1206-47CD-9B3F-59C85B8A52FE}");

            #endregion
        }

        /// <summary>
        /// Composite roof sub-component, built like Basic but with the Composite resources and its
        /// own Guid.
        /// </summary>
        private sealed class Composite : AC_SubComponent
        {
            #region Properties

            public override string Name => Resources.Resources.AC_Roof_Settings_Comp_Composite_Name;

            public override string NickName => Resources.Resources.AC_Roof_Settings_Comp_Composite_NickName;

            public override string Description => Resources.Resources.AC_Roof_Settings_Comp_Composite_Description;

            public override Bitmap Icon => Resources.ImageResources.Settings_Roof_Composite;

            public override Guid Guid => new Guid("{A146660C-0E4D-432C-AD04-DB2B4372325B}");

            #endregion
        }

        #endregion
    }
#pragma warning restore CS0618 // Type or member is obsolete
}
