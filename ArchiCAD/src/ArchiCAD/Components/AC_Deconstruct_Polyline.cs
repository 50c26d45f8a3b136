using ArchiCAD.Base;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using GH_IO.Types;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ArchiCAD.Components
{
    using Resources = ArchiCAD.Resources.Resources;

    /// <summary>
    /// Component that splits an exported 2D polyline into its curve, its viewpoint and its
    /// settings. This one saves version 1.0.0, unlike the other deconstruct components, which save
    /// 2.0.0.
    /// </summary>
    public sealed class AC_Deconstruct_Polyline : AC_Deconstruct_Elem
    {
        //version
        private readonly GH_Version mVersion;

        //component icon
        protected override System.Drawing.Bitmap Icon { get { return ImageResources.Curve2D_deco; } }

        //component guid
        public override System.Guid ComponentGuid { get { return new Guid("{F8A8C927-D8B7-4F7A-816B-A114F683C9C2}"); } }

        //component constructor
        public AC_Deconstruct_Polyline() : base(Resources.AC_Decons_Polyline_Comp_Name, Resources.AC_Decons_Polyline_Comp_NickName, Resources.AC_Decons_Polyline_Comp_Description, Resources.AC_ARCHICAD, Resources.AC_Deconstruct) { mVersion = new GH_Version(1, 0, 0); }

        //full text in the help tab of component
        protected override string HtmlHelp_Source()
        {
            // The formatter holds only the extra warning remark; the base help text is put in
            // front of it below.
            GH_HtmlFormatter formatter = new GH_HtmlFormatter(this); ;
            // The remark is styled with the warning palette so it stands out from the standard
            // help text.
            formatter.AddRemark(Resources.AC_Polyline_Comp_Html_Remark, GH_HtmlFormatterPalette.Warning, GH_HtmlFormatterPalette.Text);
            // The base help comes first and the remark is appended after it.
            string fullHtmlStr = base.HtmlHelp_Source() + formatter.HtmlFormat();

            return fullHtmlStr;
        }

        //input parameters manager
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            //add canvas input parameter
            base.RegisterInputParams(pManager);

            //add polyline(2D) point3d list input parameter
            pManager.AddParameter(
              new ArchiCAD.PersistentParams.AC_Polyline()
              {
                  Name = Resources.AC_Decons_Polyline_Comp_IParam1_Name,
                  NickName = Resources.AC_Polyline_Comp_OParam1_NickName,
                  Description = Resources.AC_Decons_Polyline_Comp_IParam1_Description,
                  Access = GH_ParamAccess.item
              }
            );
        }

        /// <summary>
        /// Output order curve, viewpoint, settings must match indices 0, 1 and 2 in
        /// SolveInstanceInternal.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            //add curve output parameter
            pManager.AddParameter(
               new Param_Curve()
               {
                   Name = Resources.AC_Polyline_Comp_IParam1_Name,
                   NickName = Resources.AC_Polyline_Comp_IParam1_NickName,
                   Description = Resources.AC_Polyline_Comp_IParam1_Description,
                   Access = GH_ParamAccess.item
               }
            );

            //add view point output parameter
            pManager.AddParameter(
              new ArchiCAD.PersistentParams.Viewpoint()
              {
                  Name = Resources.AC_Polyline_Comp_IParam2_Name,
                  NickName = Resources.AC_Polyline_Comp_IParam2_NickName,
                  Description = Resources.AC_Decons_Polyline_Comp_OParam2_Description,
                  Access = GH_ParamAccess.item
              }
            );

            //add Settings output parameter
            pManager.AddParameter(
              new Polyline()
              {
                  Name = Resources.AC_Polyline_Comp_IParam3_Name,
                  NickName = Resources.AC_Polyline_Comp_IParam3_NickName,
                  Description = Resources.AC_Polyline_Comp_IParam3_Description,
                  Access = GH_ParamAccess.item
              }
            );
        }

        //component main function
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            // Stays null when no data arrives; the guards below return early, leaving all three
            // outputs empty.
            ArchiCAD.Types.AC_Polyline goo = null;

            // retrieve the goo
            if (!dataAccess.GetData(0, ref goo)) return;

            //is polyline deconstructed ?
            if (!goo.IsDeconstructed) return;

            //recover and send value of components (basic library)
            dataAccess.SetData(
                0,
                goo.Value.Curve
            );

            //recover and send value of components
            dataAccess.SetData(
                1,
                goo.Value.Viewpoint
            );

            //recover and send value of components (basic library)
            dataAccess.SetData(
                2,
                goo.Value.Settings
            );
        }

        //read from .gh file
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            // The version value read here is discarded; a NullReferenceException is tolerated.
            try
            {
                //read version
                reader.GetVersion("AC_PolylineDeconstructComponent");
            }
            catch (NullReferenceException e)
            { return base.Read(reader); }

            // Base data is read after the version key, mirroring Write.
            return base.Read(reader);
        }

        //write in .gh file
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            //write version
            writer.SetVersion("AC_PolylineDeconstructComponent", mVersion);
            // The key must match Read exactly.
            return base.Write(writer);
        }
    }
}
