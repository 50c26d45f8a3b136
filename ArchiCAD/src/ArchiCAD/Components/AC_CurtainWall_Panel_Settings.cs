/*
 * Grasshopper component that turns a name, an optional thickness, an optional ID and optional
 * property settings into a curtain wall panel settings object of GDL panel type. The shared base
 * class adds its own outputs after this component's output and runs its own solve step, and the
 * library part is copied from it afterwards. Inputs are read by index in the order
 * RegisterInputParams adds them, so the two lists must stay aligned. Read and Write put a version
 * entry under a fixed key ahead of the base serialization.
 */
namespace ArchiCAD.Components {
	public sealed class AC_CurtainWall_Panel_Settings : AC_GDL_Settings {
		/// <summary>
		/// Version written on every save; Read fetches the entry under the same key but never
		/// compares it with this value.
		/// </summary>
		private readonly GH_IO.Types.GH_Version mVersion;
		protected override System.Drawing.Bitmap Icon {
			get {
				return ArchiCAD.Resources.ImageResources.Settings_CWPanel_General;
			}
		}
		public override System.Guid ComponentGuid {
			get { return new System.Guid ("{5ADAF04D-264E-4E89-9CD8-16F5EB92431F}"); }
		}

		public AC_CurtainWall_Panel_Settings () :
			base (ArchiCAD.Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Name,
				  ArchiCAD.Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_NickName,
				  ArchiCAD.Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Description,
				  ArchiCAD.Resources.Resources.AC_ARCHICAD,
				  ArchiCAD.Resources.Resources.AC_Settings
			)
		{
			// Tells the shared GDL settings base which element kind this component configures, set
			// before any solve.
			mGDLType = ArchiCAD.Base.AC_Elem_Type.CurtainWall_Panel;
			mVersion = new GH_IO.Types.GH_Version (1, 0, 0);
		}

		protected override void RegisterInputParams (Grasshopper.Kernel.GH_Component.GH_InputParamManager pManager)
		{
			// Index 0, the name; Optional is left at its default, so Grasshopper will not solve
			// the component until a name is supplied.
			pManager.AddParameter (new Grasshopper.Kernel.Parameters.Param_String () {
				Name			= ArchiCAD.Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_IParam6_Name,
				NickName		= ArchiCAD.Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_IParam6_NickName,
				Description		= ArchiCAD.Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_IParam6_Description
			});

			// Index 1 thickness, index 2 ID and index 3 property settings are all optional.
			pManager.AddParameter (new Grasshopper.Kernel.Parameters.Param_Number () {
				Name		 = ArchiCAD.Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_IParam1_Name,
				NickName	 = ArchiCAD.Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_IParam1_NickName,
				Description	 = ArchiCAD.Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_IParam1_Description,
				Optional	 = true
			});
			
			pManager.AddParameter (new Grasshopper.Kernel.Parameters.Param_String () {
				Name		= ArchiCAD.Resources.Resources.AC_Settings_Comp_ID_Name,
				NickName	= ArchiCAD.Resources.Resources.AC_Settings_Comp_ID_NickName,
				Description	= ArchiCAD.Resources.Resources.AC_CWPanel_Settings_Comp_ID_Description,
				Optional	= true
			});

			pManager.AddParameter (new ArchiCAD.PersistentParams.AC_Property_Settings () {
				Name		= ArchiCAD.Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
				NickName	= ArchiCAD.Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
				Description	= ArchiCAD.Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
				Optional	= true
			});
		}

		protected override void RegisterOutputParams (Grasshopper.Kernel.GH_Component.GH_OutputParamManager pManager)
		{
			pManager.AddParameter (new ArchiCAD.PersistentParameters.Settings.CurtainWall_Panel () {
				Name		 = ArchiCAD.Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Gdl_OParam1_Name,
				NickName	 = ArchiCAD.Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Gdl_OParam1_NickName,
				Description	 = ArchiCAD.Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Gdl_OParam1_Description
			});

			// Base outputs are added after the panel output, which keeps it at index 0 for
			// SetData.
			base.RegisterOutputParams (pManager);
		}

		protected override void SolveInstance (Grasshopper.Kernel.IGH_DataAccess dataAccess)
		{
			try {
				ArchiCAD.Model.Settings.CurtainWall_Panel param = new ArchiCAD.Model.Settings.CurtainWall_Panel ();

				// mLibPart is copied only after the base solve step, so it carries whatever that
				// step leaves in it for this run.
				base.SolveInstance (dataAccess);
				param.LibPart	 = mLibPart;
				param.PanelType	 = ArchiCAD.Base.AC_CurtainWall_Panel_Type.AC_Gdl;

				Grasshopper.Kernel.Types.GH_String inputName = null;
				// Each input is applied only when GetData succeeds; an absent optional input
				// leaves the new object's default in place.
				if (dataAccess.GetData (0, ref inputName)) {
					param.Name	= inputName.Value;
				}

				Grasshopper.Kernel.Types.GH_Number inputThickness = null;
				if (dataAccess.GetData (1, ref inputThickness)) {
					param.Thickness	= inputThickness.Value;
				}

				Grasshopper.Kernel.Types.GH_String inputId = null;
				if (dataAccess.GetData (2, ref inputId)) {
					param.Id = inputId.Value;
				}

				ArchiCAD.Types.AC_PropertySettings inputPropertySettings = null;
				if (dataAccess.GetData (3, ref inputPropertySettings)) {
					param.PropertySettings	= inputPropertySettings.Value;
				}

				dataAccess.SetData (0, param);
			} catch (System.Exception ex) {
				// Any failure becomes an error message on the component plus a null output, so
				// downstream components receive no panel.
				AddRuntimeMessage (Grasshopper.Kernel.GH_RuntimeMessageLevel.Error, ex.Message);
				dataAccess.SetData (0, null);
			}
		}

		public override bool Read (GH_IO.Serialization.GH_IReader reader)
		{
			try {
				// The returned version is discarded; the call checks that the entry can be read,
				// and a NullReferenceException from it makes the load fail before base data is
				// touched.
				reader.GetVersion ("AC_CwPanelSettingsComponent");
			} catch (System.NullReferenceException) {
				return false;
			}

			return base.Read (reader);
		}

		public override bool Write (GH_IO.Serialization.GH_IWriter writer)
		{
			// Written before the base data, under the same key Read checks.
			writer.SetVersion ("AC_CwPanelSettingsComponent", mVersion);
			return base.Write (writer);
		}
	}
}
