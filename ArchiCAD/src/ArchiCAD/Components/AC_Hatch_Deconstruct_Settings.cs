/*
 * Splits one hatch settings value into its separate properties on twelve outputs of a Grasshopper
 * component. SolveInstance reads the single input, checks that it is valid, and writes each
 * property to the output whose index matches its position in RegisterOutputParams. The three pen
 * ids are resolved to pen objects from the active model's pens. Any exception along the way
 * becomes an error message on the component. Write stores a fixed version tag before the base
 * serializer runs, and Read tries to read that tag before handing over to the base reader.
 */
using System;
using System.Drawing;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Settings;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using SettingsPen = ArchiCAD.PersistentParameters.Pen;


namespace ArchiCAD.Components {
	public sealed class AC_Hatch_Deconstruct_Settings : AC_Deconstruct_SettingsComponent {

		#region Component Exposure
		protected override Bitmap Icon {get {return ImageResources.Settings_Hatch_extract;}}

		/// <summary>
		/// Grasshopper identifies saved instances of this component by this GUID, so it must stay
		/// constant for existing definitions to reopen with it.
		/// </summary>
		public override Guid ComponentGuid {
			get {
				return new Guid("{0808038D-ED65-45FB-A3EE-BA99B4AA99BD}");
			}
		}
		#endregion
		/// <summary>
		/// Fixed at 1.0.0 by the constructor and written to the file by Write under the same key
		/// that Read looks up.
		/// </summary>
		private readonly GH_Version mVersion;
		#region Constructor

		public AC_Hatch_Deconstruct_Settings() : base(
			name: Resources.Resources.AC_Decons_Hatch_Settings_Comp_Name,
			nickname: Resources.Resources.AC_Decons_Hatch_Settings_Comp_NickName,
			description: Resources.Resources.AC_Decons_Hatch_Settings_Comp_Description,
			category: Resources.Resources.AC_ARCHICAD,
			subCategory: Resources.Resources.AC_Deconstruct_Settings
		) {
			mVersion = new GH_Version(1, 0, 0);
		}

		#endregion

		/// <summary>
		/// There is one input: a hatch settings value, read by index 0 in SolveInstance.
		/// </summary>
		protected override void RegisterInputParams (GH_InputParamManager pManager) {
			pManager.AddParameter (new PersistentParameters.Settings.Hatch() {
				Name = Resources.Resources.AC_Hatch_Settings_Comp_Cover_OParam1_Name,
				NickName = Resources.Resources.AC_Hatch_Settings_Comp_Cover_OParam1_NickName,
				Description = Resources.Resources.AC_Decons_Hatch_Settings_Comp_IParams1_Description
			});
		}

		/// <summary>
		/// The registration order fixes the output indices used by SetData in SolveInstance.
		/// Inserting or reordering a parameter here shifts every later index, so the two lists must
		/// change together.
		/// </summary>
		protected override void RegisterOutputParams (GH_OutputParamManager pManager) {
			pManager.AddParameter (new Param_String () {Name = Resources.Resources.AC_Decons_Hatch_Settings_Comp_OParams1_Name, NickName = Resources.Resources.AC_Decons_Hatch_Settings_Comp_OParams1_NickName, Description = Resources.Resources.AC_Decons_Hatch_Settings_Comp_OParams1_Description});
			pManager.AddParameter (new PersistentParameters.Attributes.BuildingMaterial () {Name = Resources.Resources.AC_Hatch_Settings_Comp_CutFill_IParam1_Name, NickName = Resources.Resources.AC_Hatch_Settings_Comp_CutFill_IParam1_NickName, Description = Resources.Resources.AC_Hatch_Settings_Comp_CutFill_IParam1_Description});
			pManager.AddParameter (new PersistentParameters.Attributes.FillPattern () {Name = Resources.Resources.AC_Hatch_Settings_Comp_Cover_IParam1_Name, NickName = Resources.Resources.AC_Hatch_Settings_Comp_Cover_IParam1_NickName, Description = Resources.Resources.AC_Hatch_Settings_Comp_Cover_IParam1_Description});
			pManager.AddParameter (new Param_Boolean () {Name = Resources.Resources.AC_Hatch_Settings_Comp_Cover_IParam2_Name, NickName = Resources.Resources.AC_Hatch_Settings_Comp_Cover_IParam2_NickName, Description = Resources.Resources.AC_Hatch_Settings_Comp_Cover_IParam2_Description});
			pManager.AddParameter (new PersistentParameters.Attributes.LineType () {Name = Resources.Resources.AC_Hatch_Settings_Comp_Cover_IParam3_Name, NickName = Resources.Resources.AC_Hatch_Settings_Comp_Cover_IParam3_NickName, Description = Resources.Resources.AC_Hatch_Settings_Comp_Cover_IParam3_Description});
			pManager.AddParameter (new SettingsPen () {Name = Resources.Resources.AC_Hatch_Settings_Comp_Cover_IParam4_Name, NickName = Resources.Resources.AC_Hatch_Settings_Comp_Cover_IParam4_NickName, Description = Resources.Resources.AC_Hatch_Settings_Comp_Cover_IParam4_Description});
			pManager.AddParameter (new SettingsPen () {Name = Resources.Resources.AC_Hatch_Settings_Comp_Cover_IParam5_Name, NickName = Resources.Resources.AC_Hatch_Settings_Comp_Cover_IParam5_NickName, Description = Resources.Resources.AC_Hatch_Settings_Comp_Cover_IParam5_Description});
			pManager.AddParameter (new SettingsPen () {Name = Resources.Resources.AC_Hatch_Settings_Comp_Cover_IParam6_Name, NickName = Resources.Resources.AC_Hatch_Settings_Comp_Cover_IParam6_NickName, Description = Resources.Resources.AC_Hatch_Settings_Comp_Cover_IParam6_Description});
			pManager.AddParameter (new Param_Boolean () {Name = Resources.Resources.AC_Hatch_Settings_Comp_Cover_IParam7_Name, NickName = Resources.Resources.AC_Hatch_Settings_Comp_Cover_IParam7_NickName, Description = Resources.Resources.AC_Hatch_Settings_Comp_Cover_IParam7_Description});
			pManager.AddParameter (new PersistentParameters.Attributes.Layer () {Name = Resources.Resources.AC_Hatch_Settings_Comp_Cover_IParam8_Name, NickName = Resources.Resources.AC_Hatch_Settings_Comp_Cover_IParam8_NickName, Description = Resources.Resources.AC_Decons_Hatch_Settings_Comp_Cover_IParam8_Description});
			pManager.AddParameter (new Param_String () {Name = Resources.Resources.AC_Settings_Comp_ID_Name, NickName = Resources.Resources.AC_Settings_Comp_ID_NickName, Description = Resources.Resources.AC_Fill_Settings_Comp_ID_Description});
			pManager.AddParameter (new Param_Integer() {Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name, NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName, Description = Resources.Resources.AC_Fill_Settings_Comp_RenovationStatus_Description});
		}

