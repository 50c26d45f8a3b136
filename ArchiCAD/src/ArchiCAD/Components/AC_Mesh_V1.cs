/*
 * Builds an ARCHICAD mesh value from an optional list of points and an optional boundary curve,
 * plus optional mesh settings, and publishes it on output 0. It is obsolete and hidden, kept so
 * existing documents still load it, and its help adds a red error-palette remark. When added to a
 * document, it relabels inputs 1 to 3 and output 0 from resources. Solving needs at least one of
 * the points or the curve; with neither, it raises a warning and sets no output. Write stamps a
 * version under "MeshComponent", and Read probes that key before loading the base state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using ArchiCAD.Base;
using ArchiCAD.PersistentParams;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Rhino.Geometry;

namespace ArchiCAD.Components {
	using Resources = ArchiCAD.Resources.Resources;

	[Obsolete]
	public sealed class AC_Mesh_V1 : AC_Elem {
		#region Private Types

		/// <summary>
		/// Version that Write stamps under "MeshComponent", fixed at 1.0.0 by the constructor.
		/// </summary>
		private readonly GH_Version mVersion;
		#endregion

		public AC_Mesh_V1()
			: base("Mesh", "Mesh", Resources.MeshComponent_MeshComponent_Create_an_ARCHICAD_Mesh_defined_by_a_set_of_points_,
				Resources.AC_ARCHICAD, Resources.AC_Design) {
			mVersion = new GH_Version (1, 0, 0);
		}

		protected override System.Drawing.Bitmap Icon {
			get { return ImageResources.Mesh; }
		}


		public override GH_Exposure Exposure {
			get { return GH_Exposure.hidden; }
		}

		protected override string HtmlHelp_Source()
		{
			var formatter = new GH_HtmlFormatter(this);
			formatter.AddRemark(Resources.AC_Mesh_Comp_Html_Remark, GH_HtmlFormatterPalette.Error,
				GH_HtmlFormatterPalette.Red);
			return base.HtmlHelp_Source() + formatter.HtmlFormat();
		}
		#region Component Registration Properties

		public override Guid ComponentGuid {
			// Saved documents find the component by this GUID, so it must stay fixed for existing
			// files to resolve to this class.
			get { return new Guid("{EA9050BB-AC8E-44A1-8DA6-3E4777CB98B3}"); }
		}
		#endregion

		#region Input & Output Params Registration

		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			base.RegisterInputParams(pManager);

			// List access with Optional set, so a solve can run on a boundary curve alone.
			pManager.AddParameter(new Param_Point
			{
				Name = Resources.AC_Mesh_Comp_IParam1_Name,
				NickName = Resources.AC_Mesh_Comp_IParam1_NickName,
				Description = Resources.AC_Mesh_Comp_IParam1_Description,
				Access = GH_ParamAccess.list,
				Optional = true
			});
			pManager.AddParameter(new PersistentParameters.Settings.Mesh
			{
				Name = Resources.AC_Mesh_Comp_IParam2_Name,
				NickName = Resources.AC_Mesh_Comp_IParam2_NickName,
				Description = Resources.AC_Mesh_Comp_IParam2_Description,
				Access = GH_ParamAccess.item,
				Optional = true
			});
			// Also optional. Either this curve or the points may be absent, but the solve warns if
			// both are.
			pManager.AddParameter(new Param_Curve
			{
				Name = Resources.AC_Mesh_Comp_IParam3_Name,
				NickName = Resources.AC_Mesh_Comp_IParam3_NickName,
				Description = Resources.AC_Mesh_Comp_IParam3_Description,
				Access = GH_ParamAccess.item,
				Optional = true
			});
		}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			pManager.AddParameter(new PersistentParams.AC_Mesh()
			{
				Name = Resources.AC_Mesh_Comp_OParam1_Name,
				NickName = Resources.AC_Mesh_Comp_OParam1_NickName,
				Description = Resources.AC_Mesh_Comp_OParam1_Description,
				Access = GH_ParamAccess.item
			});
		}

		/// <summary>
		/// Runs whenever the component is added, so labels stored with a document are replaced by
		/// the current resource strings.
		/// </summary>
		public override void AddedToDocument(GH_Document document)
		{
			Params.Input[1].Name = Resources.AC_Mesh_Comp_IParam1_Name;
			// Full name or nickname, chosen by CanvasFullNames; the same choice is made for every
			// relabelled parameter below.
			Params.Input[1].NickName = CentralSettings.CanvasFullNames
				? Resources.AC_Mesh_Comp_IParam1_Name
				: Resources.AC_Mesh_Comp_IParam1_NickName;
			Params.Input[1].Description = Resources.AC_Mesh_Comp_IParam1_Description;

			Params.Input[2].Name = Resources.AC_Mesh_Comp_IParam2_Name;
			Params.Input[2].NickName = CentralSettings.CanvasFullNames
				? Resources.AC_Mesh_Comp_IParam2_Name
				: Resources.AC_Mesh_Comp_IParam2_NickName;
			Params.Input[2].Description = Resources.AC_Mesh_Comp_IParam2_Description;

			Params.Input[3].Name = Resources.AC_Mesh_Comp_IParam3_Name;
			Params.Input[3].NickName = CentralSettings.CanvasFullNames
				? Resources.AC_Mesh_Comp_IParam3_Name
				: Resources.AC_Mesh_Comp_IParam3_NickName;
			Params.Input[3].Description = Resources.AC_Mesh_Comp_IParam3_Description;

			Params.Output[0].Name = Resources.AC_Mesh_Comp_OParam1_Name;
			Params.Output[0].NickName = CentralSettings.CanvasFullNames
				? Resources.AC_Mesh_Comp_OParam1_Name
				: Resources.AC_Mesh_Comp_OParam1_NickName;
			Params.Output[0].Description = Resources.AC_Mesh_Comp_OParam1_Description;

			base.AddedToDocument(document);
		}
		#endregion
		#region ISolveInstance Implementation

		protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
		{
			// The base solve runs before any input of this component is read.
			base.SolveInstanceInternal(dataAccess);
			var ghpoints = new List<GH_Point>();
			// Index 1 is the first input added after the base registration. hasPoints records
			// whether that list input delivered data.
			var hasPoints = dataAccess.GetDataList(1, ghpoints);
			GH_Curve boundingCurve = null;
			var hasBoundary = dataAccess.GetData(3, ref boundingCurve);
			// Either source is enough. For example, four points and no curve give hasPoints true
			// and hasBoundary false, so the mesh is built from the points with a null curve.
			if (hasPoints || hasBoundary)
			{

				// A missing source is passed as null rather than as an empty list or default
				// curve, so the mesh constructor receives exactly what was supplied.
				List<Point3d> points = hasPoints ? ghpoints.Select(p => p.Value).ToList() : null;
				Curve curve = hasBoundary ? boundingCurve.Value : null;
				Base.AC_Mesh acMesh = new Base.AC_Mesh(points, curve);
				Settings<ArchiCAD.Model.Settings.Mesh> settings = null;
				// Settings are applied only when input 2 delivers a value; otherwise the mesh's
				// Settings property is left as the constructor set it.
				if (dataAccess.GetData(2, ref settings))
				{
					acMesh.Settings = settings.Value;
				}
				// The base mesh is wrapped in the Types.AC_Mesh value before it is set on output
				// 0.
				dataAccess.SetData(0, new ArchiCAD.Types.AC_Mesh(acMesh));
			}
			else {
				// This branch sets no output, only the warning.
				AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, Resources.AC_Mesh_Comp_Error_Failed_to_collect);
			}
		}
		#endregion

		#region Read/Write

		public override bool Read (GH_IReader reader)
		{
			try {
				// Only checks that the "MeshComponent" version entry exists. An older file without
				// it still loads its base state.
				reader.GetVersion("MeshComponent");
			}
			catch (NullReferenceException) {
				// It's an old file.
				return base.Read (reader);
			}
			return base.Read (reader);
		}

		public override bool Write (GH_IWriter writer)
		{
			// The key must match the one Read looks up.
			writer.SetVersion ("MeshComponent", mVersion);
			return base.Write (writer);
		}
		#endregion
	}
}
