/*
 * Grasshopper component for ARCHICAD Object settings. It adds serialization versioning under
 * AC_ObjectSettingsComponent and two nested sub-components that each supply their own name, icon
 * and id. Read checks the stored version before the base reads anything, and accepts every major.
 * Write stamps mVersion and then defers to the base.
 */
using System;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper;
using System.Drawing;
using Rhino.Geometry;
using ArchiCAD.Base;

namespace ArchiCAD.Components
{
    using Resources = ArchiCAD.Resources.Resources;

    /// <summary>
    /// Defines a settings of an ARCHICAD Object.
    /// </summary>
    public partial class AC_Object_Settings : AC_StructuralSettingsComponent
    {
        /// <summary>
        /// Gets the Bitmap icon of this component.
        /// </summary>
        protected override System.Drawing.Bitmap Icon { get { return ArchiCAD.Resources.ImageResources.Settings_Object_General; } }

        /// <summary>
        /// Gets the GUID id of this component.
        /// </summary>
        public override Guid ComponentGuid
        {
            // Saved documents use this id to find this component, so it must stay constant.
            get
            { return new Guid("{0F036C5F-136C-4807-B78D-DFF5866B2661}"); }
        }

        /// <summary>
        /// Updates the component from a storage medium.
        /// </summary>
        /// <param name="reader">Serialization doc.</param>
        /// <returns>True on success, false on failure.</returns>
        public override bool Read(GH_IReader reader)
        {
            // The version is looked at before base.Read, unlike the Mesh and Morph components,
            // which read the base first.
            try
            {
                // AC_Object_Settings_V2 writes major 2 under this same key.
                switch (reader.GetVersion("AC_ObjectSettingsComponent").major)
                {
                    case 1:
                        {
                        }
                        break;
                    default:
                        // Majors other than 1 are accepted here without error, so no stored
                        // version makes this method throw.
                        break;
                }
            }
            catch (Exception e) { if (e.GetType() != typeof(NullReferenceException)) throw; }
            // Whatever the base read returns becomes the result, including after a swallowed
            // NullReferenceException.
            return base.Read(reader);
        }

        /// <summary>
        /// Writes the component to a storage medium.
        /// </summary>
        /// <param name="writer">Serialization doc.</param>
        /// <returns>True on success, false on failure.</returns>
        public override bool Write(GH_IWriter writer)
        {
            // The version goes into the writer before the base data.
            writer.SetVersion("AC_ObjectSettingsComponent", mVersion);
            return base.Write(writer);
        }

        private sealed partial class Generator : AC_SubComponent
        {
            /// <summary>
            /// The sub-component for creating new Object settings takes its name, nickname,
            /// description and icon from resources.
            /// </summary>
            public override string Description { get { return Resources.AC_Object_Settings_Comp_Create_Description; } }

            /// <summary>
            /// Fixed id that identifies this sub-component.
            /// </summary>
            public override Guid Guid
            { get { return new Guid("2C96F55B-83E4-47D8-8831-F2F8D7A5F186"); } }

            public override Bitmap Icon
            { get { return ArchiCAD.Resources.ImageResources.Settings_Object_CreateNew; } }

            public override string Name
            { get { return Resources.AC_Object_Settings_Comp_Create_Name; } }

            public override string NickName { get { return Resources.AC_Object_Settings_Comp_Create_NickName; } }

            /// <summary>
            /// The body is empty, so calling this on the sub-component does nothing.
            /// </summary>
            public override void ExpireDownStreamObjects() { }

            ~Generator() { }

            private partial class LibpartHelper
            {
                /// <summary>
                /// Read-only access to the helper's mSettings field.
                /// </summary>
                public ArchiCAD.Base.AC_Object_Settings Settings { get { return mSettings; } }
            }
        }

        /// <summary>
        /// The sub-component for using existing Object settings keeps AC_SubComponent_GDL's
        /// behaviour and only supplies its identity and labels.
        /// </summary>
        private sealed class Gdl : AC_SubComponent_GDL
        {
            public override string Description { get { return Resources.AC_Object_Settings_Comp_Use_Description; } }

            /// <summary>
            /// Fixed id, different from the Generator id.
            /// </summary>
            public override Guid Guid { get { return new Guid("FAE41D17-CCF7-4E4F-9906-7A5054E9A2BB"); } }

            public override Bitmap Icon { get { return ArchiCAD.Resources.ImageResources.Settings_Object_UseExisting; } }

            public override string Name { get { return Resources.AC_Object_Settings_Comp_Use_Name; } }

            public override string NickName { get { return Resources.AC_Object_Settings_Comp_Use_NickName; } }
        }
    }
}
