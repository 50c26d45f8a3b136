/*
 * Defines a Grasshopper component for a curtain wall drawn along a polyline. It gets its behaviour
 * from AC_Elem and supplies only labels, an icon, a fixed identity and a saved version stamp. When
 * the component is placed in a document, it relabels input slots 1 to 4 and output slot 0 from
 * resource strings, then calls the base class. Write saves the stamp under
 * "AC_CurtainWallPolylineComponent" before the base data, and Read reads that key before letting
 * the base read the rest. The slot indices must exist in the parameter lists when AddedToDocument
 * runs; otherwise indexing throws.
 */
using Grasshopper;
using Grasshopper.Kernel;
using Rhino.Geometry;
using System;

namespace ArchiCAD.Components
{
	public sealed class AC_CurtainWall_Polyline : AC_Elem
	{
		public AC_CurtainWall_Polyline() :
			base(
				Resources.Resources.AC_CurtainWall_Polyline_Comp_Name,
				Resources.Resources.AC_CurtainWall_Polyline_Comp_NickName,
				Resources.Resources.AC_CurtainWall_Polyline_Comp_Description,
				Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design
				)
		{
			// Write saves this 1.0.0 stamp and Read reads it back.
			this.mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
		}

		protected override System.Drawing.Bitmap Icon
		{
			get
			{
				return Resources.ImageResources.CWPolyLine;
			}
		}

		public override Guid ComponentGuid
		{
			// Grasshopper matches saved components to this class by this GUID, so it must stay
			// fixed.
			get { return new Guid("{A9C5044A-7F5D-4D74-BCA2-4CB8A9F4331A}"); }
		}



		public override void AddedToDocument(GH_Document document)
		{
			// Index 0 is not relabelled here; the numbering in the resource names starts at 1 and
			// matches the slot index.
			Params.Input[1].Name = Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam1_Name;
			// CanvasFullNames chooses the nickname: the full name when it is true, the short form
			// when it is false.
			Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam1_Name : Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam1_NickName;
			Params.Input[1].Description = Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam1_Description;

			Params.Input[2].Name = Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam2_Name;
			Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam2_Name : Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam2_NickName;
			Params.Input[2].Description = Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam2_Description;

			Params.Input[3].Name = Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam3_Name;
			Params.Input[3].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam3_Name : Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam3_NickName;
			Params.Input[3].Description = Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam3_Description;

			// Input slot 4 must exist, or this indexer throws.
			Params.Input[4].Name = Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam4_Name;
			Params.Input[4].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam4_Name : Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam4_NickName;
			Params.Input[4].Description = Resources.Resources.AC_CurtainWall_Polyline_Comp_IParam4_Description;

			Params.Output[0].Name = Resources.Resources.AC_CurtainWall_Polyline_Comp_OParam1_Name;
			Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_CurtainWall_Polyline_Comp_OParam1_Name : Resources.Resources.AC_CurtainWall_Polyline_Comp_OParam1_NickName;
			Params.Output[0].Description = Resources.Resources.AC_CurtainWall_Polyline_Comp_OParam1_Description;

			// The base class is called only after every label has been set.
			base.AddedToDocument(document);
		}

		public override bool Read(GH_IO.Serialization.GH_IReader reader)
		{
			try
			{
				// The key has to match the one used in Write.
				GH_IO.Types.GH_Version gH_Version = reader.GetVersion("AC_CurtainWallPolylineComponent");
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
				// A NullReferenceException here is caught and ignored, so base.Read still runs;
				// any other exception is rethrown with its stack trace.
				if (ex.GetType() != typeof(NullReferenceException))
				{
					throw;
				}
			}
			return base.Read(reader);
		}

		public override bool Write(GH_IO.Serialization.GH_IWriter writer)
		{
			// Renaming this key without also changing Read would make saved stamps unreadable.
			writer.SetVersion("AC_CurtainWallPolylineComponent", this.mVersion);
			return base.Write(writer);
		}
	}
}
