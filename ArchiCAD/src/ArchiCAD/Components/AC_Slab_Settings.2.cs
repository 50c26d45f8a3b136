/*
 * Registers a slab settings component based on AC_StructuralSettingsComponent that adds only its
 * Guid, icon and version persistence. Write saves mVersion under the slab key before the base
 * writer runs. Read looks that key up and then lets the base reader do all restoring. Private
 * nested Basic and Composite sub-components each carry their own resource-based labels, icons and
 * Guids.
 */
using System;
using System.Drawing;

using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Components
{
    public sealed class AC_Slab_Settings : AC_StructuralSettingsComponent
    {
        #region Methods

        protected override Bitmap Icon => Resources.ImageResources.Settings_Slab_General;

        /// <summary>
        /// Grasshopper uses this fixed identity to match saved slab settings to this class, so it
        /// must stay as it is.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{949BBA86-A388-41E0-8AEC-07C74AF10CA8}");

        public override bool Read(GH_IReader reader)
        {
            // If the version lookup throws a NullReferenceException, it is caught so base.Read
            // still runs. Other exceptions skip base.Read and propagate.
            try
            {
                GH_Version version = reader.GetVersion("AC_SlabSettingsComponent");
            }
            catch (NullReferenceException) { }

            return (base.Read(reader));
        }

        public override bool Write(GH_IWriter writer)
        {
            // The key must match the one Read queries, and it is stored before the base data.
            writer.SetVersion("AC_SlabSettingsComponent", mVersion);

            return (base.Write(writer));
        }

        #endregion

        #region Sub-Components

        /// <summary>
        /// Slab sub-component supplied by the Basic resources, with a Guid that distinguishes it
        /// from Composite.
        /// </summary>
        private sealed class Basic : AC_SubComponent
        {
            #region Properties

            public override string Name => Resources.Resources.AC_Slab_Settings_Comp_Basic_Name;

            public override string NickName => Resources.Resources.AC_Slab_Settings_Comp_Basic_NickName;

            public override string Description => Resources.Resources.AC_Slab_Settings_Comp_Basic_Description;

            public override Bitmap Icon => Resources.ImageResources.Settings_Slab_Basic;

            public override Guid Guid => new Guid("{93688184-3435-4192-8CB3-944FEB41AE5D}");

            #endregion
        }

        /// <summary>
        /// Counterpart to Basic, using the Composite slab resources and its own Guid.
        /// </summary>
        private sealed class Composite : AC_SubComponent
        {
            #region Properties

            public override string Name => Resources.Resources.AC_Slab_Settings_Comp_Composite_Name;

            public override string NickName => Resources.Resources.AC_Slab_Settings_Comp_Composite_NickName;

            public override string Description => Resources.Resources.AC_Slab_Settings_Comp_Composite_Description;

            public override Bitmap Icon => Resources.ImageResources.Settings_Slab_Composite;

            public override Guid Guid => new Guid("{3737A325-03F1-4653-9641-D10679D7B67D}");

            #endregion
        }

        #endregion
    }
}
