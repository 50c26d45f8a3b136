/*
 * Defines a Grasshopper column component that gets its behaviour from AC_Elem and only supplies
 * its labels, icon, identity and a saved version stamp. When the component is added to a document,
 * it relabels input slots 1 to 3 and output slot 0 from resource strings and then calls the base
 * class. Write and Read both use the "ColumnComponent" key, which has no "AC_" prefix unlike most
 * of the other components here.
 */
using Grasshopper;
using Grasshopper.Kernel;
using Rhino.Geometry;
using System;

namespace ArchiCAD.Components
{
	public sealed class AC_Column : AC_Elem
	{
		public AC_Column() :
			base(
				Resources.Resources.AC_Column_Comp_Name,
				Resources.Resources.AC_Column_Comp_NickName,
				Resources.Resources.AC_Column_Comp_Description,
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
				return Resources.ImageResources.Column;
			}
		}

		public override Guid ComponentGuid
		{
			// Saved documents are matched to this class through this GUID, so it must not change.
			get { return new Guid("{479ea999-5f9f-48f9-aa6c-084e64c315c4}"); }
		}



		public override void AddedToDocument(GH_Document document)
		{
			// Slot 0 is not renamed here; relabelling starts at index 1.
			Params.Input[1].Name = Resources.Resources.AC_Column_Comp_IParam1_Name;
			// The full name doubles as the nickname while CanvasFullNames is set.
			Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Column_Comp_IParam1_Name : Resources.Resources.AC_Column_Comp_IParam1_NickName;
			Params.Input[1].Description = Resources.Resources.AC_Column_Comp_IParam1_Description;

			Params.Input[2].Name = Resources.Resources.AC_Column_Comp_IParam2_Name;
			Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Column_Comp_IParam2_Name : Resources.Resources.AC_Column_Comp_IParam2_NickName;
			Params.Input[2].Description = Resources.Resources.AC_Column_Comp_IParam2_Description;

			Params.Input[3].Name = Resources.Resources.AC_Column_Comp_IParam3_Name;
			Params.Input[3].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Column_Comp_IParam3_Name : Resources.Resources.AC_Column_Comp_IParam3_NickName;
			Params.Input[3].Description = Resources.Resources.AC_Column_Comp_IParam3_Description;

			Params.Output[0].Name = Resources.Resources.AC_Column_Comp_OParam1_Name;
			Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Column_Comp_OParam1_Name : Resources.Resources.AC_Column_Comp_OParam1_NickName;
			Params.Output[0].Description = Resources.Resources.AC_Column_Comp_OParam1_Description;

			base.AddedToDocument(document);
		}

		public override bool Read(GH_IO.Serialization.GH_IReader reader)
		{
			try
			{
				// The key keeps its unprefixed spelling; renaming it would break reads of
				// documents already saved with it.
				GH_IO.Types.GH_Version gH_Version = reader.GetVersion("ColumnComponent");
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
				// A NullReferenceException during the version read is ignored, and base.Read still
				// runs. Any other exception propagates to the caller.
				if (ex.GetType() != typeof(NullReferenceException))
				{
					throw;
				}
			}
			return base.Read(reader);
		}

		public override bool Write(GH_IO.Serialization.GH_IWriter writer)
		{
			// This key must stay identical to the one in Read.
			writer.SetVersion("ColumnComponent", this.mVersion);
			return base.Write(writer);
		}
	}
}
