/*
 * Registers a roof settings component that builds on AC_StructuralSettingsComponent and adds only
 * identity, an icon and version persistence. Write stores mVersion under the plane-roof key before
 * the base writer runs. Read looks that key up and then hands every restore step to the base
 * reader. Two private nested sub-components, Basic and Composite, each supply their own
 * resource-based name, nickname, description, icon and Guid.
 */
using System;
using System.Drawing;

using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Components
{
    public sealed class AC_Roof_Settings : AC_StructuralSettingsComponent
    {
        #region Methods

        protected override Bitmap Icon => Resources.ImageResources.Settings_Roof_General;

        /// <summary>
        /// Grasshopper uses this fixed identity to match saved instances to this class, so it must
        /// not change.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{E53B8EED-03CA-4D2D-89C7-7999AED8D159}");

        public override bool Read(GH_IReader reader)
        {
            // A NullReferenceException from the version lookup is absorbed so base.Read still runs
            // afterwards. Other exceptions propagate and skip base.Read.
            try
            {
                GH_Version version = reader.GetVersion("AC_PlaneRoofSettingsComponent");
            }
            catch (NullReferenceException) { }

            return (base.Read(reader));
        }

        public override bool Write(GH_IWriter writer)
        {
            // The key must match the one Read queries, and it is written before the base data.
            writer.SetVersion("AC_PlaneRoofSettingsComponent", mVersion);

            return (base.Write(writer));
        }

        #endregion

        #region Sub-Components

        /// <summary>
        /// This roof sub-component takes its strings and icon from the Basic roof resources. Its
        /// Guid differs from Composite's, which keeps the two apart.
        /// </summary>
        private sealed class Basic : AC_SubComponent
        {
            #region Properties

            public override string Name => Resources.Resources.AC_Roof_Settings_Comp_Basic_Name;

            public override string NickName => Resources.Resources.AC_Roof_Settings_Comp_Basic_NickName;

            public override string Description => Resources.Resources.AC_Roof_Settings_Comp_Basic_Description;

            public override Bitmap Icon => Resources.ImageResources.Settings_Roof_Basic;

            public override Guid Guid => new Guid("{B8FB7A41-1FCD-4D7A-ABD3-A5BCA33A3A1A}");

            #endregion
        }

        /// <summary>
        /// Counterpart to Basic, using the Composite roof resources and its own Guid.
        /// </summary>
        private sealed class Composite : AC_SubComponent
        {
            #region Properties

            public override string Name => Resources.Resources.AC_Roof_Settings_Comp_Composite_Name;

            public override string NickName => Resources.Resources.AC_Roof_Settings_Comp_Composite_NickName;

            public override string Description => Resources.Resources.AC_Roof_Settings_Comp_Composite_Description;

            public override Bitmap Icon => Resources.ImageResources.Settings_Roof_Composite;

            public override Guid Guid => new Guid("{E79EDB51-2F5E-485C-8B76-709AEA3EA8B2}");

            #endregion
        }

        #endregion
    }
}
