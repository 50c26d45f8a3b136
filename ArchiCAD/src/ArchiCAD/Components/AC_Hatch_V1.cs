/*
 * Keeps a retired hatch component loadable in existing documents. It declares a curve, a viewpoint
 * and optional hatch settings as inputs and a hatch output, yet each solve writes null to the
 * output. Its help text appends a remark, in the error palette, after the base help. When added to
 * a document, it rewrites the labels of inputs 1 to 3 and output 0 from resources, choosing full
 * names or nicknames by the canvas setting. Write stamps a version under "FillComponent", and Read
 * probes the same key before loading the base state.
 */
using System;
using Grasshopper;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using ArchiCAD.PersistentParams;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using Rhino.Geometry;

namespace ArchiCAD.Components
{
	using Resources = ArchiCAD.Resources.Resources;

	[Obsolete]
	public sealed class AC_Hatch_V1 : AC_Elem {
		#region Private Types

		/// <summary>
		/// Version that Write stamps under "FillComponent", fixed at 1.0.0 by the constructor.
		/// </summary>
		private readonly GH_Version mVersion;
		#endregion
		public AC_Hatch_V1()
			: base(Resources.AC_Hatch_Comp_Name, Resources.AC_Hatch_Comp_NickName,
				Resources.AC_Hatch_Comp_Description,
				Resources.AC_ARCHICAD, Resources.AC_Document) {
			mVersion = new GH_Version (1, 0, 0);
		}

		protected override System.Drawing.Bitmap Icon {
			get { return ImageResources.Component_Hatch; }
		}

		protected override string HtmlHelp_Source() {
			var formatter = new GH_HtmlFormatter(this);
			// The remark uses the error palette with red, and it is appended after the base help,
			// so the base text comes first.
			formatter.AddRemark(Resources.AC_Hatch_Comp_Html_Remark, GH_HtmlFormatterPalette.Error,
				GH_HtmlFormatterPalette.Red);
			return base.HtmlHelp_Source() + formatter.HtmlFormat();
		}

		public override Guid ComponentGuid {
			// Saved documents find the component by this GUID, so it has to stay unchanged for
			// existing files to load.
			get { return new Guid("{46EEAA68-4D76-4C9B-9A62-3D088909EBB8}"); }
		}

		public override GH_Exposure Exposure {
			// Hidden keeps this obsolete component off the toolbar without stopping existing
			// documents from loading it.
			get { return GH_Exposure.hidden; }
		}

		#region Input & Output Params Registration

		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			// Base inputs are registered before the curve, viewpoint and settings, so these three
			// follow them in the input list.
			base.RegisterInputParams(pManager);

			pManager.AddParameter(new Param_Curve
			{
				Name = Resources.AC_Hatch_Comp_IParam1_Name,
				NickName = Resources.AC_Hatch_Comp_IParam1_NickName,
				Description = Resources.AC_Hatch_Comp_IParam1_Description,
				Access = GH_ParamAccess.item
			});

			pManager.AddParameter(new Viewpoint
			{
				Name = Resources.AC_Hatch_Comp_IParam2_Name,
				NickName = Resources.AC_Hatch_Comp_IParam2_NickName,
				Description = Resources.AC_Hatch_Comp_IParam2_Description,
				Access = GH_ParamAccess.item
			});
			
			// Optional, so the component can be solved without a settings value connected.
			pManager.AddParameter(new PersistentParameters.Settings.Hatch
			{
				Name = Resources.AC_Hatch_Comp_IParam3_Name,
				NickName = Resources.AC_Hatch_Comp_IParam3_NickName,
				Description = Resources.AC_Hatch_Comp_IParam3_Description,
				Access = GH_ParamAccess.item,
				Optional = true
			});
		}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			pManager.AddParameter(new PersistentParams.AC_Hatch
			{
				Name = Resources.AC_Hatch_Comp_OParam1_Name,
				NickName = Resources.AC_Hatch_Comp_OParam1_NickName,
				Description = Resources.AC_Hatch_Comp_OParam1_Description,
				Access = GH_ParamAccess.item
			});
		}

		public override void AddedToDocument(GH_Document document)
		{
			// Index 0 is not relabelled here. The first input added after the base registration is
			// addressed as index 1, so these indices follow the order of the additions in
			// RegisterInputParams.
			Params.Input[1].Name = Resources.AC_Hatch_Comp_IParam1_Name;
			// When CanvasFullNames is on, the nickname shows the full resource name; otherwise it
			// shows the short resource nickname.
			Params.Input[1].NickName = CentralSettings.CanvasFullNames
				? Resources.AC_Hatch_Comp_IParam1_Name
				: Resources.AC_Hatch_Comp_IParam1_NickName;
			Params.Input[1].Description = Resources.AC_Hatch_Comp_IParam1_Description;

			Params.Input[2].Name = Resources.AC_Hatch_Comp_IParam2_Name;
			Params.Input[2].NickName = CentralSettings.CanvasFullNames
				? Resources.AC_Hatch_Comp_IParam2_Name
				: Resources.AC_Hatch_Comp_IParam2_NickName;
			Params.Input[2].Description = Resources.AC_Hatch_Comp_IParam2_Description;

			Params.Input[3].Name = Resources.AC_Hatch_Comp_IParam3_Name;
			Params.Input[3].NickName = CentralSettings.CanvasFullNames
				? Resources.AC_Hatch_Comp_IParam3_Name
				: Resources.AC_Hatch_Comp_IParam3_NickName;
			Params.Input[3].Description = Resources.AC_Hatch_Comp_IParam3_Description;

			// The output has no base entry in front of it, so the hatch output is index 0.
			Params.Output[0].Name = Resources.AC_Hatch_Comp_OParam1_Name;
			Params.Output[0].NickName = CentralSettings.CanvasFullNames
				? Resources.AC_Hatch_Comp_OParam1_Name
				: Resources.AC_Hatch_Comp_OParam1_NickName;
			Params.Output[0].Description = Resources.AC_Hatch_Comp_OParam1_Description;

			// The base hook runs only after every label has been reset from resources.
			base.AddedToDocument(document);
		}
		#endregion

		#region ISolveInstance Impelementation

		protected override void SolveInstanceInternal(IGH_DataAccess dataAccess) {
			// Output 0 is set to null on every solve, and no input is read.
			dataAccess.SetData (0, null);
		}
		#endregion

		#region Read/Write

		public override bool Read (GH_IReader reader)
		{
			try {
				// Only whether the lookup throws matters; the returned version is discarded.
				reader.GetVersion("FillComponent");
			}
			catch (NullReferenceException) {
				// It's an old file.
				return base.Read (reader);
			}
			return base.Read (reader);
		}

		public override bool Write (GH_IWriter writer)
		{
			// This key must match the one Read looks up, or Read will not find the entry it probes
			// for.
			writer.SetVersion ("FillComponent", mVersion);
			return base.Write (writer);
		}

		#endregion
	}
}
