/*
 * Defines a Grasshopper component that builds a curtain wall from a boundary curve and a point,
 * with optional settings, and outputs it wrapped for downstream components. Inputs are registered
 * after the base inputs, so the curve, point and settings are at indices 1 to 3 and the wall is
 * output at index 0. When the component is added to a document, those parameters' labels are
 * refreshed from resources. Solving reads the curve and point, builds the wall, applies any
 * settings and emits the result. Saving writes a version entry under a fixed key; reading looks
 * for that key and then always defers to the base data.
 */
using System;
using System.Drawing;
using ArchiCAD.Base;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParams;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GH_IO.Types;
using GH_IO.Serialization;
using Rhino.Geometry;
using Types = ArchiCAD.Types;
using Model = ArchiCAD.Model;
using Resources = ArchiCAD.Resources;

namespace ArchiCAD.Components
{
	public sealed class AC_CurtainWall_Boundary : AC_Elem
	{
		protected override Bitmap Icon => Resources.ImageResources.CWBoundary;

		/// <summary>
		/// Grasshopper uses this fixed GUID to recognise the component type in saved documents, so
		/// changing it stops existing files from matching this class.
		/// </summary>
		public override Guid ComponentGuid => new Guid("{5C391AEA-D1A9-444C-A11C-F80DB1454C46}");

		/// <summary>
		/// Set to 1.0.0 in the constructor and only used by Write as the stored version.
		/// </summary>
		private readonly GH_Version mVersion;

		public AC_CurtainWall_Boundary() : base(Resources.Resources.AC_CurtainWall_Boundary_Comp_Name,
			Resources.Resources.AC_CurtainWall_Boundary_Comp_NickName, Resources.Resources.AC_CurtainWall_Boundary_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design)
		{
			mVersion = new GH_Version(1, 0, 0);
		}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			// The base inputs come first, which is why the three inputs added here are addressed
			// as indices 1 to 3 elsewhere; reordering these calls shifts every index used in
			// AddedToDocument and SolveInstanceInternal.
			base.RegisterInputParams(pManager);
			pManager.AddParameter(new Param_Curve {
				Name = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam1_Name,
				NickName = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam1_NickName,
				Description = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam1_Description,
				Access = GH_ParamAccess.item,
			});
			pManager.AddParameter(new Param_Point {
				Name = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam2_Name,
				NickName = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam2_NickName,
				Description = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam2_Description,
				Access = GH_ParamAccess.item,
			});
			// Marked optional so the component still solves without settings; GetData at index 3
			// then returns false and the wall keeps the settings it was built with.
			pManager.AddParameter(new CurtainWall {
				Name = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam3_Name,
                NickName = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam3_NickName,
				Description = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam3_Description,
				Optional = true
			});
		}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			pManager.AddParameter(new PersistentParams.AC_CurtainWall {
				Name = Resources.Resources.AC_CurtainWall_Boundary_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_CurtainWall_Boundary_Comp_OParam1_NickName,
				Description = Resources.Resources.AC_CurtainWall_Boundary_Comp_OParam1_Description,
				Access = GH_ParamAccess.item
			});
		}

		/// <summary>
		/// Resets the names and descriptions of inputs 1 to 3 and output 0 before the base handles
		/// the document. When CentralSettings.CanvasFullNames is true, the full name is also used
		/// as the nickname.
		/// </summary>
		public override void AddedToDocument(GH_Document document)
		{
			((IGH_InstanceDescription)Params.Input[1]).Name = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam1_Name;
			((IGH_InstanceDescription)Params.Input[1]).NickName = CentralSettings.CanvasFullNames
				? Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam1_Name : Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam1_NickName;
			((IGH_InstanceDescription)Params.Input[1]).Description = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam1_Description;

			((IGH_InstanceDescription)Params.Input[2]).Name = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam2_Name;
			((IGH_InstanceDescription)Params.Input[2]).NickName = CentralSettings.CanvasFullNames
				? Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam2_Name : Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam2_NickName;
			((IGH_InstanceDescription)Params.Input[2]).Description = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam2_Description;

			((IGH_InstanceDescription)Params.Input[3]).Name = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam3_Name;
			((IGH_InstanceDescription)Params.Input[3]).NickName = CentralSettings.CanvasFullNames
				? Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam3_Name : Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam3_NickName;
			((IGH_InstanceDescription)Params.Input[3]).Description = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam3_Description;

			((IGH_InstanceDescription)Params.Output[0]).Name = Resources.Resources.AC_CurtainWall_Boundary_Comp_OParam1_Name;
			((IGH_InstanceDescription)Params.Output[0]).NickName = CentralSettings.CanvasFullNames
				? Resources.Resources.AC_CurtainWall_Boundary_Comp_OParam1_Name : Resources.Resources.AC_CurtainWall_Boundary_Comp_OParam1_NickName;
			((IGH_InstanceDescription)Params.Output[0]).Description = Resources.Resources.AC_CurtainWall_Boundary_Comp_OParam1_Description;

			base.AddedToDocument(document);
		}

		/// <summary>
		/// Produces no output when the curve or point is missing or invalid, because each check
		/// returns before SetData is reached.
		/// </summary>
		protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
		{
			// The base step runs first, before any of this component's inputs are read.
			base.SolveInstanceInternal(dataAccess);

			GH_Curve curveGoo = null;
			if (!dataAccess.GetData(1, ref curveGoo) || !curveGoo.IsValid) {
				return;
			}

			GH_Point pointGoo = null;
			if (!dataAccess.GetData(2, ref pointGoo) || !pointGoo.IsValid) {
				return;
			}

			// The curve and point values go straight to the constructor.
			Base.AC_CurtainWall curtainWall = new Base.AC_CurtainWall(curveGoo.Value, pointGoo.Value);
			Types.Settings<Model.Settings.CurtainWall> settings = null;
			// A settings input that is present replaces the wall's Settings with its Value.
			if (dataAccess.GetData(3, ref settings)) {
				curtainWall.Settings = settings.Value;
			}

			dataAccess.SetData(0, new Types.AC_CurtainWall(curtainWall));
		}

		public override bool Read(GH_IReader reader)
		{
			// A file saved without the version entry makes GetVersion throw
			// NullReferenceException; that is tolerated and the base data is still read.
			try {
				// The returned version is not compared with mVersion, so the outcome depends only
				// on base.Read.
				reader.GetVersion("AC_CurtainWallBoundaryComponent");
			} catch (NullReferenceException) {
				return base.Read(reader);
			}
			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			// Writes the same key that Read expects, so the two strings must stay identical.
			writer.SetVersion("AC_CurtainWallBoundaryComponent", mVersion);
			return base.Write(writer);
		}
	}
}
