/*
 * Two obsolete, hidden component versions split a slab element into its curve and its slab
 * settings. Each reads one slab at input 0 and returns early when none arrives or it is not
 * deconstructed. Otherwise it sets output 0 to the curve and output 1 to the settings. V1 and V2
 * differ in GUID, in the version they write, and in the parameter type of output 0; their help,
 * input and solve code is the same. Both use one version key for Write and Read, so only the GUID
 * tells Grasshopper which class a saved instance belongs to.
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
    public sealed class AC_Deconstruct_Slab_V1 : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Written as 1.0.0 by Write; Read fetches a version under the same key but never compares
        /// it with this value.
        /// </summary>
        readonly GH_IO.Types.GH_Version mVersion;

        protected override System.Drawing.Bitmap Icon
        {
            get { return Resources.ImageResources.Slab_deco; }
        }

        public override System.Guid ComponentGuid
        {
            // Saved V1 instances bind to this class by this GUID, so it must stay fixed and
            // distinct from V2's.
            get { return new Guid("{8286E904-30BD-4884-898A-9220F843E3FF}"); }
        }

        public override GH_Exposure Exposure
        {
            // Hidden keeps the component out of the toolbar while instances already placed in
            // documents still load and solve.
            get { return GH_Exposure.hidden; }
        }

        public AC_Deconstruct_Slab_V1()
            : base(Resources.Resources.AC_Deconstruct_Slab_Comp_Name,
                Resources.Resources.AC_Deconstruct_Slab_Comp_NickName,
                Resources.Resources.AC_Deconstruct_Slab_Comp_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Deconstruct)
        {
            mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        protected override string HtmlHelp_Source()
        {
            var html = new GH_HtmlFormatter(this);
            // A single remark, in black and red, follows the base help text.
            html.AddRemark(Resources.Resources.AC_Slab_Comp_Html_Remark,
                GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);
            return base.HtmlHelp_Source() + html.HtmlFormat();
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);
            // The slab input is added after whatever the base registers, and SolveInstanceInternal
            // reads it at index 0.
            pManager.AddParameter(new PersistentParams.AC_Slab
            {
                Name = Resources.Resources.AC_Slab_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Slab_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Slab_Comp_OParam1_Description,
                Access = GH_ParamAccess.item,
            });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Output 0 is a generic geometry parameter in V1 and receives slab.Value.Curve; output
            // order here must match the SetData indices in SolveInstanceInternal.
            pManager.AddParameter(new Param_Geometry
            {
                Name =
                                    Resources.Resources.AC_Slab_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Slab_Comp_IParam1_NickName,
                Description =
                                    Resources.Resources.AC_Slab_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            });

            // Output 1 carries slab.Value.Settings; unlike the curve output, no Access value is
            // set here.
            pManager.AddParameter(new Slab
            {
                Name =
                                    Resources.Resources.AC_Slab_Comp_IParam2_Name,
                NickName =
                                    Resources.Resources.AC_Slab_Comp_IParam2_NickName,
                Description =
                                    Resources.Resources.AC_Slab_Comp_IParam2_Description,
            });
        }

        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            Types.AC_Slab slab = null;
            // The short-circuit means IsDeconstructed is only read after GetData succeeded; a
            // missing or not-deconstructed slab leaves both outputs unset without an error.
            if (!dataAccess.GetData(0, ref slab) || !slab.IsDeconstructed)
            {
                return;
            }

            // No check of the slab's kind is made before its parts are passed on, so any slab that
            // passes the guard is split.
            dataAccess.SetData(0, slab.Value.Curve);
            dataAccess.SetData(1, slab.Value.Settings);
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // The version value is discarded; only the presence of the entry is tested.
                reader.GetVersion("AC_SlabDeconstructComponent");
            }
            catch (NullReferenceException)
            {
                // A missing entry is tolerated, and the base read still runs.
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The entry is written before the base state, under the key that Read tests for.
            writer.SetVersion("AC_SlabDeconstructComponent", mVersion);
            return base.Write(writer);
        }
    }
	
	
    [Obsolete]
    public sealed class AC_Deconstruct_Slab_V2 : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Written as 2.0.0 under the same key V1 uses, so the saved entry alone does not separate
        /// V1 from V2.
        /// </summary>
        readonly GH_IO.Types.GH_Version mVersion;

        protected override System.Drawing.Bitmap Icon
        {
            get { return Resources.ImageResources.Slab_deco; }
        }

        public override System.Guid ComponentGuid
        {
            // Must stay fixed and differ from V1's so that saved instances of each version bind to
            // their own class.
            get { return new Guid("{55AC55AA-3192-473E-AAB3-66DC841FFD7D}"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.hidden; }
        }

        public AC_Deconstruct_Slab_V2()
            : base(Resources.Resources.AC_Deconstruct_Slab_Comp_Name,
                Resources.Resources.AC_Deconstruct_Slab_Comp_NickName,
                Resources.Resources.AC_Deconstruct_Slab_Comp_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Deconstruct)
        {
            mVersion = new GH_IO.Types.GH_Version(2, 0, 0);
        }

        protected override string HtmlHelp_Source()
        {
            var html = new GH_HtmlFormatter(this);
            html.AddRemark(Resources.Resources.AC_Slab_Comp_Html_Remark,
                GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);
            return base.HtmlHelp_Source() + html.HtmlFormat();
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);
            pManager.AddParameter(new PersistentParams.AC_Slab
            {
                Name = Resources.Resources.AC_Slab_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Slab_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Slab_Comp_OParam1_Description,
                Access = GH_ParamAccess.item,
            });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // V2 registers output 0 as the curve parameter instead of V1's generic geometry
            // parameter, while SolveInstanceInternal passes the same slab.Value.Curve to it.
            pManager.AddParameter(new PersistentParams.AC_Curve
            {
				Name = Resources.Resources.AC_Slab_Comp_IParam1_Name,
				NickName = Resources.Resources.AC_Slab_Comp_IParam1_NickName,
				Description = Resources.Resources.AC_Slab_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            });

            pManager.AddParameter(new Slab
            {
				Name = Resources.Resources.AC_Slab_Comp_IParam2_Name,
				NickName = Resources.Resources.AC_Slab_Comp_IParam2_NickName,
				Description = Resources.Resources.AC_Slab_Comp_IParam2_Description,
            });
        }

        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            Types.AC_Slab slab = null;
            // A missing slab or one not deconstructed returns before either output is set.
            if (!dataAccess.GetData(0, ref slab) || !slab.IsDeconstructed)
            {
                return;
            }

            dataAccess.SetData(0, slab.Value.Curve);
            dataAccess.SetData(1, slab.Value.Settings);
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // The value read is discarded, so an entry written by V1 as 1.0.0 and one written
                // by V2 as 2.0.0 lead to the same base.Read call.
                reader.GetVersion("AC_SlabDeconstructComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // Shares its key with V1 and with Read above, so all three uses must change together.
            writer.SetVersion("AC_SlabDeconstructComponent", mVersion);
            return base.Write(writer);
        }
    }
}
