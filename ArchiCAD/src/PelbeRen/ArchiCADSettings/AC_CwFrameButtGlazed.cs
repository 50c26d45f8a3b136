/*
 * Builds curtain wall frame settings of the butt-glazed type from optional Grasshopper inputs and
 * passes them on as a single output. The constructor registers eight optional inputs and one
 * output. SolveInstance starts from a fresh CurtainWallFrameSettings, checks each connected input,
 * converts sizes with Utility.Geometry.Convert_ToAC and writes them into that object. It then
 * layers the property settings, ID and renovation status, and wraps the result in
 * AC_CwFrameSettings.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using PelbeRen.ArchiCADAttributes;

namespace PelbeRen.ArchiCADSettings
{
	/// <summary>
	/// The PelbeRen's AC_CwFrameButtGlazed class.
	/// </summary>
	sealed class AC_CwFrameButtGlazed : AC_SubComponent
	{
		/// <summary>
		/// Sets tooltip icon for a component.
		/// </summary>
		public override System.Drawing.Bitmap Icon
		{
			get { return PelbeRen.Resources.Resources.Settings_CWFrame_Buttglazed; }
		}

		public override Guid Guid {
			get { return new Guid("2C96F55B-83E4-47D8-8831-F2F8D7A5F186"); }
		}

		/// <summary>
		/// Sets name to the component.
		/// </summary>
		public override string Name
		{
			get { return Resources.Resources.AC_CwFrameButtGlazed_Name_CW_Frame_Settings_Butt_glazed; }
		}

		/// <summary>
		/// Sets nickname to the component.
		/// </summary>
		public override string NickName
		{
			get { return Resources.Resources.AC_CwFrameButtGlazed_NickName_CWFSetB; }
		}

		/// <summary>
		/// Sets description to the component.
		/// </summary>
		public override string Description
		{
			get { return Resources.Resources.AC_CwFrameButtGlazed_Description_; }
		}

		/// <summary>
		/// Constructor to the component.
		/// Implements inputs and outputs.
		/// </summary>
		public AC_CwFrameButtGlazed() :
			base()
		{
			// Registration order sets the input indices that SolveInstance reads: 0 width, 1
			// depth, 2 offset, 3 gap depth, 4 surface, 5 ID, 6 renovation, 7 property settings.
			// Inserting or moving a parameter shifts every later index, so the GetData calls must
			// change with it.
			RegisterInputParam(new Param_Number
			{
				Name = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Width__a_,
				NickName = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_W_a_,
				Description = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Width_of_ARCHICAD_Curtain_Wall_Frame,
				Optional = true
			});

			RegisterInputParam(new Param_Number
			{
				Name = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Depth__b_,
				NickName = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_D_b_,
				Description = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Depth_of_ARCHICAD_Curtain_Wall_Frame,
				Optional = true
			});

			RegisterInputParam(new Param_Number
			{
				Name = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Offset__h_,
				NickName = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_O_h_,
				Description = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Frame_back_s_offset_from_the_Panel_s_centerline_of_ARCHICAD_Curtain_Wall_Frame,
				Optional = true
			});

			RegisterInputParam(new Param_Number
			{
				Name = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Gap_Depth__d_,
				NickName = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_GD_d_,
				Description = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Panel_insertion_gap_depth_of_ARCHICAD_Curtain_Wall_Frame,
				Optional = true
			});

			// The surface input takes an AC_Material. A value that is supplied but not valid stops
			// the solve instead of being ignored.
			RegisterInputParam(new AC_MaterialPersistentParam
			{
				Name = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Surface,
				NickName = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_SF,
				Description = Resources.Resources.AC_CwFrameGeneric_AC_CwFrameGeneric_Surface_override_of_ARCHICAD_Curtain_Wall_Frame,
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

            // The only output, at index 0, carries the finished AC_CwFrameSettings.
            RegisterOutputParam(new AC_CwFrameSettingsParam
			{
				Name = Resources.Resources.AC_CwFrameSettings_TypeDescription_CW_Frame_Settings,
				NickName = Resources.Resources.AC_CwFrameComponent_FullNamesChanged_S,
				Description = Resources.Resources.AC_CwFrameComponent_RegisterOutputParams_Resulting_ARCHICAD_Curtain_Wall_Frame_Settings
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
			// Each optional input overwrites only its own field, and only when data arrives.
			// Fields for unconnected inputs keep whatever CurtainWallFrameSettings starts with.
			CurtainWallFrameSettings frameData = new CurtainWallFrameSettings();
			frameData.FrameType = AC_CwFrameType.CW_Frame_ButtGlazed;

			Grasshopper.Kernel.Types.GH_Number width = null;
			// GetData returns false when the input holds no data, so the whole block, including
			// its check, is skipped.
			if (DA.GetData(0, ref width)) {
				// Only negative values are rejected, so zero passes. The thrown exception ends
				// this solve and its message is shown on the component.
				if (width.Value < 0) {
					throw new Exception(Resources.Resources.AC_CwFrameGeneric_SolveInstance_Invalid_Width_value__It_must_be_positive_);
				}
				// The full width is split evenly between A1 and A2. For example, a width of 100
				// gives both fields Convert_ToAC(50).
				frameData.A1 = Utility.Geometry.Convert_ToAC(width.Value / 2);
				frameData.A2 = Utility.Geometry.Convert_ToAC(width.Value / 2);
			}

			Grasshopper.Kernel.Types.GH_Number depth = null;
			if (DA.GetData(1, ref depth)) {
				if (depth.Value < 0) {
					throw new Exception(Resources.Resources.AC_CwFrameGeneric_SolveInstance_Invalid_Depth_value__It_must_be_positive_);
				}
				frameData.B1 = Utility.Geometry.Convert_ToAC(depth.Value);
			}

			Grasshopper.Kernel.Types.GH_Number offset = null;
			if (DA.GetData(2, ref offset)) {
				if (offset.Value < 0) {
					throw new Exception(Resources.Resources.AC_CwFrameGeneric_SolveInstance_Invalid_Offset_value__It_must_be_positive_);
				}
				frameData.B2 = Utility.Geometry.Convert_ToAC(offset.Value);
			}

			Grasshopper.Kernel.Types.GH_Number gapdepth = null;
			// Gap depth follows the same rule as the other sizes: zero is allowed and negative
			// values throw.
			if (DA.GetData(3, ref gapdepth)) {
				if (gapdepth.Value < 0) {
					throw new Exception(Resources.Resources.AC_CwFrameGeneric_SolveInstance_Invalid_Offset_value__It_must_be_positive_);
				}
				frameData.GapDepth = Utility.Geometry.Convert_ToAC(gapdepth.Value);
			}

			AC_Material material = null;
			if (DA.GetData(4, ref material)) {
				if (material.Value.IsValid) {
					frameData.Material = material.Value;
				} else {
					throw (new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Surface));
				}
			}
			// The own-material flag is derived rather than read from an input. It is true when
			// Material is still null after the surface step, which is normally when no surface was
			// connected.
			frameData.UseOwnMaterial = frameData.Material == null;

            // A default instance is created first so the ID and renovation steps always have an
            // object to write into, even without a property settings input.
            frameData.PropertySettings = new GrassHopperConnection.PropertySettingsManaged();

			PropertySettingsParamType psData = null;
			// The property settings input, index 7, is read before ID and renovation even though
			// it was registered after them. Its copy replaces the default, and explicit ID and
			// renovation inputs are then applied on top, overriding the values it carried. Reading
			// it last would discard those two inputs.
			if (DA.GetData(7, ref psData))
			{
				frameData.PropertySettings = new GrassHopperConnection.PropertySettingsManaged(psData.Value);
			}

			Grasshopper.Kernel.Types.GH_String id = null;
			if (DA.GetData(5, ref id))
			{
				frameData.PropertySettings.ID = id.Value;
			}

			Grasshopper.Kernel.Types.GH_Integer renovation = null;
			if (DA.GetData(6, ref renovation))
			{
				// Only 0, 1 and 2 are accepted. Because of that range, the cast to short below
				// cannot lose data.
				if (renovation.Value < 0 || renovation.Value > 2)
				{
					throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
				}
				frameData.PropertySettings.Renovation = (short)renovation.Value;
			}
			// The frame settings are written to output 0 only after every check has passed.
			DA.SetData(0, new AC_CwFrameSettings(frameData));
		}
	}
}
