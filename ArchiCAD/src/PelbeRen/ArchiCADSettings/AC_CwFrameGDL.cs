/*
 * Builds curtain wall frame settings that use a library part as the frame and outputs them for use
 * elsewhere in the definition. It derives from AC_GDLSubComponent, and SolveInstance runs the base
 * solve first, then copies the inherited LibPart into a new CurtainWallFrameSettings tagged
 * CW_Frame_GDL. Optional size inputs are checked for sign, converted with
 * Utility.Geometry.Convert_ToAC and stored. A boolean sets the own-material flag directly.
 * Property settings, ID and renovation status are applied in the same layered order as the
 * butt-glazed component before the settings are wrapped in AC_CwFrameSettings.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using PelbeRen.ArchiCADAttributes;


namespace PelbeRen.ArchiCADSettings
{
	/// <summary>
	/// The PelbeRen's AC_CwFrameGDL class.
	/// </summary>
	sealed class AC_CwFrameGDL : AC_GDLSubComponent
	{
		/// <summary>
		/// Sets tooltip icon for a component.
		/// </summary>
		public override System.Drawing.Bitmap Icon
		{
			get { return PelbeRen.Resources.Resources.Settings_CWFrame_LibPart; }
		}

		public override Guid Guid {
			get { return new Guid("FAE41D17-CCF7-4E4F-9906-7A5054E9A2BB"); }
		}

		/// <summary>
		/// Sets name to the component.
		/// </summary>
		public override string Name
		{
			get { return Resources.Resources.AC_CwFrameGDL_Name_CW_Frame_Settings_LibPart; }
		}

		/// <summary>
		/// Sets nickname to the component.
		/// </summary>
		public override string NickName
		{
			get { return Resources.Resources.AC_CwFrameGDL_NickName_CWFSetL; }
		}

		/// <summary>
		/// Sets description to the component.
		/// </summary>
		public override string Description
		{
			get { return Resources.Resources.AC_CwFrameGDL_Description_; }
		}

		/// <summary>
		/// Constructor to the component.
		/// Implements inputs and outputs.
		/// </summary>
		public AC_CwFrameGDL() :
			base()
		{
			// Input indices follow registration order: 0 width, 1 depth, 2 offset, 3 gap depth, 4
			// gap width, 5 override surface, 6 ID, 7 renovation, 8 property settings.
			// SolveInstance reads them by these numbers, so reordering here means updating every
			// GetData index.
			RegisterInputParam(new Param_Number
			{
				Name = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Width__a_,
				NickName = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_W_a_,
				Description = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Width_of_ARCHICAD_Curtain_Wall_Frame,
				Access = GH_ParamAccess.item,
				Optional = true
			});

			RegisterInputParam(new Param_Number
			{
				Name = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Depth__b_,
				NickName = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_D_b_,
				Description = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Depth_of_ARCHICAD_Curtain_Wall_Frame,
				Access = GH_ParamAccess.item,
				Optional = true
			});

			RegisterInputParam(new Param_Number
			{
				Name = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Offset__h_,
				NickName = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_O_h_,
				Description = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Frame_back_s_offset_from_the_Panel_s_centerline_of_ARCHICAD_Curtain_Wall_Frame,
				Access = GH_ParamAccess.item,
				Optional = true
			});

			RegisterInputParam(new Param_Number
			{
				Name = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Gap_Depth__d_,
				NickName = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_GD_d_,
				Description = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Panel_insertion_gap_depth_of_ARCHICAD_Curtain_Wall_Frame,
				Access = GH_ParamAccess.item,
				Optional = true
			});

			// Gap width is an extra input in this variant, and it moves the override flag and
			// every input after it up one index compared with the butt-glazed layout.
			RegisterInputParam(new Param_Number
			{
				Name = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Gap_Width__w_,
				NickName = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_GW_w_,
				Description = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Panel_insertion_gap_width_of_ARCHICAD_Curtain_Wall_Frame,
				Access = GH_ParamAccess.item,
				Optional = true
			});

			// Here the surface choice is a boolean, not a material value. No material is read or
			// stored.
			RegisterInputParam(new Param_Boolean
			{
				Name = Resources.Resources.AC_CwFrameGDL_AC_CwFrameGDL_Override_Surface,
				NickName = Resources.Resources.AC_CwFrameGDL_AC_CwFrameGDL_OS_,
				Description = Resources.Resources.AC_CwFrameGDL_AC_CwFrameGDL_,
				Access = GH_ParamAccess.item,
				Optional = true
			});

			RegisterInputParam(new Param_String
            {
				Name = Resources.Resources.PropertySettings_InputParam_ID_Name,
				NickName = Resources.Resources.PropertySettings_InputParam_ID_NickName,
				Description = Resources.Resources.PropertySettings_InputParam_ID_Description,
				Optional = true
			});
			RegisterInputParam(new Param_Integer
			{
				Name = Resources.Resources.PropertySettings_InputParam_Renovation_Name,
				NickName = Resources.Resources.PropertySettings_InputParam_Renovation_NickName,
				Description = Resources.Resources.PropertySettings_InputParam_Renovation_Description,
				Optional = true
			});
			RegisterInputParam(new PropertySettingsParameter
			{
				Name = Resources.Resources.PropertySettingsParameter_Name,
				NickName = Resources.Resources.PropertySettings_InputParam_Property_NickName,
				Description = Resources.Resources.PropertySettings_InputParam_Property_Description,
				Optional = true
			});
			// Two outputs are registered: index 0 for the frame settings and index 1 for a string.
			RegisterOutputParam(new AC_CwFrameSettingsParam
			{
				Name = Resources.Resources.AC_CwFrameSettings_TypeDescription_CW_Frame_Settings,
				NickName = Resources.Resources.AC_CwFrameComponent_FullNamesChanged_S,
				Description = Resources.Resources.AC_CwFrameComponent_RegisterOutputParams_Resulting_ARCHICAD_Curtain_Wall_Frame_Settings
			});
			RegisterOutputParam(new Param_String
			{
				Name = Resources.Resources.AC_LibPartCwFrame_OP1_Name,
				NickName = Resources.Resources.AC_LibPartCwFrame_OP1_NickName,
				Description = Resources.Resources.AC_LibPartCwFrame_OP1_Description
			});
		}

		/// <summary>
		/// This is the method that actually does the work.
		/// </summary>
		/// <param name="DA">
		/// The DA object is used to retrieve from inputs and store in outputs.
		/// </param>
		public override void SolveInstance(IGH_DataAccess DA)
		{
			// The base solve runs before LibPart is read, so whatever the base class does with the
			// data access happens first.
			base.SolveInstance(DA);
			CurtainWallFrameSettings frameData = new CurtainWallFrameSettings();
			frameData.FrameType = AC_CwFrameType.CW_Frame_GDL;
			// The frame settings take the library part held by the inherited LibPart member.
			frameData.LibPart = this.LibPart;

			Grasshopper.Kernel.Types.GH_Number width = null;
			if (DA.GetData(0, ref width))
			{
				// A width of zero is accepted, and only a negative value throws and ends the
				// solve.
				if (width.Value < 0) {
					throw new Exception(Resources.Resources.AC_CwFrameGeneric_SolveInstance_Invalid_Width_value__It_must_be_positive_);
				}
				// The width is halved across the two sides. For example, 80 gives A1 and A2 each
				// Convert_ToAC(40).
				frameData.A1 = Utility.Geometry.Convert_ToAC(width.Value / 2);
				frameData.A2 = Utility.Geometry.Convert_ToAC(width.Value / 2);
			}

			Grasshopper.Kernel.Types.GH_Number depth = null;
			if (DA.GetData(1, ref depth))
			{
				if (depth.Value < 0)
				{
					throw new Exception(Resources.Resources.AC_CwFrameGeneric_SolveInstance_Invalid_Depth_value__It_must_be_positive_);
				}
				frameData.B1 = Utility.Geometry.Convert_ToAC(depth.Value);
			}

			Grasshopper.Kernel.Types.GH_Number offset = null;
			if (DA.GetData(2, ref offset))
			{
				if (offset.Value < 0)
				{
					throw new Exception(Resources.Resources.AC_CwFrameGeneric_SolveInstance_Invalid_Offset_value__It_must_be_positive_);
				}
				frameData.B2 = Utility.Geometry.Convert_ToAC(offset.Value);
			}

			Grasshopper.Kernel.Types.GH_Number gapdepth = null;
			if (DA.GetData(3, ref gapdepth)) {
				if (gapdepth.Value < 0) {
					throw new Exception(Resources.Resources.AC_CwFrameGeneric_SolveInstance_Invalid_Offset_value__It_must_be_positive_);
				}
				frameData.GapDepth = Utility.Geometry.Convert_ToAC(gapdepth.Value);
			}

			Grasshopper.Kernel.Types.GH_Number gapwidth = null;
			// Gap width is checked the same way as the other sizes: negative values throw and zero
			// passes.
			if (DA.GetData(4, ref gapwidth))
			{
				if (gapwidth.Value < 0)
				{
					throw new Exception(Resources.Resources.AC_CwFrameGeneric_SolveInstance_Invalid_Offset_value__It_must_be_positive_);
				}
				frameData.GapWidth = Utility.Geometry.Convert_ToAC(gapwidth.Value);
			}

			Grasshopper.Kernel.Types.GH_Boolean overrideSurface = null;
			if (DA.GetData(5, ref overrideSurface)) {
				// The flag is copied as given. When the boolean is unconnected, UseOwnMaterial
				// keeps the CurtainWallFrameSettings default, unlike the butt-glazed component,
				// which always derives it from Material.
				frameData.UseOwnMaterial = overrideSurface.Value;
			}

            // A default instance ensures the ID and renovation steps below have a target even
            // without a property settings input.
            frameData.PropertySettings = new GrassHopperConnection.PropertySettingsManaged();

			PropertySettingsParamType psData = null;
			// Index 8 is read before indices 6 and 7. Any connected ID or renovation value is
			// therefore written onto the copied property settings and overrides what they carried.
			if (DA.GetData(8, ref psData))
			{
				frameData.PropertySettings = new GrassHopperConnection.PropertySettingsManaged(psData.Value);
			}

			Grasshopper.Kernel.Types.GH_String id = null;
			if (DA.GetData(6, ref id))
			{
				frameData.PropertySettings.ID = id.Value;
			}

			Grasshopper.Kernel.Types.GH_Integer renovation = null;
			if (DA.GetData(7, ref renovation))
			{
				// Renovation status must be 0, 1 or 2. That range keeps the short cast below
				// exact.
				if (renovation.Value < 0 || renovation.Value > 2)
				{
					throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
				}
				frameData.PropertySettings.Renovation = (short)renovation.Value;
			}
			// Only output 0 is written in this method, and only after all checks above have
			// passed.
			DA.SetData(0, new AC_CwFrameSettings(frameData));
		}
	}
}
