/*
 * Defines a Grasshopper component that splits one hotlink element into a location string, a point
 * and its settings. The input is registered after the base class inputs, and the outputs are
 * registered in the order that SolveInstanceInternal fills by index. For persistence, Write adds a
 * named version chunk before the base data. Read looks that chunk up and then delegates to the
 * base class whether or not it exists.
 */
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using System;

namespace ArchiCAD.Components {

    /// <summary>
    /// Hotlink variant of the element deconstruct component. It adds one input, three outputs and
    /// its own version chunk to what AC_Deconstruct_Elem provides.
    /// </summary>
    public sealed class AC_Deconstruct_Hotlink : AC_Deconstruct_Elem {

        #region GH_Object

        protected override System.Drawing.Bitmap Icon => ImageResources.Hotlink_deco;

        /// <summary>
        /// Fixed identity used by Grasshopper to match saved definitions to this component;
        /// altering it breaks loading of existing files.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{C73A6619-7C44-4D9C-A090-F905B2AAC306}");

        /// <summary>
        /// Places the component in the secondary section of its ribbon panel rather than the
        /// primary one.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.secondary;
        #endregion GH_Object

        #region Fields

        /// <summary>
        /// Written by Write under the "HotlinkDeconstructComponent" key. Read does not check it, so
        /// changing it has no effect on loading.
        /// </summary>
        private readonly GH_Version mVersion = new GH_Version(1, 0, 0);

        #endregion Fields

        #region Constructors

        public AC_Deconstruct_Hotlink() :
            base(
                Resources.Resources.AC_Decons_Hotlink_Comp_Name,
                Resources.Resources.AC_Decons_Hotlink_Comp_NickName,
                Resources.Resources.AC_Decons_Hotlink_Comp_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Deconstruct
            ) {
        }

        #endregion Constructors

        #region Methods

        protected override void RegisterInputParams(GH_InputParamManager pManager) {
            // The base inputs come first and the hotlink parameter is added after them.
            base.RegisterInputParams(pManager);

            pManager.AddParameter(new PersistentParams.AC_Hotlink() {

                Name = Resources.Resources.AC_Decons_Hotlink_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Decons_Hotlink_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Decons_Hotlink_Comp_IParam1_Description,
                Access = GH_ParamAccess.item

            });
        }

        /// <summary>
        /// The output order is string, point, settings, and SolveInstanceInternal uses indices 0, 1
        /// and 2 in that order.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
            pManager.AddParameter(new Param_String() {

                Name = Resources.Resources.AC_Decons_Hotlink_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Decons_Hotlink_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Hotlink_Comp_OParam1_Description,
                Access = GH_ParamAccess.item

            });

            pManager.AddParameter(new Param_Point() {

                Name = Resources.Resources.AC_Decons_Hotlink_Comp_OParam2_Name,
                NickName = Resources.Resources.AC_Decons_Hotlink_Comp_OParam2_NickName,
                Description = Resources.Resources.AC_Decons_Hotlink_Comp_OParam2_Description,
                Access = GH_ParamAccess.item

            });

            pManager.AddParameter(new Hotlink() {

                Name = Resources.Resources.AC_Decons_Hotlink_Comp_OParam3_Name,
                NickName = Resources.Resources.AC_Decons_Hotlink_Comp_OParam3_NickName,
                Description = Resources.Resources.AC_Decons_Hotlink_Comp_OParam3_Description,
                Access = GH_ParamAccess.item

            });
        }

        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess) {
            Types.AC_Hotlink hotlink = null;
            // A missing hotlink, or one not marked as deconstructed, ends the solve with every
            // output left unset.
            if (!dataAccess.GetData(0, ref hotlink) || !hotlink.IsDeconstructed)
                return;

            // Location goes to the string output, Point to the point output and Settings to the
            // hotlink parameter.
            dataAccess.SetData(0, hotlink.Value.Location);
            dataAccess.SetData(1, hotlink.Value.Point);
            dataAccess.SetData(2, hotlink.Value.Settings);
        }

        public override bool Read(GH_IReader reader) {
            try {
                // A missing "HotlinkDeconstructComponent" chunk throws, and the catch still reads
                // the base data.
                reader.GetVersion("HotlinkDeconstructComponent");
            }
            catch (NullReferenceException) {
                return base.Read(reader); // <== Needed for upwards compatibility
            }
            // The version read above is discarded, so both branches read the base data in the same
            // way.
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer) {
            // Writes the version chunk ahead of the base data so Read can look it up by the same
            // key.
            writer.SetVersion("HotlinkDeconstructComponent", mVersion);
            return base.Write(writer);
        }

        #endregion Methods
    }
}
