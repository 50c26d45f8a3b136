/*
 * Builds curtain-wall panel settings for a GDL library part. SolveInstance first runs the base
 * AC_GDL_Settings solve, then copies mLibPart and each supplied input into a new
 * ArchiCAD.Model.Settings.CurtainWall_Panel, and emits it at output 0. Inputs are read by index,
 * matching the order in which RegisterInputParams adds them, and the panel output is registered
 * ahead of the base outputs. The constructor sets the inherited mGDLType to
 * AC_Elem_Type.CurtainWall_Panel. The component is obsolete and hidden, and it saves a 2.0.0
 * version under a key that AC_CurtainWall_Panel_Settings_V1 also uses.
 */
namespace ArchiCAD.Components
{
	using System;
	using System.Drawing;

	using GH_IO.Serialization;
	using GH_IO.Types;

	using Grasshopper.Kernel;
	using Grasshopper.Kernel.Parameters;
	using Grasshopper.Kernel.Types;

	using ArchiCAD.Base;
	using ArchiCAD.PersistentParameters.Settings;
	using ArchiCAD.Resources;
	using Types;

    [Obsolete]
	public sealed class AC_CurtainWall_Panel_Settings_V2 : AC_GDL_Settings
	{
		#region Fields

		private readonly GH_Version mVersion;

		#endregion Fields

		#region Properties

		protected override Bitmap Icon
		{
			get
			{
				return ImageResources.Settings_CWPanel_General;
			}
		}

		public override Guid ComponentGuid
		{
			get
			{
				return new Guid("{2E22FECE-949E-4725-AF45-914C0A8250AB}");
			}
		}

		public override GH_Exposure Exposure
		{
            get { return GH_Exposure.hidden; }
		}

		#endregion Properties

		#region Contsructors

		public AC_CurtainWall_Panel_Settings_V2() : base(Resources.AC_CurtainWall_Panel_Settings_Comp_Name, Resources.AC_CurtainWall_Panel_Settings_Comp_NickName, Resources.AC_CurtainWall_Panel_Settings_Comp_Description, Resources.AC_ARCHICAD, Resources.AC_Settings)
		{
			mGDLType = AC_Elem_Type.CurtainWall_Panel;
			mVersion = new GH_Version(2, 0, 0);
		}

		#endregion Contsructors

		#region Protcected Methods

		/// <summary>
		/// Does not call base.RegisterInputParams, so these five are the only inputs this override
		/// adds, at indices 0 to 4 as read in SolveInstance.
		/// </summary>
		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			// The name input is the only one not marked Optional, so Grasshopper will not solve
			// the component while it is empty.
			pManager.AddParameter(new Param_String
			{
				Name = Resources.AC_CurtainWall_Panel_Settings_Comp_IParam6_Name,
				NickName = Resources.AC_CurtainWall_Panel_Settings_Comp_IParam6_NickName,
				Description = Resources.AC_CurtainWall_Panel_Settings_Comp_IParam6_Description
			});

			pManager.AddParameter(new Param_Number
			{
				Name = Resources.AC_CurtainWall_Panel_Settings_Comp_IParam1_Name,
				NickName = Resources.AC_CurtainWall_Panel_Settings_Comp_IParam1_NickName,
				Description = Resources.AC_CurtainWall_Panel_Settings_Comp_IParam1_Description,
				Optional = true
			});

			pManager.AddParameter(new Param_String
			{
				Name = Resources.AC_Settings_Comp_ID_Name,
				NickName = Resources.AC_Settings_Comp_ID_NickName,
				Description = Resources.AC_CWPanel_Settings_Comp_ID_Description,
				Optional = true
			});

			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
				NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
				Description = Resources.AC_CWPanel_Settings_Comp_RenovationStatus_Description,
				Optional = true
			});

			pManager.AddParameter(new PersistentParams.AC_Property_Settings
			{
				Name = Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
				NickName = Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
				Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
				Optional = true
			});
		}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			pManager.AddParameter(new CurtainWall_Panel
			{
				Name = Resources.AC_CurtainWall_Panel_Settings_Comp_Gdl_OParam1_Name,
				NickName = Resources.AC_CurtainWall_Panel_Settings_Comp_Gdl_OParam1_NickName,
				Description = Resources.AC_CurtainWall_Panel_Settings_Comp_Gdl_OParam1_Description
			});
			// Base outputs are appended after the panel, which keeps the panel at index 0, where
			// both SolveInstance and the catch block write.
			base.RegisterOutputParams(pManager);
		}

		protected override void SolveInstance(IGH_DataAccess dataAccess)
		{
			try
			{
				ArchiCAD.Model.Settings.CurtainWall_Panel panelSettings = new ArchiCAD.Model.Settings.CurtainWall_Panel();

				// The base solve runs before mLibPart is copied. Moving the copy above this call
				// would capture the field as it stood before the base solve.
				base.SolveInstance(dataAccess);

				panelSettings.LibPart = mLibPart;
				// The panel type is always AC_Gdl, whatever the inputs are.
				panelSettings.PanelType = AC_CurtainWall_Panel_Type.AC_Gdl;

				// name
				GH_String name = null;
				// GetData returns false when no value arrives, leaving the property at whatever a
				// new CurtainWall_Panel starts with. The four inputs below follow the same
				// pattern.
				if (dataAccess.GetData(0, ref name))
				{
					panelSettings.Name = name.Value;
				}

				// thickness
				GH_Number thickness = null;
				if (dataAccess.GetData(1, ref thickness))
				{
					panelSettings.Thickness = thickness.Value;
				}

				// id
				GH_String id = null;
				if (dataAccess.GetData(2, ref id))
				{
					panelSettings.Id = id.Value;
				}

				// renovation status
				GH_Integer renovationStatus = null;
				if (dataAccess.GetData(3, ref renovationStatus))
				{
					panelSettings.RenovationStatus = renovationStatus.Value;
				}

				// Property Settings
				AC_PropertySettings propertySettings = null;
				if (dataAccess.GetData(4, ref propertySettings))
				{
					// Stores the wrapped Value rather than the AC_PropertySettings goo itself.
					panelSettings.PropertySettings = propertySettings.Value;
				}

				dataAccess.SetData(0, panelSettings);
			}
			catch (Exception e)
			{
				// Any exception, whether from the base solve or from an assignment, becomes an
				// Error message carrying its text. Only output 0 is cleared here.
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
				dataAccess.SetData(0, null);
			}
		}

		#endregion Protcected Methods

		#region Serialization

		public override Boolean Read(GH_IReader reader)
		{
			try
			{
				// Only probes the version entry; a NullReferenceException is tolerated and the base
				// data is still read.
				reader.GetVersion("AC_CwPanelSettingsComponent");
			}
			catch (NullReferenceException)
			{
				return base.Read(reader);
			}
			return base.Read(reader);
		}

		public override Boolean Write(GH_IWriter writer)
		{
			// Version first, then the base data, so Read can probe the key before calling
			// base.Read.
			writer.SetVersion("AC_CwPanelSettingsComponent", mVersion);

			return base.Write(writer);
		}

		#endregion Serialization
	}
}
