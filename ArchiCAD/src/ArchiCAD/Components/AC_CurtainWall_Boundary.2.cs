/*
 * Defines a Grasshopper component for a curtain wall built from a boundary. It gets its behaviour
 * from AC_Elem and adds only labels, an icon, a fixed identity and a saved version stamp. When the
 * component is placed in a document, it relabels input slots 1 to 3 and output slot 0 from
 * resource strings before calling the base class. Write stores the stamp under
 * "AC_CurtainWallBoundaryComponent" ahead of the base data. Read reads the same key first and then
 * passes the reader to the base.
 */
using Grasshopper;
using Grasshopper.Kernel;
using Rhino.Geometry;
using System;

namespace ArchiCAD.Components
{
	public sealed class AC_CurtainWall_Boundary : AC_Elem
	{
		public AC_CurtainWall_Boundary() :
			base(
				Resources.Resources.AC_CurtainWall_Boundary_Comp_Name,
				Resources.Resources.AC_CurtainWall_Boundary_Comp_NickName,
				Resources.Resources.AC_CurtainWall_Boundary_Comp_Description,
				Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design
				)
		{
			// Version 1.0.0 is written by Write under the key that Read reads.
			this.mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
		}

		protected override System.Drawing.Bitmap Icon
		{
			get
			{
				return Resources.ImageResources.CWBoundary;
			}
		}

		public override Guid ComponentGuid
		{
			// Grasshopper uses this GUID to find the class for a saved component, so changing it
			// would break existing files.
			get { return new Guid("{5C391AEA-D1A9-444C-A11C-F80DB1454C46}"); }
		}



		public override void AddedToDocument(GH_Document document)
		{
			// Slots are relabelled from index 1; slot 0 keeps the label it already has.
			Params.Input[1].Name = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam1_Name;
			// If CanvasFullNames is true, the full name replaces the short nickname on the canvas.
			Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam1_Name : Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam1_NickName;
			Params.Input[1].Description = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam1_Description;

			Params.Input[2].Name = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam2_Name;
			Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam2_Name : Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam2_NickName;
			Params.Input[2].Description = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam2_Description;

			Params.Input[3].Name = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam3_Name;
			Params.Input[3].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam3_Name : Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam3_NickName;
			Params.Input[3].Description = Resources.Resources.AC_CurtainWall_Boundary_Comp_IParam3_Description;

			Params.Output[0].Name = Resources.Resources.AC_CurtainWall_Boundary_Comp_OParam1_Name;
			Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_CurtainWall_Boundary_Comp_OParam1_Name : Resources.Resources.AC_CurtainWall_Boundary_Comp_OParam1_NickName;
			Params.Output[0].Description = Resources.Resources.AC_CurtainWall_Boundary_Comp_OParam1_Description;

			// The base call comes last, after all labels are set.
			base.AddedToDocument(document);
		}

		public override bool Read(GH_IO.Serialization.GH_IReader reader)
		{
			try
			{
				// A reader that holds this key returns the stored stamp. The switch currently
				// reads only the major number.
				GH_IO.Types.GH_Version gH_Version = reader.GetVersion("AC_CurtainWallBoundaryComponent");
				switch (gH_Version.major)
				{
					case 1:
						{
							break;
						}
				}
			}
			catch (Exception ex)
			{
				// Only a NullReferenceException is swallowed, so reading falls through to
				// base.Read; every other exception is rethrown unchanged.
				if (ex.GetType() != typeof(NullReferenceException))
				{
					throw;
				}
			}
			return base.Read(reader);
		}

		public override bool Write(GH_IO.Serialization.GH_IWriter writer)
		{
			// This key must be spelled exactly as in Read.
			writer.SetVersion("AC_CurtainWallBoundaryComponent", this.mVersion);
			return base.Write(writer);
		}
	}
}
