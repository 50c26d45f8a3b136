using System;
using System.Linq;
using System.Drawing;

using GH_IO.Serialization;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.GUI.HTML;

using ArchiCAD.Base;
using ArchiCAD.Types;
using ArchiCAD.PersistentParams;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;

using GH_IO.Types;

namespace ArchiCAD.Components
{
    /// <summary>
	/// Archicad Wall-Deconstruct from Element Component
	/// </summary>
	[System.Obsolete]
	public sealed class AC_Deconstruct_Wall_V1 : AC_Deconstruct_Elem
	{
        /// <summary>
        /// Component Icon
        /// </summary>
        protected override Bitmap Icon { get { return ImageResources.Wall_deco; } }

        /// <summary>
        /// Component GUID
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{A8778954-E08B-4594-9F69-CAE84188FCF6}"); } }
		/// <summary>
		/// Component Exposure
		/// </summary>
		public override GH_Exposure Exposure { get { return GH_Exposure.hidden; } }

		/// <summary>
		/// Version stamped into saved definitions under the key "DeconstructWallComponent"; it is
		/// written out on every save but never compared on read.
		/// </summary>
		private readonly GH_Version mVersion;

        /// <summary>
        /// Wall Component Constructor
        /// </summary>
        public AC_Deconstruct_Wall_V1() : base(Resources.Resources.AC_Deconstruct_Wall_Comp_Name, Resources.Resources.AC_Deconstruct_Wall_Comp_NickName, Resources.Resources.AC_Deconstruct_Wall_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            // Fixed at 1.0.0 for this hidden class, so every file it writes carries the same tag.
            mVersion = new GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Help in Grasshopper window
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            // The formatter is built on this component so the remark is appended to the help text
            // from the base class.
            GH_HtmlFormatter htmlFormatter = new GH_HtmlFormatter(this);
            htmlFormatter.AddRemark(Resources.Resources.AC_Wall_Comp_Html_Remark, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);
            return base.HtmlHelp_Source() + htmlFormatter.HtmlFormat();
        }

        /// <summary>
        /// Input Parameters registration
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Base inputs are registered first, so the wall input comes after whatever the base
            // adds and keeps that position.
            base.RegisterInputParams(pManager);
            pManager.AddParameter(new PersistentParams.AC_Wall
            {
                Name = Resources.Resources.AC_Wall_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Wall_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Wall_Comp_OParam1_Description,
                Access = GH_ParamAccess.item
            });
        }

        /// <summary>
        /// Output Parameters registration
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Output order sets the SetData indices in SolveInstanceInternal: 0 is the curve, 1
            // the settings.
            pManager.AddParameter(new Param_Curve()
            {
                Name = Resources.Resources.AC_Wall_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Wall_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Decons_Wall_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            });
            pManager.AddParameter(new Wall
            {
                Name = Resources.Resources.AC_Wall_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Wall_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Wall_Comp_IParam2_Description,
                Access = GH_ParamAccess.item
            });
        }

        /// <summary>
        /// SolveInstanceInternal override
        /// </summary>
        /// <param name="dataAccess">Grasshopper Data Access</param>
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            // ReSharper disable once StyleCop.SA1126
            Types.AC_Wall acWall = null;

            // GetData is checked first, so IsDeconstructed is only read when a wall arrived; if it
            // is false, no output is set and both stay empty.
            if (dataAccess.GetData(0, ref acWall) && acWall.IsDeconstructed)
            {
                // Index 0 is the curve; this must match the output registration order.
                dataAccess.SetData(0, acWall.Value.Curve);
                dataAccess.SetData(1, acWall.Value.Settings);
            }
        }

        /// <summary>
        /// Reading the Version
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The value is discarded; a NullReferenceException thrown while reading it is
                // tolerated.
                reader.GetVersion("DeconstructWallComponent");
            }
            catch (NullReferenceException)
            {
                // The base Read still runs, so the component's other saved state is restored.
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        /// <summary>
        /// Writing the Version
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // The key must stay identical to the one in Read.
            writer.SetVersion("DeconstructWallComponent", mVersion);

            return base.Write(writer);
        }
    }
}
