/*
 * Defines a Grasshopper beam component that gets its behaviour from AC_Elem and only adds its
 * labels, icon, identity and a saved version stamp. When the component is placed in a document, it
 * relabels input slots 1 and 2 and output slot 0 from resource strings and then calls the base
 * class. Write stores the stamp under "AC_BeamComponent" before the base data, and Read reads that
 * key back before the base reads the rest.
 */
using Grasshopper;
using Grasshopper.Kernel;
using Rhino.Geometry;
using System;

namespace ArchiCAD.Components
{
	public sealed class AC_Beam : AC_Elem
	{
		public AC_Beam() :
			base(
				Resources.Resources.AC_Beam_Comp_Name,
				Resources.Resources.AC_Beam_Comp_NickName,
				Resources.Resources.AC_Beam_Comp_Description,
				Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design
				)
		{
			// Write saves version 1.0.0, and Read looks for it under the same key.
			this.mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
		}

		protected override System.Drawing.Bitmap Icon
		{
			get
			{
				return Resources.ImageResources.Beam;
			}
		}

		public override Guid ComponentGuid
		{
			get
			{
				// Grasshopper finds the class for a saved component by this GUID, so changing it
				// would stop existing files from loading this component.
				return new Guid("{77B6911B-F6BF-46FE-98D5-65552295C609}");
			}
		}

		public override void AddedToDocument(GH_Document document)
		{
			Params.Input[1].Name = Resources.Resources.AC_Beam_Comp_IParam1_Name;
			// When CanvasFullNames is on, the canvas nickname is the full name; otherwise it is
			// the short nickname resource.
			Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Beam_Comp_IParam1_Name : Resources.Resources.AC_Beam_Comp_IParam1_NickName;
			Params.Input[1].Description = Resources.Resources.AC_Beam_Comp_IParam1_Description;

			Params.Input[2].Name = Resources.Resources.AC_Beam_Comp_IParam2_Name;
			Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Beam_Comp_IParam2_Name : Resources.Resources.AC_Beam_Comp_IParam2_NickName;
			Params.Input[2].Description = Resources.Resources.AC_Beam_Comp_IParam2_Description;

			Params.Output[0].Name = Resources.Resources.AC_Beam_Comp_OParam1_Name;
			Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Beam_Comp_OParam1_Name : Resources.Resources.AC_Beam_Comp_OParam1_NickName;
			Params.Output[0].Description = Resources.Resources.AC_Beam_Comp_OParam1_Description;

			base.AddedToDocument(document);
		}

		public override bool Read(GH_IO.Serialization.GH_IReader reader)
		{
			try
			{
				GH_IO.Types.GH_Version gH_Version = reader.GetVersion("AC_BeamComponent");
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
				// Only a NullReferenceException is swallowed, and loading then goes on to the base
				// read. Any other exception is rethrown with `throw;`, which keeps its stack
				// trace.
				if (ex.GetType() != typeof(NullReferenceException))
				{
					throw;
				}
			}
			return base.Read(reader);
		}

		public override bool Write(GH_IO.Serialization.GH_IWriter writer)
		{
			// This key must match the one Read asks for, or saved files would not find the stamp.
			writer.SetVersion("AC_BeamComponent", this.mVersion);
			return base.Write(writer);
		}
	}
}
