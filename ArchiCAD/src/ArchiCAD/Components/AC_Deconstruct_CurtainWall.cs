/*
 * Splits a curtain wall element into its reference line, contour, domain, external side point,
 * preview breps and settings, and sends them to six outputs. Grasshopper calls the base
 * SolveInstance, which runs SolveInstanceInternal here inside a catch that turns any exception
 * into an error runtime message. The base class registers no inputs or outputs, so the indexes
 * used in SolveInstanceInternal are set only by the order of the AddParameter calls in this class.
 * Saving writes this class's version key and then the base key; reading probes this key and always
 * goes on to the base read.
 */
using System;
using System.Drawing;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;
using ArchiCAD.PersistentParams;
using ArchiCAD.PersistentParameters.Settings;
using Parameters = ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Types;
using ArchiCAD.Base;
using Rhino.Geometry;
using Grasshopper.Kernel.Parameters;
using ArchiCAD.Resources;

namespace ArchiCAD.Components
{
    using Resources = ArchiCAD.Resources.Resources;

    /// <summary>
    /// AC_Component which allows you to decompose a <see cref="AC_CurtainWall"/> into a <see cref="Rhino.Geometry.Point3d"/>.
    /// </summary>
    public sealed class AC_Deconstruct_CurtainWall : AC_Deconstruct_Elem
    {
        // The GH_Version.
        private readonly GH_Version mVersion;

        /// <summary>
        /// Passes the resource strings for name, nickname, description, category and subcategory to
        /// the base; the base sets its own version separately.
        /// </summary>
        public AC_Deconstruct_CurtainWall()
          : base(Resources.AC_Decons_CurtainWall_Comp_Name,
                 Resources.AC_Decons_CurtainWall_Comp_NickName,
                 Resources.AC_Decons_CurtainWall_Comp_Description,
                 Resources.AC_ARCHICAD,
                 Resources.AC_Deconstruct)
        {
            // Stored under this class's key by Write; Read probes the key but never compares the
            // stored version with this one.
            mVersion = new GH_Version(3, 0, 0);
        }

        #region IGH_Component implementation

        /// <summary>
        /// This procedure registers all input parameters of this component.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // AC_Deconstruct_Elem registers nothing here, so the curtain wall param below lands at
            // input index 0, the index SolveInstanceInternal reads.
            base.RegisterInputParams(pManager);

            pManager.AddParameter(new PersistentParams.AC_CurtainWall
            {
                Name = Resources.AC_CurtainWall_Segment_Comp_OParam1_Name,
                NickName = Resources.AC_CurtainWall_Segment_Comp_OParam1_NickName,
                Description = Resources.AC_Decons_CurtainWall_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            });
        }

        /// <summary>
        /// This procedure registers all output parameters of this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Output order fixes the indexes in SolveInstanceInternal: 0 reference line, 1
            // contour, 2 domain, 3 external side, 4 preview breps, 5 settings. Reordering these
            // calls means renumbering there.
            pManager.AddParameter(new Param_Curve
            {
                Name = Resources.AC_Decons_CurtainWall_Polyline_Comp_OParam1_Name,
                NickName = Resources.AC_Decons_CurtainWall_Polyline_Comp_OParam1_NickName,
                Description = Resources.AC_Decons_CurtainWall_Polyline_Comp_OParam1_Description,
                Access = GH_ParamAccess.list
            });

            // List access, because Contour is written with SetDataList at index 1.
            pManager.AddParameter(new Param_Curve
            {
                Name = Resources.AC_CurtainWall_Boundary_Comp_IParam1_Name,
                NickName = Resources.AC_CurtainWall_Boundary_Comp_IParam1_NickName,
                Description = Resources.AC_CurtainWall_Boundary_Comp_IParam1_Description,
                Access = GH_ParamAccess.list
            });

            // Item access, because Domain is a single value written with SetData at index 2.
            pManager.AddParameter(new Param_Interval
            {
                Name = Resources.AC_CurtainWall_Polyline_Comp_IParam2_Name,
                NickName = Resources.AC_CurtainWall_Polyline_Comp_IParam2_NickName,
                Description = Resources.AC_Decons_CurtainWall_Polyline_Comp_OParam2_Description,
                Access = GH_ParamAccess.item
            });

            pManager.AddParameter(new Param_Point
            {
                Name = Resources.AC_CurtainWall_Polyline_Comp_IParam3_Name,
                NickName = Resources.AC_CurtainWall_Polyline_Comp_IParam3_NickName,
                Description = Resources.AC_CurtainWall_Polyline_Comp_IParam3_Description,
                Access = GH_ParamAccess.item
            });

            // Receives the list from GenerateBrepPreview at index 4; the base reports
            // IsPreviewCapable as false, so the component draws no preview of its own.
            pManager.AddParameter(new Param_Brep
            {
                Name = Resources.AC_Decons_CW_Comp_OParam5_Name,
                NickName = Resources.AC_Decons_CW_Comp_OParam5_NickName,
                Description = Resources.AC_Decons_CW_Comp_OParam5_Description,
                Access = GH_ParamAccess.list
            });

            pManager.AddParameter(new PersistentParameters.Settings.CurtainWall
            {
                Name = Resources.AC_CurtainWall_Polyline_Comp_IParam4_Name,
                NickName = Resources.AC_CurtainWall_Polyline_Comp_IParam4_NickName,
                Description = Resources.AC_CurtainWall_Polyline_Comp_IParam4_Description
            });
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            Types.AC_CurtainWall ghCW = null;
            // Leaves every output empty when input 0 has no item or the curtain wall is not
            // deconstructed. Because || short-circuits, IsDeconstructed is read only after GetData
            // has succeeded.
            if (!dataAccess.GetData(0, ref ghCW) || !ghCW.IsDeconstructed)
            {
                return;
            }

            var cw = ghCW.Value;
            // Each value comes from the wrapped element and goes to the output index it was
            // registered at.
            dataAccess.SetDataList(0, cw.ReferenceLine);
            dataAccess.SetDataList(1, cw.Contour);
            dataAccess.SetData(2, cw.Domain);
            dataAccess.SetData(3, cw.ExternalSide);
            dataAccess.SetDataList(4, cw.GenerateBrepPreview());
            dataAccess.SetData(5, cw.Settings);
        }
        #endregion

        /// <summary>
        /// Probes the version key and discards the result. Both the catch path and the normal path
        /// end in base.Read, which probes the base key the same way.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                reader.GetVersion("AC_CurtainWallSegmentDeconstructComponent");
            }
            catch(NullReferenceException)
            {
                // A missing version key is tolerated, and the definition is still read.
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // Must match the key Read probes. base.Write adds the base key after this one.
            writer.SetVersion("AC_CurtainWallSegmentDeconstructComponent", mVersion);

            return base.Write(writer);
        }

        protected override Bitmap Icon
        {
            get
            {
                return ImageResources.CW_deco;
            }
        }

        public override Guid ComponentGuid
        {
            get
            {
                // A fixed GUID that replaces the base's Guid.Empty. Grasshopper uses it to match
                // saved instances to this component type, so it must not change.
                return new System.Guid("{980D6167-74E3-49FA-B3B0-8578A5F1C4C1}");
            }
        }
    }
}
