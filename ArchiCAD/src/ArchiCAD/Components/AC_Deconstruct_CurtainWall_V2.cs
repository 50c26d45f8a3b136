/*
 * Exposes a hidden, obsolete Grasshopper component that splits one curtain wall element into its
 * reference line, contour, domain, external-side point, a list of preview Breps and its settings.
 * Unlike the 1.0.0 component it adds the Brep list, so the settings output moves from index 4 to
 * index 5. Both use the same serialisation key, told apart only by the version number this
 * constructor sets to 2.0.0. SolveInstanceInternal reads input 0 and writes outputs by the
 * position RegisterOutputParams gives each one, and nothing is written unless the element is
 * deconstructed. Read checks only that the version entry can be fetched, then defers to the base.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;


using ArchiCAD.Resources;
using ArchiCAD.Types;
using ArchiCAD.PersistentParams;
using ArchiCAD.PersistentParameters;
using ArchiCAD.PersistentParameters.Settings;

namespace ArchiCAD.Components
{
    #region Archicad V15


    /// <summary>
    /// Obsolete and hidden, so existing documents still load it while it is not offered in the
    /// toolbar.
    /// </summary>
    [Obsolete]
    public sealed class AC_Deconstruct_CurtainWall_V2 : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Written by Write as 2.0.0 under the shared key; Read never inspects the stored value.
        /// </summary>
        readonly GH_Version mVersion;
        protected override Bitmap Icon { get { return ImageResources.CW_deco; } }
        /// <summary>
        /// Distinct from the V1 GUID, which lets both component types coexist in saved documents.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{EC691665-D187-40BB-A3ED-E7C26098AADE}"); } }
        public override GH_Exposure Exposure { get { return GH_Exposure.hidden; } }

        public AC_Deconstruct_CurtainWall_V2()
            : base(Resources.Resources.AC_Decons_CurtainWall_Comp_Name, Resources.Resources.AC_Decons_CurtainWall_Comp_NickName, Resources.Resources.AC_Decons_CurtainWall_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            mVersion = new GH_Version(2, 0, 0);
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);
            // Single item input, so each solve deconstructs exactly one curtain wall.
            pManager.AddParameter(new PersistentParams.AC_CurtainWall { Name = Resources.Resources.AC_CurtainWall_Segment_Comp_OParam1_Name, NickName = Resources.Resources.AC_CurtainWall_Segment_Comp_OParam1_NickName, Description = Resources.Resources.AC_Decons_CurtainWall_Comp_IParam1_Description, Access = GH_ParamAccess.item });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new Param_Curve { Name = Resources.Resources.AC_Decons_CurtainWall_Polyline_Comp_OParam1_Name, NickName = Resources.Resources.AC_Decons_CurtainWall_Polyline_Comp_OParam1_NickName, Description = Resources.Resources.AC_Decons_CurtainWall_Polyline_Comp_OParam1_Description, Access = GH_ParamAccess.item });
            pManager.AddParameter(new Param_Curve { Name = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam1_Name, NickName = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam1_NickName, Description = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam1_Description, Access = GH_ParamAccess.item });
            pManager.AddParameter(new Param_Interval { Name = Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam2_Name, NickName = Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam2_NickName, Description = Resources.Resources.AC_Decons_CurtainWall_Polyline_Comp_OParam2_Description, Access = GH_ParamAccess.item });
            pManager.AddParameter(new Param_Point { Name = Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam3_Name, NickName = Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam3_NickName, Description = Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam3_Description, Access = GH_ParamAccess.item });
            // The only list output; it sits at index 4, pushing settings to index 5 compared with
            // V1.
            pManager.AddParameter(new Param_Brep { Name = Resources.Resources.AC_Decons_CW_Comp_OParam5_Name, NickName = Resources.Resources.AC_Decons_CW_Comp_OParam5_NickName, Description = Resources.Resources.AC_Decons_CW_Comp_OParam5_Description, Access = GH_ParamAccess.list });
            // Settings output with Access left at its default.
            pManager.AddParameter(new CurtainWall { Name = Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam4_Name, NickName = Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam4_NickName, Description = Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam4_Description });
        }

        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            Types.AC_CurtainWall ac_CurtainWallGoo = null;

            // No input data means an early return with all outputs empty.
            if (!dataAccess.GetData(0, ref ac_CurtainWallGoo)) return;

            // An element that is not deconstructed yields no outputs and no message.
            if (ac_CurtainWallGoo.IsDeconstructed)
            {
                dataAccess.SetData(0, ac_CurtainWallGoo.Value.ReferenceLine);
                dataAccess.SetData(1, ac_CurtainWallGoo.Value.Contour);
                dataAccess.SetData(2, ac_CurtainWallGoo.Value.Domain);
                dataAccess.SetData(3, ac_CurtainWallGoo.Value.ExternalSide);
                // The Breps are produced on each solve by GenerateBrepPreview, and SetDataList is
                // needed because the slot has list access.
                dataAccess.SetDataList(4, ac_CurtainWallGoo.Value.GenerateBrepPreview());
                // Index 5 matches the sixth parameter registered above; reordering either side
                // misroutes the data.
                dataAccess.SetData(5, ac_CurtainWallGoo.Value.Settings);
            }
        }

        #region Serialisation

        public override bool Read(GH_IReader reader)
        {
            // If fetching the version throws NullReferenceException, Read returns false without
            // reading base state; otherwise the value is ignored.
            try { reader.GetVersion("AC_CurtainWallSegmentDeconstructComponent"); }
            catch (System.NullReferenceException) { return false; }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // Shares the V1 key, so a stored entry reads 1.0.0 or 2.0.0 depending on which
            // component wrote it.
            writer.SetVersion("AC_CurtainWallSegmentDeconstructComponent", mVersion);
            return base.Write(writer);
        }

        #endregion

    }
    #endregion

}
