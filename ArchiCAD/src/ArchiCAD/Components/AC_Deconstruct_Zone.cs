/*
 * Grasshopper component that deconstructs one zone item into its boundary curve, stamp position, a
 * list of preview Breps and its settings, on top of what the AC_Deconstruct_Brep base class
 * handles. Input registration and the surface type list call the base first and then add the zone
 * entries, while output registration does not call the base. SolveInstanceInternal runs the base
 * solve and then fills outputs 0 to 3 by index, but only when a zone arrives that reports
 * IsDeconstructed. Write stores a version under a fixed key, and Read looks it up without using
 * the value.
 */
using System;
using System.Drawing;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using ArchiCAD.Base;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using ArchiCAD.Types;

namespace ArchiCAD.Components {
    #region AC_Deconstruct_Zone

    /// <summary>
    /// Represents the ArchiCAD Deconstruct Zone elements for Grasshopper.
    /// </summary>
    public sealed class AC_Deconstruct_Zone : AC_Deconstruct_Brep {

        /// <summary>
        /// Version stored by Write under AC_ZoneDeconstructComponent. Read fetches the key but
        /// never compares the value.
        /// </summary>
        private readonly GH_Version mVersion;

        /// <summary>
        /// Initializes a new instance of the <see cref="AC_Deconstruct_Zone"/> class.
        /// </summary>
        public AC_Deconstruct_Zone()
            : base(Resources.Resources.AC_Deconstruct_Zone_Comp_Name,
                    Resources.Resources.AC_Deconstruct_Zone_Comp_NickName,
                    Resources.Resources.AC_Deconstruct_Zone_Comp_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Deconstruct) {
            mVersion = new GH_Version(3, 0, 0);
        }

        /// <inheritdoc/>
        protected override Bitmap Icon {
            get {
                return ImageResources.Zone_deco;
            }
        }

        /// <inheritdoc/>
        public override Guid ComponentGuid {
            get {
                // Grasshopper identifies the component in saved documents by this GUID, so it has
                // to stay constant.
                return new Guid("{A98E43C3-86F3-4856-AA0F-C16F0AB63E31}");
            }
        }

        /// <inheritdoc/>
        public override string MenuName {
            get {
                return Resources.Resources.AC_Deconstruct_Zone_Comp_Menu_Name;
            }
        }

        /// <inheritdoc/>
        public override string SelectorName {
            get {
                return Resources.Resources.AC_Deconstruct_Zone_Comp_Selector_Name;
            }
        }

        /// <inheritdoc/>
        public override Bitmap SelectorImage {
            get {
                return ImageResources.AC_Deconstruct_Zone_Comp_Selector_Image;
            }
        }

        /// <inheritdoc/>
        protected override string HtmlHelp_Source() {
            // Builds the remark block separately, in gray and green palette colors, and appends it
            // after the base help text.
            GH_HtmlFormatter html = new GH_HtmlFormatter(this);
            html.AddRemark(Resources.Resources.AC_Slab_Comp_Html_Remark, GH_HtmlFormatterPalette.Gray, GH_HtmlFormatterPalette.Green);
            return base.HtmlHelp_Source() + html.HtmlFormat();
        }

        /// <inheritdoc/>
        protected override void RegisterInputParams(GH_InputParamManager pManager) {
            // Base inputs are registered first. The zone input is then added with item access,
            // matching the single GetData call in SolveInstanceInternal.
            base.RegisterInputParams(pManager);
            pManager.AddParameter(new PersistentParams.AC_Zone() {
                Name = Resources.Resources.AC_Zone_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Zone_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Zone_Comp_OParam1_Description,
                Access = GH_ParamAccess.item
            });
        }

        /// <inheritdoc/>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager) {

            // The base is not called here. Registration order fixes the indices
            // SolveInstanceInternal writes: curve 0, stamp point 1, Brep list 2, settings 3.
            pManager.AddParameter(new PersistentParams.AC_Curve() {
                Name = Resources.Resources.AC_Zone_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Zone_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Zone_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            });

            pManager.AddParameter(new Param_Point() {
                Name = Resources.Resources.AC_Zone_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Zone_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Zone_Comp_IParam2_Description,
                Access = GH_ParamAccess.item
            });

            // List access, matching the SetDataList call that fills this output with the result of
            // GenerateBrepPreview.
            pManager.AddParameter(new Param_Brep() {
                Name = Resources.Resources.AC_Decons_Zone_Comp_OParam3_Name,
                NickName = Resources.Resources.AC_Decons_Zone_Comp_OParam3_NickName,
                Description = Resources.Resources.AC_Decons_Zone_Comp_OParam3_Description,
                Access = GH_ParamAccess.list
            });

            // Index 3 receives the zone's Settings value.
            pManager.AddParameter(new Zone() {
                Name = Resources.Resources.AC_Zone_Comp_IParam3_Name,
                NickName = Resources.Resources.AC_Zone_Comp_IParam3_NickName,
                Description = Resources.Resources.AC_Zone_Comp_IParam3_Description,
                Optional = true
            });
        }

        /// <inheritdoc/>
        protected override void RegisterSurfaceTypes() {
            // Base surface types are registered first, then the 19 zone types in numeric order.
            base.RegisterSurfaceTypes();
            RegisterSurfaceType(Resources.Resources.SurfaceType_Zone_1);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Zone_2);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Zone_3);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Zone_4);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Zone_5);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Zone_6);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Zone_7);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Zone_8);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Zone_9);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Zone_10);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Zone_11);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Zone_12);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Zone_13);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Zone_14);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Zone_15);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Zone_16);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Zone_17);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Zone_18);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Zone_19);
        }

        /// <inheritdoc/>
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess) {
            // The base solve runs before the zone check, so it runs even when no zone is supplied
            // or the zone is not deconstructed.
            base.SolveInstanceInternal(dataAccess);
            Types.AC_Zone ghZone = null;
            // A missing zone and one whose IsDeconstructed is false both end the solve here with
            // the four zone outputs unset. The short-circuit keeps IsDeconstructed from being read
            // after a failed GetData.
            if (!dataAccess.GetData(0, ref ghZone) || !ghZone.IsDeconstructed) {
                return;
            }
            dataAccess.SetData(0, ghZone.Value.Curve);
            dataAccess.SetData(1, ghZone.Value.StampPosition);
            // GenerateBrepPreview runs on every successful solve, and its whole result goes to the
            // list output.
            dataAccess.SetDataList(2, ghZone.Value.GenerateBrepPreview());
            dataAccess.SetData(3, ghZone.Value.Settings);
        }

        /// <inheritdoc/>
        public override bool Read(GH_IReader reader) {

            // Files written without this version key make GetVersion throw. Loading then continues
            // with the base data.
            try {
                // The value is discarded. Only a missing key changes the path, and both paths
                // finish in base.Read.
                _ = reader.GetVersion("AC_ZoneDeconstructComponent");
            } catch (NullReferenceException) {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        /// <inheritdoc/>
        public override bool Write(GH_IWriter writer) {
            // The key string must match the one Read looks up.
            writer.SetVersion("AC_ZoneDeconstructComponent", mVersion);

            return base.Write(writer);
        }
    }
        #endregion
} 
