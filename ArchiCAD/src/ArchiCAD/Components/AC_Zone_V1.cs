/*
 * Builds a zone element from a boundary curve and a seed point, with optional zone settings, and
 * outputs it wrapped in the zone goo type. The base class registers its own inputs first, so the
 * curve, point and settings sit at indices 1 to 3 during registration, during document setup and
 * during solving. The component is marked obsolete and hidden from the toolbar. When saved, it
 * stamps a version under the "AC_ZoneComponent" key.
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
using ArchiCAD.PersistentParameters;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Types;
using ArchiCAD.Model;
using ArchiCAD.Model.Settings;
using ArchiCAD.Resources;

namespace ArchiCAD.Components
{
	[Obsolete]
	public sealed class AC_Zone_V1 : AC_Elem
	{
		/// <summary>
		/// Version 1.0.0, written by Write; Read fetches the stored version but never compares it.
		/// </summary>
		private readonly GH_Version mVersion;
		protected override Bitmap Icon => ImageResources.Zone;
		public override Guid ComponentGuid { get => new Guid ("{40848857-B1A5-4EC6-95E5-6F6A487CED90}"); }
		public override GH_Exposure Exposure { get => GH_Exposure.hidden; }

		public AC_Zone_V1 () : base (
			Resources.Resources.AC_Zone_Comp_Name,
			Resources.Resources.AC_Zone_Comp_NickName,
			Resources.Resources.AC_Zone_Comp_Description,
			Resources.Resources.AC_ARCHICAD,
			Resources.Resources.AC_Design
		)
		{
			mVersion = new GH_Version (1, 0, 0);
		}

		protected override string HtmlHelp_Source ()
		{
			GH_HtmlFormatter htmlFormatter = new GH_HtmlFormatter (this);
			htmlFormatter.AddRemark (Resources.Resources.AC_Slab_Comp_Html_Remark, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);
			return base.HtmlHelp_Source () + htmlFormatter.HtmlFormat ();
		}

		protected override void RegisterInputParams (GH_InputParamManager pManager)
		{
			base.RegisterInputParams (pManager);
			pManager.AddParameter (new Param_Curve
			{
				Name = Resources.Resources.AC_Zone_Comp_IParam1_Name,
				NickName = Resources.Resources.AC_Zone_Comp_IParam1_NickName,
				Description = Resources.Resources.AC_Zone_Comp_IParam1_Description,
				Access = GH_ParamAccess.item
			});

			pManager.AddParameter (new Param_Point
			{
				Name = Resources.Resources.AC_Zone_Comp_IParam2_Name,
				NickName = Resources.Resources.AC_Zone_Comp_IParam2_NickName,
				Description = Resources.Resources.AC_Zone_Comp_IParam2_Description,
				Access = GH_ParamAccess.item
			});

			// Only the settings input is marked optional; the curve and point keep the default
			// required state.
			pManager.AddParameter (new PersistentParameters.Settings.Zone
			{
				Name = Resources.Resources.AC_Zone_Comp_IParam3_Name,
				NickName = Resources.Resources.AC_Zone_Comp_IParam3_NickName,
				Description = Resources.Resources.AC_Zone_Comp_IParam3_Description,
				Optional = true
			});
		}

		protected override void RegisterOutputParams (GH_OutputParamManager pManager)
		{
			pManager.AddParameter (new PersistentParams.AC_Zone
			{
				Name = Resources.Resources.AC_Zone_Comp_OParam1_Name,
				NickName = Resources.Resources.AC_Zone_Comp_OParam1_NickName,
				Description = Resources.Resources.AC_Zone_Comp_OParam1_Description,
				Access = GH_ParamAccess.item
			});
		}

		/// <summary>
		/// Names, nicknames and descriptions are reapplied each time the component is placed in a
		/// document, so labels follow the current resources and the full-names canvas setting. The
		/// hard-coded indices assume the base class registers exactly one input ahead of these.
		/// </summary>
		public override void AddedToDocument (GH_Document document)
		{
			Params.Input [1].Name = Resources.Resources.AC_Zone_Comp_IParam1_Name;
			Params.Input [1].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Zone_Comp_IParam1_Name: Resources.Resources.AC_Zone_Comp_IParam1_NickName;
			Params.Input [1].Description = Resources.Resources.AC_Zone_Comp_IParam1_Description;

			Params.Input [2].Name = Resources.Resources.AC_Zone_Comp_IParam2_Name;
			Params.Input [2].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Zone_Comp_IParam2_Name : Resources.Resources.AC_Zone_Comp_IParam2_NickName;
			Params.Input [2].Description = Resources.Resources.AC_Zone_Comp_IParam2_Description;

			Params.Input [3].Name = Resources.Resources.AC_Zone_Comp_IParam3_Name;
			Params.Input [3].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Zone_Comp_IParam3_Name: Resources.Resources.AC_Zone_Comp_IParam3_NickName;
			Params.Input [3].Description = Resources.Resources.AC_Zone_Comp_IParam3_Description;

			Params.Output [0].Name = Resources.Resources.AC_Zone_Comp_OParam1_Name;
			Params.Output [0].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Zone_Comp_OParam1_Name : Resources.Resources.AC_Zone_Comp_OParam1_NickName;
			Params.Output [0].Description = Resources.Resources.AC_Zone_Comp_OParam1_Description;

			// The base call runs after the relabelling, so it sees the updated parameter names.
			base.AddedToDocument (document);
		}

		protected override void SolveInstanceInternal (IGH_DataAccess dataAccess)
		{
			// Base processing runs before the zone inputs are read, and every early return below
			// still happens after it.
			base.SolveInstanceInternal (dataAccess);

			// If the curve cannot be read or is invalid, the method returns without setting output
			// 0, leaving that output empty for this iteration; the seed point is checked the same
			// way.
			GH_Curve inPolylineCurveGoo = null;
			if (!dataAccess.GetData
				(1, ref inPolylineCurveGoo) ||
				!inPolylineCurveGoo.IsValid)
			{
				return;
			}

			GH_Point inSeedPointGoo = null;
			if (!dataAccess.GetData <GH_Point> (2, ref inSeedPointGoo) ||
				!inSeedPointGoo.IsValid)
			{
				return;
			}

			// The zone is built only from the unwrapped curve and point values, after both have
			// passed their checks.
			Base.AC_Zone AC_Zone = new Base.AC_Zone (inPolylineCurveGoo.Value, inSeedPointGoo.Value);
			Settings<Model.Settings.Zone> inSettings = null;
			// Settings are assigned only when input 3 yields data; otherwise the zone keeps
			// whatever settings its constructor gave it.
			if (dataAccess.GetData (3, ref inSettings)) {
				AC_Zone.Settings = inSettings.Value;
			}

			// The model zone is wrapped in the Types zone goo so the output parameter can carry
			// it.
			dataAccess.SetData (0, new Types.AC_Zone (AC_Zone));
		}

		public override bool Read (GH_IReader reader)
		{
			// A null reference thrown while reading the version is tolerated, and the base data is
			// still read.
			try { reader.GetVersion ("AC_ZoneComponent"); } catch (NullReferenceException) { return base.Read (reader); }
			return base.Read (reader);
		}

		public override bool Write (GH_IWriter writer)
		{
			// The version is written before the base data, under the same key that Read looks up.
			writer.SetVersion ("AC_ZoneComponent", mVersion);
			return base.Write (writer);
		}
	}
}
