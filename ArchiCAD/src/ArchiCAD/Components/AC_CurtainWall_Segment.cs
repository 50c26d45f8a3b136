/*
 * Defines a Grasshopper component for a curtain wall along a line segment. It gets its behaviour
 * from AC_Elem and adds only labels, an icon, a fixed identity and a saved version stamp. When the
 * component is added to a document, it relabels input slots 1 to 5 and output slot 0 from resource
 * strings and then calls the base class. Write stores the stamp under
 * "AC_CurtainWallSegmentComponent" before the base data, and Read reads that key first.
 * AddedToDocument expects the inputs to reach index 5, since indexing past the end throws.
 */
using Grasshopper;
using Grasshopper.Kernel;
using Rhino.Geometry;
using System;

namespace ArchiCAD.Components
{
	public sealed class AC_CurtainWall_Segment : AC_Elem
	{
		public AC_CurtainWall_Segment() :
			base(
				Resources.Resources.AC_CurtainWall_Segment_Comp_Name,
				Resources.Resources.AC_CurtainWall_Segment_Comp_NickName,
				Resources.Resources.AC_CurtainWall_Segment_Comp_Description,
				Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design
				)
		{
			// Version 1.0.0 is what Write saves and what Read will find under the same key.
			this.mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
		}

		protected override System.Drawing.Bitmap Icon
		{
			get
			{
				return Resources.ImageResources.CWLineSegment;
			}
		}

		public override Guid ComponentGuid
		{
			// Grasshopper uses this GUID to find the class for a saved component; a new value
			// would orphan existing saved instances.
			get { return new Guid("{533D9502-F475-40DE-B3E2-7423ABBC032D}"); }
		}



		public override void AddedToDocument(GH_Document document)
		{
			// Relabelling starts at index 1, so slot 0 keeps whatever label it already has.
			Params.Input[1].Name = Resources.Resources.AC_CurtainWall_Segment_Comp_IParam1_Name;
			// When CanvasFullNames is on, the full name is also shown as the nickname.
			Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_CurtainWall_Segment_Comp_IParam1_Name : Resources.Resources.AC_CurtainWall_Segment_Comp_IParam1_NickName;
			Params.Input[1].Description = Resources.Resources.AC_CurtainWall_Segment_Comp_IParam1_Description;

			Params.Input[2].Name = Resources.Resources.AC_CurtainWall_Segment_Comp_IParam2_Name;
			Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_CurtainWall_Segment_Comp_IParam2_Name : Resources.Resources.AC_CurtainWall_Segment_Comp_IParam2_NickName;
			Params.Input[2].Description = Resources.Resources.AC_CurtainWall_Segment_Comp_IParam2_Description;

			Params.Input[3].Name = Resources.Resources.AC_CurtainWall_Segment_Comp_IParam3_Name;
			Params.Input[3].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_CurtainWall_Segment_Comp_IParam3_Name : Resources.Resources.AC_CurtainWall_Segment_Comp_IParam3_NickName;
			Params.Input[3].Description = Resources.Resources.AC_CurtainWall_Segment_Comp_IParam3_Description;

			// Slot 4 uses the IParam4 strings, so the resource number always equals the slot
			// index.
			Params.Input[4].Name = Resources.Resources.AC_CurtainWall_Segment_Comp_IParam4_Name;
			Params.Input[4].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_CurtainWall_Segment_Comp_IParam4_Name : Resources.Resources.AC_CurtainWall_Segment_Comp_IParam4_NickName;
			Params.Input[4].Description = Resources.Resources.AC_CurtainWall_Segment_Comp_IParam4_Description;

			// Input 5 is the highest slot relabelled, so the input list must hold at least six
			// parameters.
			Params.Input[5].Name = Resources.Resources.AC_CurtainWall_Segment_Comp_IParam5_Name;
			Params.Input[5].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_CurtainWall_Segment_Comp_IParam5_Name : Resources.Resources.AC_CurtainWall_Segment_Comp_IParam5_NickName;
			Params.Input[5].Description = Resources.Resources.AC_CurtainWall_Segment_Comp_IParam5_Description;

			Params.Output[0].Name = Resources.Resources.AC_CurtainWall_Segment_Comp_OParam1_Name;
			Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_CurtainWall_Segment_Comp_OParam1_Name : Resources.Resources.AC_CurtainWall_Segment_Comp_OParam1_NickName;
			Params.Output[0].Description = Resources.Resources.AC_CurtainWall_Segment_Comp_OParam1_Description;

			// The base is called last, after all six parameters have their labels.
			base.AddedToDocument(document);
		}

		public override bool Read(GH_IO.Serialization.GH_IReader reader)
		{
			try
			{
				// Read uses the same key that Write sets.
				GH_IO.Types.GH_Version gH_Version = reader.GetVersion("AC_CurtainWallSegmentComponent");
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
				// A NullReferenceException is swallowed so base.Read still runs; any other
				// exception type is rethrown.
				if (ex.GetType() != typeof(NullReferenceException))
				{
					throw;
				}
			}
			return base.Read(reader);
		}

		public override bool Write(GH_IO.Serialization.GH_IWriter writer)
		{
			// This must be spelled exactly as the key in Read.
			writer.SetVersion("AC_CurtainWallSegmentComponent", this.mVersion);
			return base.Write(writer);
		}
	}
}
