/*
 * Builds a polyline settings object from up to five optional inputs (line type, pen, layer, line
 * category and renovation status) and sends it out on the single output. Each input that supplies
 * a value overwrites the matching field of a settings object that is created fresh on every solve.
 * Inputs left empty keep whatever that object starts with. A version tag is written when the
 * component is saved.
 */
using System;
using System.Drawing;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Components
{
	using Resources = global::ArchiCAD.Resources.Resources;

	public sealed class AC_Polyline_Settings : AC_SettingsComponent
	{
		/// <summary>
		/// Version written into saved files under "AC_PolylineSettingsComponent" by Write; the
		/// constructor sets it to 1.0.0.
		/// </summary>
		private readonly GH_Version mVersion;

		protected override System.Drawing.Bitmap Icon => ImageResources.Settings_PolyLine_General;
		public override Guid ComponentGuid => new Guid("{A1DE8B0B-6C6D-41AB-BA77-50B84224019F}");

		public AC_Polyline_Settings() : base(Resources.AC_Polyline_Settings_Comp_Name, Resources.AC_Polyline_Settings_Comp_NickName, Resources.AC_Polyline_Settings_Comp_Description, Resources.AC_ARCHICAD, Resources.AC_Settings)
		{
			mVersion = new GH_Version(1, 0, 0);
		}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			// All five inputs are Optional, so SolveInstance still runs when any of them is empty.
			// The order of registration fixes the indices 0–4 that SolveInstance reads.
			pManager.AddParameter(new LineType() { Name = Resources.AC_Polyline_Settings_Comp_IParam1_Name, NickName = Resources.AC_Polyline_Settings_Comp_IParam1_NickName, Description = Resources.AC_Polyline_Settings_Comp_IParam1_Description, Optional = true });
			pManager.AddParameter(new PersistentParameters.Pen() { Name = Resources.AC_Polyline_Settings_Comp_IParam2_Name, NickName = Resources.AC_Polyline_Settings_Comp_IParam2_NickName, Description = Resources.AC_Polyline_Settings_Comp_IParam2_Description, Optional = true });
			pManager.AddParameter(new Layer() { Name = Resources.AC_Polyline_Settings_Comp_IParam3_Name, NickName = Resources.AC_Polyline_Settings_Comp_IParam3_NickName, Description = Resources.AC_Polyline_Settings_Comp_IParam3_Description, Optional = true });
			pManager.AddParameter(new Param_Integer(){ Name = Resources.AC_Settings_Comp_LineCategory_Name, NickName = Resources.AC_Settings_Comp_LineCategory_NickName, Description = Resources.AC_Polyline_Settings_Comp_LineCategory_Description, Optional = true });
			pManager.AddParameter(new Param_Integer(){ Name = Resources.AC_Settings_Comp_RenovationStatus_Name, NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName, Description = Resources.AC_Polyline_Settings_Comp_RenovationStatus_Description, Optional = true });
		}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			pManager.AddParameter(new ArchiCAD.PersistentParameters.Settings.Polyline() { Name = Resources.AC_Polyline_Settings_Comp_OParam1_Name, NickName = Resources.AC_Polyline_Settings_Comp_OParam1_NickName, Description = Resources.AC_Polyline_Settings_Comp_OParam1_Description });
		}

		protected override void SolveInstance(IGH_DataAccess dataAccess)
		{
			try {
				// A new object is created on each solve, so values from an earlier run never carry
				// over. Fields whose input is empty keep what this type's constructor gives them.
				var data = new global::ArchiCAD.Model.Settings.Polyline();

				global::ArchiCAD.Types.Ref<global::ArchiCAD.Model.Attributes.LineType> lineType = null;
				if (dataAccess.GetData(0, ref lineType))
				{
					data.LineType = lineType.Value;
				}

				global::ArchiCAD.Types.GeneralData<global::ArchiCAD.Model.Pen> pen = null;
				if (dataAccess.GetData(1, ref pen))
				{
					// Only the pen's Index is stored on the settings, not the pen object.
					data.PenId = pen.Value.Index;
				}

				global::ArchiCAD.Types.Ref<global::ArchiCAD.Model.Attributes.Layer> layer = null;
				if (dataAccess.GetData(2, ref layer))
				{
					data.Layer = layer.Value;
				}

				GH_Integer lineCategory = null;
				if (dataAccess.GetData(3, ref lineCategory))
				{
					// The integer is passed through without a range check.
					data.LineCategory = lineCategory.Value;
				}

				GH_Integer RenovationStatus = null;
				if (dataAccess.GetData(4, ref RenovationStatus))
				{
					data.RenovationStatus = RenovationStatus.Value;
				}

				// Index 0 is the only output registered in RegisterOutputParams.
				dataAccess.SetData(0, data);
			}
			catch (Exception exc) {
				// Any exception from reading inputs or filling the settings becomes an error
				// message on the component.
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, exc.Message);
				// Clearing the output means downstream components get no settings rather than a
				// partly filled object.
				dataAccess.SetData(0, null);
			}
		}

		public override bool Read(GH_IReader reader)
		{
			try {
				var version = reader.GetVersion("AC_PolylineSettingsComponent");
			}
			catch (NullReferenceException) {
				// Both paths end in base.Read, so a NullReferenceException while reading the
				// version entry doesn't stop the rest of the component state from loading.
				return base.Read(reader);
			}

			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			writer.SetVersion("AC_PolylineSettingsComponent", mVersion);

			return base.Write(writer);
		}
	}
}
