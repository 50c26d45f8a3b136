/*
 * Two obsolete, hidden component versions split a roof element into its curve and its roof
 * settings. Each reads one roof at input 0 and returns early when there is none or it is not
 * deconstructed. Otherwise it sets output 0 to the curve and output 1 to the settings. V1 and V2
 * differ in GUID, in the version number they write, and in the parameter type of the curve output;
 * their help, input and solve code is the same. Both write and read their version under the same
 * key, so a saved entry does not show which class wrote it; Grasshopper picks the class by GUID.
 */
using System;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Types;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;

namespace ArchiCAD.Components
{
	[Obsolete]
    public sealed class AC_Deconstruct_Roof_V1 : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Written as 1.0.0 by Write and not checked again on Read.
        /// </summary>
        readonly GH_IO.Types.GH_Version mVersion;

        protected override System.Drawing.Bitmap Icon
        {
            get { return Resources.ImageResources.PlaneRoof_deco; }
        }

        public override System.Guid ComponentGuid
        {
            // Saved V1 instances are matched to this class by this GUID, so it must stay fixed and
            // distinct from V2's.
            get { return new Guid("{F858F69E-89B2-4A09-8BBA-94E21E4A478A}"); }
        }

        public override GH_Exposure Exposure
        {
            // Hidden keeps the component out of the toolbar while existing instances still load
            // and run.
            get { return GH_Exposure.hidden; }
        }

        public AC_Deconstruct_Roof_V1()
            : base(Resources.Resources.AC_Deconstruct_Roof_Comp_Name,
                Resources.Resources.AC_Deconstruct_Roof_Comp_NickName,
                Resources.Resources.AC_Deconstruct_Roof_Comp_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Deconstruct)
        {
            mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        protected override string HtmlHelp_Source()
        {
            var html = new GH_HtmlFormatter(this);
            // One remark, in black and red, is appended after the base help text.
            html.AddRemark(Resources.Resources.AC_Roof_Comp_Html_Remark,
                GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);
            return base.HtmlHelp_Source() + html.HtmlFormat();
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);
            // The roof input is added after whatever the base registers, and SolveInstanceInternal
            // reads it at index 0.
            pManager.AddParameter(new PersistentParams.AC_Roof
            {
                Name = Resources.Resources.AC_Roof_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Roof_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Roof_Comp_OParam1_Description,
                Access = GH_ParamAccess.item,
            });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Output 0 is a generic geometry parameter in V1 and receives roof.Value.Curve; the
            // order of these two registrations must match the SetData indices.
            pManager.AddParameter(new Param_Geometry
            {
                Name =
                    Resources.Resources.AC_Roof_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Roof_Comp_IParam1_NickName,
                Description =
                    Resources.Resources.AC_Roof_Comp_IParam1_Description,
                Access =
                    GH_ParamAccess.item
            });

            pManager.AddParameter(new Roof
            {
                Name =
                    Resources.Resources.AC_Roof_Comp_IParam2_Name,
                NickName =
                    Resources.Resources.AC_Roof_Comp_IParam2_NickName,
                Description =
                    Resources.Resources.AC_Roof_Comp_IParam2_Description,
                Access =
                    GH_ParamAccess.item
            });
        }

        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            Types.AC_Roof roof = null;
            // Because of the short-circuit, IsDeconstructed is only read after GetData succeeded;
            // either failure leaves both outputs unset.
            if (!dataAccess.GetData(0, ref roof) || !roof.IsDeconstructed)
            {
                return;
            }

            // Unlike the shell component, no type check is made before the roof's parts are passed
            // on.
            dataAccess.SetData(0, roof.Value.Curve);
            dataAccess.SetData(1, roof.Value.Settings);
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // The returned version is discarded, so a 1.0.0 entry and a 2.0.0 entry lead to
                // the same base.Read call.
                reader.GetVersion("AC_PlaneRoofDeconstructComponent");
            }
            catch (NullReferenceException)
            {
                // A missing version entry is tolerated, and the base state is still read.
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The version entry goes in before the base state, under the key that Read looks up.
            writer.SetVersion("AC_PlaneRoofDeconstructComponent", mVersion);
            return base.Write(writer);
        }
    }
	
	
    [Obsolete]
    public sealed class AC_Deconstruct_Roof_V2 : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Written as 2.0.0 under the same key V1 uses, so the key alone does not separate the two
        /// versions in a file.
        /// </summary>
        readonly GH_IO.Types.GH_Version mVersion;

        protected override System.Drawing.Bitmap Icon
        {
            get { return Resources.ImageResources.PlaneRoof_deco; }
        }

        public override System.Guid ComponentGuid
        {
            // Must stay fixed and differ from V1's so that saved instances of each version bind to
            // their own class.
            get { return new Guid("{7981057D-44D2-4D80-8F02-F02F700EFB23}"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.hidden; }
        }

        public AC_Deconstruct_Roof_V2()
            : base(Resources.Resources.AC_Deconstruct_Roof_Comp_Name,
                Resources.Resources.AC_Deconstruct_Roof_Comp_NickName,
                Resources.Resources.AC_Deconstruct_Roof_Comp_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Deconstruct)
        {
            mVersion = new GH_IO.Types.GH_Version(2, 0, 0);
        }

        protected override string HtmlHelp_Source()
        {
            var html = new GH_HtmlFormatter(this);
            html.AddRemark(Resources.Resources.AC_Roof_Comp_Html_Remark,
                GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);
            return base.HtmlHelp_Source() + html.HtmlFormat();
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);
            pManager.AddParameter(new PersistentParams.AC_Roof
            {
                Name = Resources.Resources.AC_Roof_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Roof_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Roof_Comp_OParam1_Description,
                Access = GH_ParamAccess.item,
            });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // V2 registers output 0 as the curve parameter instead of V1's generic geometry
            // parameter, while SolveInstanceInternal passes the same roof.Value.Curve to it.
            pManager.AddParameter(new PersistentParams.AC_Curve
            {
				Name = Resources.Resources.AC_Roof_Comp_IParam1_Name,
				NickName = Resources.Resources.AC_Roof_Comp_IParam1_NickName,
				Description = Resources.Resources.AC_Roof_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            });

            pManager.AddParameter(new Roof
            {
				Name = Resources.Resources.AC_Roof_Comp_IParam2_Name,
				NickName = Resources.Resources.AC_Roof_Comp_IParam2_NickName,
				Description = Resources.Resources.AC_Roof_Comp_IParam2_Description,
                Access = GH_ParamAccess.item
            });
        }

        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            Types.AC_Roof roof = null;
            // A missing roof or one not deconstructed returns before either output is set.
            if (!dataAccess.GetData(0, ref roof) || !roof.IsDeconstructed)
            {
                return;
            }

            dataAccess.SetData(0, roof.Value.Curve);
            dataAccess.SetData(1, roof.Value.Settings);
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // No comparison with mVersion follows; both this path and the catch end in
                // base.Read.
                reader.GetVersion("AC_PlaneRoofDeconstructComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // Uses the same key as V1 and as Read below, so the two must be changed together.
            writer.SetVersion("AC_PlaneRoofDeconstructComponent", mVersion);
            return base.Write(writer);
        }
    }
}
