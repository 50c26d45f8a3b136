/*
 * Keeps a retired plane-roof component loadable. It declares a curve and optional roof settings as
 * inputs and a roof output, but each solve writes null to the output. It is obsolete and hidden,
 * and its help appends a red error-palette remark after the base help. When added to a document,
 * it rewrites the labels of inputs 1 and 2 and output 0 from resources, picking full names or
 * nicknames by the canvas setting. Write stamps version 1.0.0 under "AC_PlaneRoofComponent", and
 * Read probes that key before loading the base state both when it is found and when the lookup
 * throws NullReferenceException.
 */
using System;
using Grasshopper;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel.Special;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using ArchiCAD.PersistentParams;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;

namespace ArchiCAD.Components {
	using Resources = ArchiCAD.Resources.Resources;

	[Obsolete]
	public sealed class AC_Roof_V1 : AC_Elem {
		#region Private Types

		/// <summary>
		/// Version that Write stamps under "AC_PlaneRoofComponent", set once in the constructor.
		/// </summary>
		private readonly GH_Version mVersion;
		#endregion
		public AC_Roof_V1()
			: base(Resources.AC_Roof_Comp_Name, Resources.AC_Roof_Comp_NickName, Resources.AC_Roof_Comp_Description,
				Resources.AC_ARCHICAD, Resources.AC_Design) {
			mVersion = new GH_Version (1, 0, 0);
		}

		protected override System.Drawing.Bitmap Icon {
			get { return ImageResources.PlaneRoof; }
		}

		public override Guid ComponentGuid {
			// Saved documents find the component by this GUID, so it must not change if existing
			// files are to load.
			get { return new Guid("{C317D612-354E-48A1-9C70-D0A13F160D9A}"); }
		}

		public override GH_Exposure Exposure {
			// Hidden keeps this obsolete component off the toolbar while it can still be created
			// from saved documents.
			get { return GH_Exposure.hidden; }
		}


		protected override string HtmlHelp_Source() {
			var formatter = new GH_HtmlFormatter(this);
			// The remark uses the error palette with red, and it follows the base help text.
			formatter.AddRemark(Resources.AC_Roof_Comp_Html_Remark, GH_HtmlFormatterPalette.Error,
				GH_HtmlFormatterPalette.Red);
			return base.HtmlHelp_Source() + formatter.HtmlFormat();
		}
		#region Input & Output Params Registration

		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			// Base inputs come first, so the curve and settings inputs added here follow them.
			base.RegisterInputParams(pManager);
			pManager.AddParameter(new Param_Curve
			{
				Name = Resources.AC_Roof_Comp_IParam1_Name,
				NickName = Resources.AC_Roof_Comp_IParam1_NickName,
				Description = Resources.AC_Roof_Comp_IParam1_Description,
				Access = GH_ParamAccess.item
			});
			// Optional, so a solve can run without roof settings connected.
			pManager.AddParameter(new PersistentParameters.Settings.Roof
			{
				Name = Resources.AC_Roof_Comp_IParam2_Name,
				NickName = Resources.AC_Roof_Comp_IParam2_NickName,
				Description = Resources.AC_Roof_Comp_IParam2_Description,
				Access = GH_ParamAccess.item,
				Optional = true
			});
		}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			pManager.AddParameter(new PersistentParams.AC_Roof {
				Name = Resources.AC_Roof_Comp_OParam1_Name,
				NickName = Resources.AC_Roof_Comp_OParam1_NickName,
				Description = Resources.AC_Roof_Comp_OParam1_Description,
				Access = GH_ParamAccess.item
			});
		}


		public override void AddedToDocument(GH_Document document)
		{
			// Index 1 is the curve, the first input added after the base registration; index 0 is
			// left as it is.
			Params.Input[1].Name = Resources.AC_Roof_Comp_IParam1_Name;
			// When CanvasFullNames is on, the nickname shows the full name; otherwise it shows the
			// resource nickname.
			Params.Input[1].NickName = CentralSettings.CanvasFullNames
				? Resources.AC_Roof_Comp_IParam1_Name
				: Resources.AC_Roof_Comp_IParam1_NickName;
			Params.Input[1].Description = Resources.AC_Roof_Comp_IParam1_Description;

			Params.Input[2].Name = Resources.AC_Roof_Comp_IParam2_Name;
			Params.Input[2].NickName = CentralSettings.CanvasFullNames
				? Resources.AC_Roof_Comp_IParam2_Name
				: Resources.AC_Roof_Comp_IParam2_NickName;
			Params.Input[2].Description = Resources.AC_Roof_Comp_IParam2_Description;

			Params.Output[0].Name = Resources.AC_Roof_Comp_OParam1_Name;
			Params.Output[0].NickName = CentralSettings.CanvasFullNames
				? Resources.AC_Roof_Comp_OParam1_Name
				: Resources.AC_Roof_Comp_OParam1_NickName;
			Params.Output[0].Description = Resources.AC_Roof_Comp_OParam1_Description;

			// The base hook runs only after all three labels have been reset.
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
				reader.GetVersion("AC_PlaneRoofComponent");
			}
			catch (NullReferenceException) {
				// It's an old file.
				return base.Read (reader);
			}
			return base.Read (reader);
		}

		public override bool Write (GH_IWriter writer)
		{
			// The key must match the one Read probes for.
			writer.SetVersion ("AC_PlaneRoofComponent", mVersion);
			return base.Write (writer);
		}

		#endregion
	}
}
