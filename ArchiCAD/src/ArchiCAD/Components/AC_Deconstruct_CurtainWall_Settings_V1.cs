/*
 * Declares a hidden, obsolete Grasshopper component with one curtain wall input and twelve
 * outputs. The outputs cover frame and panel materials, thickness, offset, scheme settings, layer,
 * story, ID, three integer settings and property settings. Inputs and outputs are registered in a
 * fixed order, so their positions are the indices any data access uses. Write stores a version
 * entry under a curtain wall key ahead of the base state, and Read probes that same key, ignores
 * the result and loads the base state.
 */
using System;
using System.Drawing;
using ArchiCAD;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel.Parameters;
using ArchiCAD.PersistentParameters;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;
using Grasshopper.Kernel;

namespace ArchiCAD.Components
{
	/// <summary>
	/// Deconstruct curtain wall settings component
	/// </summary>
	[System.Obsolete]
	public sealed class AC_Deconstruct_CurtainWall_Settings_V1 : AC_Deconstruct_SettingsComponent
	{
		#region Fields

		/// <summary>
		/// Version written under the curtain wall key. It is fixed at 1.0.0 by the constructor, and
		/// Read discards whatever value is stored.
		/// </summary>
		private readonly GH_Version mVersion;

		#endregion

		#region Properties

		/// <inheritdoc />
		protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Settings_CurtainWall_extract;

		/// <inheritdoc />
		public override Guid ComponentGuid => new("{8CCE283F-454F-440E-A83D-B63977EBF31F}");

		/// <summary>
		/// Hidden exposure removes the component from the toolbar, while documents that contain it
		/// still restore it by its GUID.
		/// </summary>
		public override GH_Exposure Exposure => GH_Exposure.hidden;

		#endregion

		#region Constructors

		/// <inheritdoc />
		public AC_Deconstruct_CurtainWall_Settings_V1()
			: base(
				Resources.Resources.AC_Decons_CurtainWallSettings_Name,
				Resources.Resources.AC_Decons_CurtainWallSettings_NickName,
				Resources.Resources.AC_Decons_CurtainWallSettings_Description,
				Resources.Resources.AC_ARCHICAD,
				Resources.Resources.AC_Deconstruct_Settings
			)
		{
			// This is the value passed to SetVersion in Write. Changing it alters only the stored
			// stamp, since Read ignores what it gets back.
			mVersion = new GH_Version(1, 0, 0);
		}

		#endregion

		#region Virtual Methods

		/// <inheritdoc />
		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			// The only input, at index 0.
			pManager.AddParameter(new CurtainWall
			{
				Name = Resources.Resources.AC_CurtainWall_Settings_Comp_OParam1_Name,
				NickName = Resources.Resources.AC_CurtainWall_Settings_Comp_OParam1_NickName,
				Description = Resources.Resources.AC_Decons_CurtainWall_Settings_Comp_IParam1_Description
			});
		}

		/// <inheritdoc />
		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			// Output order fixes the indices: 0 frame material, 1 panel material, 2 thickness, 3
			// offset, 4 scheme settings, 5 layer, 6 story, 7 ID, 8 structural function, 9
			// position, 10 renovation status, 11 property settings. Inserting a registration
			// shifts every later index.
			pManager.AddParameter(new BuildingMaterial
			{
				Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Frame_Material,
				NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_FM,
				Description =
					Resources.Resources
						.CurtainWallSettingsComponent_RegisterInputParams_Building_Material_of_ARCHICAD_Curtain_Wall_Frame_
			});

			// This is a second BuildingMaterial output, so frame and panel materials are told
			// apart by index (0 and 1), not by parameter type.
			pManager.AddParameter(new BuildingMaterial
			{
				Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Panel_Material,
				NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_PM,
				Description =
					Resources.Resources
						.CurtainWallSettingsComponent_RegisterInputParams_Building_Material_of_ARCHICAD_Curtain_Wall_Panel_
			});

			pManager.AddParameter(new Param_Number
			{
				Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Thickness,
				NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Th,
				Description =
					Resources.Resources
						.CurtainWallSettingsComponent_RegisterInputParams_Nominal_Thickness_of_ARCHICAD_Curtain_Wall_System__Zones_and_joined_Walls_will_use_this_value___
			});

			pManager.AddParameter(new Param_Number
			{
				Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Offset,
				NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_O,
				Description =
					Resources.Resources
						.CurtainWallSettingsComponent_RegisterInputParams_Offset_of_the_Panel_s_centerline_from_the_Curtain_Wall_s_reference_line_
			});

			// Index 4 uses the curtain wall scheme parameter type rather than one of the standard
			// Grasshopper parameters.
			pManager.AddParameter(new CurtainWall_Scheme
			{
				Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Scheme_Settings,
				NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_SS,
				Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Description
			});

			pManager.AddParameter(new Layer
			{
				Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Layer,
				NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Ly,
				Description = Resources.Resources.AC_Decons_CW_Settings_Comp_Layer_Description
			});

			pManager.AddParameter(new Story
			{
				Name = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
				NickName = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
				Description = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_CurtainWall_Description
			});

			pManager.AddParameter(new Param_String
			{
				Name = Resources.Resources.AC_Settings_Comp_ID_Name,
				NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
				Description = Resources.Resources.AC_CurtainWall_Settings_Comp_ID_Description
			});

			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
				NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
				Description = Resources.Resources.AC_CurtainWall_Settings_Comp_StructuralFunction_Description
			});

			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.Resources.AC_Settings_Comp_Position_Name,
				NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
				Description = Resources.Resources.AC_CurtainWall_Settings_Comp_Position_Description
			});

			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
				NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
				Description = Resources.Resources.AC_CurtainWall_Settings_Comp_RenovationStatus_Description
			});

			// Last output, at index 11.
			pManager.AddParameter(new PersistentParams.AC_Property_Settings
			{
				Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
				NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
				Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description
			});
		}

		/// <inheritdoc />
		protected override void SolveInstance(IGH_DataAccess dataAccess)
		{
		}

		/// <inheritdoc />
		public override bool Read(GH_IReader reader)
		{
			// A NullReferenceException from the version probe is tolerated, and the base state is
			// still read.
			try
			{
				// ReSharper disable once UnusedVariable
				GH_Version ignored = reader.GetVersion("AC_CurtainWallDeconstructSettingsComponent");
			}
			catch (NullReferenceException)
			{
				return base.Read(reader);
			}

			// Both paths end in base.Read, and the version read above is discarded, so the outcome
			// of the probe never changes what gets loaded.
			return base.Read(reader);
		}

		/// <inheritdoc />
		public override bool Write(GH_IWriter writer)
		{
			// The key must equal the one read in Read.
			writer.SetVersion("AC_CurtainWallDeconstructSettingsComponent", mVersion);
			// Base state follows the version entry, the same order Read expects.
			return base.Write(writer);
		}

		#endregion
	}
}