		#region Solve

        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {
            try
            {
                Settings<ArchiCAD.Model.Settings.Hatch> hatch = null;
                // If no input value is available, the method returns before setting any output.
                if (!dataAccess.GetData(0, ref hatch)) return;
                // An invalid hatch also exits early, so all twelve outputs stay unset for this
                // solution.
                if (!hatch.IsValid) return;
                // Indices 0 to 11 follow the parameter order in RegisterOutputParams. For example,
                // index 3 is the Param_Boolean registered fourth and receives ShowOutline.
                dataAccess.SetData(0, hatch.Value.FillTypeName);
                dataAccess.SetData(1, hatch.Value.BuildingMaterial);
                dataAccess.SetData(2, hatch.Value.FillPattern);
                dataAccess.SetData(3, hatch.Value.ShowOutline);
                dataAccess.SetData(4, hatch.Value.OutlineType);
                // The outline, foreground and background outputs are pen parameters, so each
                // stored id is looked up in AttributeProvider.ActiveModelPens. This means the
                // output depends on the currently active model's pen table rather than on the
                // hatch alone.
                dataAccess.SetData(5, AttributeProvider.ActiveModelPens[hatch.Value.OutlinePenId]);
                dataAccess.SetData(6, AttributeProvider.ActiveModelPens[hatch.Value.ForegroundPenId]);
                dataAccess.SetData(7, AttributeProvider.ActiveModelPens[hatch.Value.BackgroundPenId]);
                dataAccess.SetData(8, hatch.Value.ShowAreaText);
                dataAccess.SetData(9, hatch.Value.Layer);
                dataAccess.SetData(10, hatch.Value.Id);
                dataAccess.SetData(11, hatch.Value.RenovationStatus);
            }
            catch (Exception eException)
            {
                // Failures in reading, lookup or output are reported as an error balloon on the
                // component instead of escaping SolveInstance.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, eException.Message);
            }
        }
		#endregion
		#region Persistence
		/// <summary>
		/// Reads the version tag only when it can. If GetVersion throws a NullReferenceException,
		/// that is caught and base.Read still runs, so both paths end in the same base
		/// deserialization and return its result.
		/// </summary>
		public override bool Read(GH_IReader reader) {
			try {
				// The returned version is not stored or compared, so reading it does not change
				// how the component loads.
				reader.GetVersion("AC_HatchDeconsSettingsComponent");
			}
			catch (NullReferenceException){
				return base.Read(reader);
			}
			return base.Read(reader);
		}
		 
		public override bool Write(GH_IWriter writer) {
			// The key must match the one Read passes to GetVersion. The base state is written
			// after it.
			writer.SetVersion("AC_HatchDeconsSettingsComponent", mVersion);
			return base.Write(writer);
		}
		#endregion
	}
}
