/*
 * Keeps a slab settings component marked obsolete, shaped exactly like AC_Slab_Settings. It reads
 * and writes its version under the same slab key and uses the same icon and resource strings. Read
 * defers to the base reader after the lookup, and Write stores mVersion before the base writer.
 * Its component Guid and the Guids of its Basic and Composite sub-components are unique to this
 * class.
 */
using System;
using System.Drawing;

using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Components
{
#pragma warning disable CS0618 // Type or member is obsolete
    [Obsolete]
    public sealed class AC_Slab_Settings_V1 : AC_StructuralSettingsComponent
    {
        #region Methods

        protected override Bitmap Icon => Resources.ImageResources.Settings_Slab_General;

        /// <summary>
        /// Differs from AC_Slab_Settings's Guid, so saved instances of each class are restored as
        /// the right type.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{40DC7D84-998F-430F-9984-184878A0A4A0}");

        public override bool Read(GH_IReader reader)
        {
            // Only a NullReferenceException from the version lookup is absorbed before base.Read
            // runs. Other exceptions escape without calling it.
            try
            {
                GH_Version version = reader.GetVersion("AC_SlabSettingsComponent");
            }
            catch (NullReferenceException) { }

            return (base.Read(reader));
        }

        public override bool Write(GH_IWriter writer)
        {
            // Same key as the current slab class, written ahead of the base data.
            writer.SetVersion("AC_SlabSettingsComponent", mVersion);

            return (base.Write(writer));
        }

        #endregion

        #region Sub-Components

        /// <summary>
        /// Basic slab sub-component reusing the shared Basic resources under its own Guid.
        /// </summary>
        private sealed class Basic : AC_SubComponent
        {
            #region Properties

            public override string Name => Resources.Resources.AC_Slab_Settings_Comp_Basic_Name;

            public override string NickName => Resources.Resources.AC_Slab_Settings_Comp_Basic_NickName;

            public override string Description => Resources.Resources.AC_Slab_Settings_Comp_Basic_Description;

            public override Bitmap Icon => Resources.ImageResources.Settings_Slab_Basic;

            public override Guid Guid => new Guid("{A0F06EFF-9127-44AF-AC47-342DE675EAD6}");

            #endregion
        }

        /// <summary>
        /// Composite slab sub-component, built like Basic, with the Composite resources and a
        /// separate Guid.
        /// </summary>
        private sealed class Composite : AC_SubComponent
        {
            #region Properties

            public override string Name => Resources.Resources.AC_Slab_Settings_Comp_Composite_Name;

            public override string NickName => Resources.Resources.AC_Slab_Settings_Comp_Composite_NickName;

            public override string Description => Resources.Resources.AC_Slab_Settings_Comp_Composite_Description;

            public override Bitmap Icon => Resources.ImageResources.Settings_Slab_Composite;

            public override Guid Guid => new Guid("{733B2AB5-C90A-4C72-9C1F-831087B2B0AD}");

            #endregion
        }

        #endregion
    }
#pragma warning restore CS0618 // Type or member is obsolete
}
