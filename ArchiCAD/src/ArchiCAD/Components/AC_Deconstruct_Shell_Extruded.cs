/*
 * Defines a Grasshopper component that deconstructs an extruded shell into its profile curve,
 * extrusion vector, a Brep preview and its settings. It extends AC_Deconstruct_Brep: input
 * registration, surface types and solving each call the base class first. The input parameter
 * accepts a general shell, so SolveInstanceInternal checks the shell type before casting to the
 * extruded form. Outputs are then filled by index in registration order. Write and Read wrap the
 * base data with a version chunk that Read fetches without evaluating.
 */
using ArchiCAD.Base;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using System;

namespace ArchiCAD.Components {
    /// <summary>
    /// Extruded-shell variant of the Brep deconstruct component; it adds a shell input, four
    /// outputs and nineteen surface types on top of the base.
    /// </summary>
    public sealed class AC_Deconstruct_Shell_Extruded : AC_Deconstruct_Brep {

        #region Fields

        /// <summary>
        /// Written as 2.0.0 under "AC_ExtrudedShell_DeconstructComponent". Read never compares
        /// against it.
        /// </summary>
        private readonly GH_Version mVersion;

        #endregion Fields

        #region GH_Object

        protected override System.Drawing.Bitmap Icon => ImageResources.ExShell_deco_blue;

        /// <summary>
        /// Grasshopper identifies this component in saved files by this GUID, so it has to stay
        /// fixed.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{981BCC43-4F92-45EB-B8B2-5E87221CF010}"); } }

        public override string MenuName => Resources.Resources.AC_Deconstruct_Shell_Comp_Menu_Name;

        public override string SelectorName => Resources.Resources.AC_Deconstruct_Shell_Comp_Selector_Name;

        public override System.Drawing.Bitmap SelectorImage => ImageResources.AC_Deconstruct_Shell_Comp_Selector_Image;

        #endregion GH_Object

        #region Constructors

        public AC_Deconstruct_Shell_Extruded() :
            base(
                Resources.Resources.AC_Deconstruct_Ext_Shell_Comp_Name,
                Resources.Resources.AC_Deconstruct_Ext_Shell_Comp_NickName,
                Resources.Resources.AC_Deconstruct_Ext_Shell_Comp_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Deconstruct
            ) {

            mVersion = new GH_Version(2, 0, 0);
        }

        #endregion Constructors

        #region Methods

        protected override void RegisterInputParams(GH_InputParamManager pManager) {
            // The general shell input follows whatever inputs the base class registers.
            base.RegisterInputParams(pManager);

            pManager.AddParameter(new PersistentParams.AC_Shell() {

                Name = Resources.Resources.AC_Shell_Ext_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Shell_Ext_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Shell_Ext_Comp_OParam1_Description,
                Access = GH_ParamAccess.item

            });
        }

        /// <summary>
        /// Output order is curve (0), vector (1), Brep preview list (2) and settings (3).
        /// SolveInstanceInternal writes those indices directly, so adding or moving an output means
        /// renumbering there.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager) {

            pManager.AddParameter(new Param_Curve() {

                Name = Resources.Resources.AC_Shell_Ext_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Shell_Ext_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Shell_Ext_Comp_IParam1_Description,
                Access = GH_ParamAccess.item

            });

            pManager.AddParameter(new Param_Vector() {

                Name = Resources.Resources.AC_Shell_Ext_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Shell_Ext_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Decons_Shell_Ext_Comp_OParam2_Description,
                Access = GH_ParamAccess.item

            });

            // List access, because the preview generator returns a collection of Breps for one
            // shell.
            pManager.AddParameter(new Param_Brep() {

                Name = Resources.Resources.AC_Decons_Shell_Ext_Comp_OParam3_Name,
                NickName = Resources.Resources.AC_Decons_Shell_Ext_Comp_OParam3_NickName,
                Description = Resources.Resources.AC_Decons_Shell_Ext_Comp_OParam3_Description,
                Access = GH_ParamAccess.list

            });

            pManager.AddParameter(new Shell_Extruded() {

                Name = Resources.Resources.AC_Shell_Ext_Comp_IParam3_Name,
                NickName = Resources.Resources.AC_Shell_Ext_Comp_IParam3_NickName,
                Description = Resources.Resources.AC_Shell_Ext_Comp_IParam3_Description,
                Access = GH_ParamAccess.item

            });
        }

        protected override void RegisterSurfaceTypes() {
            // The base surface types come first, then nineteen shell types in numbered order.
            base.RegisterSurfaceTypes();

            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_1);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_2);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_3);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_4);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_5);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_6);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_7);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_8);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_9);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_10);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_11);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_12);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_13);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_14);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_15);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_16);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_17);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_18);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Shell_19);
        }

        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess) {
            // The base solve runs first, before the shell input is read or its type is checked.
            base.SolveInstanceInternal(dataAccess);

            Types.AC_Shell shell = null;
            // A missing shell, or one not marked as deconstructed, returns quietly with no outputs
            // set.
            if (!dataAccess.GetData(0, ref shell) || !shell.IsDeconstructed)
                return;

            // The input accepts any shell, so any shell type other than Extruded is rejected with
            // an error before the downcast; without this check the cast below would be applied to
            // a value of a different shell kind.
            if (shell.Value.ShellType != AC_Shell_Type.Extruded)
                throw new Exception(Resources.Resources.AC_Decons_Shell_Comp_Wrongtype_Error);

            // The cast is reached only after the type check, so it gives access to Curve and
            // ExtrusionVector, which the general shell value does not expose here.
            var value = (Base.AC_Shell_Extruded)shell.Value;

            dataAccess.SetData(0, value.Curve);
            dataAccess.SetData(1, value.ExtrusionVector);
            // Preview Breps are regenerated from the shell value on every solve and written as a
            // list.
            dataAccess.SetDataList(2, value.GenerateBrepPreview());
            dataAccess.SetData(3, value.Settings);
        }

        public override bool Read(GH_IReader reader) {
            try {
                // A missing version chunk surfaces as a NullReferenceException; the catch still
                // reads the base data.
                reader.GetVersion("AC_ExtrudedShell_DeconstructComponent");
            }
            catch (NullReferenceException) {
                return base.Read(reader); // <== Needed for upwards compatibility
            }
            // Whether or not the version chunk was present, the base data is read the same way
            // because the version value is discarded.
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer) {
            // The version chunk precedes the base data and uses the key that Read looks up.
            writer.SetVersion("AC_ExtrudedShell_DeconstructComponent", mVersion);
            return base.Write(writer);
        }

        #endregion Methods
    }
}
