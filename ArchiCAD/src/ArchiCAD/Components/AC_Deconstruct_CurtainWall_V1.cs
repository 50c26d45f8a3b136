/*
 * Exposes a hidden, obsolete Grasshopper component that takes one curtain wall element and splits
 * it into its reference line, contour, domain, external-side point and settings. The constructor
 * fixes the component version at 1.0.0. Write stores that version under a named key before the
 * base state, and Read only checks that this key can be fetched before handing over to the base.
 * SolveInstanceInternal reads input 0 and writes outputs 0 to 4 by the position
 * RegisterOutputParams gives each one, so those two methods must change together. When the input
 * is missing or not deconstructed, no outputs are set.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using GH_IO.Serialization;
using GH_IO.Types;

using ArchiCAD.Types;
using ArchiCAD.Base;
using ArchiCAD.Resources;
using ArchiCAD.PersistentParams;
using ArchiCAD.PersistentParameters;
using ArchiCAD.PersistentParameters.Settings;

namespace ArchiCAD.Components
{
    #region Archicad V15


#pragma warning disable CS0612
    [Obsolete]
    public sealed class AC_Deconstruct_CurtainWall_V1 : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Version stamped by Write; Read fetches the stored value but never compares it with this
        /// one.
        /// </summary>
        readonly GH_Version mVersion;
        protected override Bitmap Icon { get { return ImageResources.CW_deco; } }
        /// <summary>
        /// Saved documents locate the component type by this GUID, so it must stay fixed; the V2
        /// component uses a different one.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{BBBB41DC-EAE1-4F8E-8B57-26961B3FF79F}"); } }
        public override GH_Exposure Exposure { get { return GH_Exposure.hidden; } }

        public AC_Deconstruct_CurtainWall_V1()
            : base(Resources.Resources.AC_Decons_CurtainWall_Comp_Name, Resources.Resources.AC_Decons_CurtainWall_Comp_NickName, Resources.Resources.AC_Decons_CurtainWall_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);
            // Item access means one curtain wall per solve; the goo read from this slot is what
            // SolveInstanceInternal deconstructs.
            pManager.AddParameter(new PersistentParams.AC_CurtainWall { Name = Resources.Resources.AC_CurtainWall_Segment_Comp_OParam1_Name, NickName = Resources.Resources.AC_CurtainWall_Segment_Comp_OParam1_NickName, Description = Resources.Resources.AC_Decons_CurtainWall_Comp_IParam1_Description, Access = GH_ParamAccess.item });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Registration order fixes the output indices used in SolveInstanceInternal: 0
            // reference line, 1 contour, 2 domain interval, 3 external side point, 4 settings.
            pManager.AddParameter(new Param_Curve { Name = Resources.Resources.AC_Decons_CurtainWall_Polyline_Comp_OParam1_Name, NickName = Resources.Resources.AC_Decons_CurtainWall_Polyline_Comp_OParam1_NickName, Description = Resources.Resources.AC_Decons_CurtainWall_Polyline_Comp_OParam1_Description, Access = GH_ParamAccess.item });
            pManager.AddParameter(new Param_Curve { Name = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam1_Name, NickName = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam1_NickName, Description = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam1_Description, Access = GH_ParamAccess.item });
            pManager.AddParameter(new Param_Interval { Name = Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam2_Name, NickName = Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam2_NickName, Description = Resources.Resources.AC_Decons_CurtainWall_Polyline_Comp_OParam2_Description, Access = GH_ParamAccess.item });
            pManager.AddParameter(new Param_Point { Name = Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam3_Name, NickName = Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam3_NickName, Description = Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam3_Description, Access = GH_ParamAccess.item });
            // The settings output leaves Access at its default, unlike the four outputs above it.
            pManager.AddParameter(new CurtainWall { Name = Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam4_Name, NickName = Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam4_NickName, Description = Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam4_Description });
        }

        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            Types.AC_CurtainWall ac_CurtainWallGoo = null;

            // With no data on input 0 the method returns before writing any output.
            if (!dataAccess.GetData(0, ref ac_CurtainWallGoo)) return;

            // Only a deconstructed element fills the outputs; otherwise they stay empty and no
            // message is raised.
            if (ac_CurtainWallGoo.IsDeconstructed)
            {
                dataAccess.SetData(0, ac_CurtainWallGoo.Value.ReferenceLine);
                dataAccess.SetData(1, ac_CurtainWallGoo.Value.Contour);
                dataAccess.SetData(2, ac_CurtainWallGoo.Value.Domain);
                dataAccess.SetData(3, ac_CurtainWallGoo.Value.ExternalSide);
                dataAccess.SetData(4, ac_CurtainWallGoo.Value.Settings);
            }
        }

        #region Serialisation

        public override bool Read(GH_IReader reader)
        {
            // The returned version is discarded; if the lookup throws NullReferenceException, Read
            // reports failure and the base state is not read.
            try { reader.GetVersion("AC_CurtainWallSegmentDeconstructComponent"); }
            catch (System.NullReferenceException) { return false; }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // Same key that Read looks up, written before the base state.
            writer.SetVersion("AC_CurtainWallSegmentDeconstructComponent", mVersion);
            return base.Write(writer);
        }

        #endregion

    }
#pragma warning restore CS0612
    #endregion

}
