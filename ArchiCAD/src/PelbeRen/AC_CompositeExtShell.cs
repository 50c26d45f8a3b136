/*
 * Builds extruded shell settings for the composite state from eleven optional Grasshopper inputs
 * and returns them as one AC_ExtShellSettings output. The constructor registers the inputs in a
 * fixed order, and SolveInstance reads them back by that same index, so the two must change
 * together. Each supplied input is checked and copied into one ExtShellSettings object. An invalid
 * value throws, and AC_StructuralSettingsComponent, which forwards its solve to the active state,
 * turns the exception into an error message and a null output. An unconnected input leaves the
 * matching setting at its default.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using PelbeRen.ArchiCADAttributes;
using PelbeRen.Resources;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;
using Rhino;

namespace PelbeRen
{
	#region ExtSolid

	#region Composite Extruded Shell

	/// <summary>
	/// Semi-Persistent component to receive Composite Extruded Shell Settings.
	/// </summary>
	internal sealed class AC_CompositeExtShell : AC_SubComponent
	{
		//==========================================================================================================
		#region Properties

		public override Guid Guid
		{
			// Built from the same constant string on each call, so the state keeps one identity
			// across sessions.
			get { return new Guid("{9411F60D-CCB9-4C22-B4BB-D5219893FF13}"); }
		}
		#endregion
		//==========================================================================================================
		public override Bitmap Icon
		{
			get { return Resources.Resources.Settings_ExtrudedShell_Composite; }
		}
		/// <summary>
		/// While this state is active, the owning AC_StructuralSettingsComponent returns its Name,
		/// NickName and Description as its own, so these strings are what the canvas shows.
		/// </summary>
		public override string Name
		{
			get { return Resources.Resources.AC_CompositeExtShell_Name_Shell_Ext__Settings_Composite; }
		}
		public override string NickName
		{
			get { return Resources.Resources.AC_CompositeExtShell_NickName_ShellExSetC; }
		}
		public override string Description
		{
			get { return Resources.Resources.AC_CompositeExtShell_Description_Define_Settings_of_ARCHICAD_Composite_Extruded_Shell; }
		}
		//==========================================================================================================

		//==========================================================================================================
		//==========================================================================================================
		public AC_CompositeExtShell()
		{

			#region Artificial Structure (Composite, Material )

			// Registered first, so it is input index 0 in SolveInstance. Inserting or reordering
			// any registration shifts every index read there.
			RegisterInputParam(new AC_CompositePersistentParam
			{
				Name = Resources.Resources.AC_CompositeExtShell_AC_CompositeExtShell_Composite,
				NickName = Resources.Resources.AC_CompositeExtShell_AC_CompositeExtShell_C,
				Description = Resources.Resources.AC_CompositeExtShell_AC_CompositeExtShell_Composite_of_ARCHICAD_Roof,
				Optional = true
			});
			#endregion

			//==========================================================================================================

			#region Basic Shell ( Shell )

			Param_Boolean BaseShell_Flip = new Param_Boolean()
			{
				Name = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_Flipped,
				NickName = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_F,
				Description = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_Flip_ARCHICAD_Shell__Reverse_Shell_Body___Membrane_,
				Optional = true
			};
			RegisterInputParam(BaseShell_Flip);

			// The angle inputs start in degrees, but the unit can be switched on the parameter, so
			// SolveInstance checks UseDegrees again before it validates the value.
			Param_Number BaseShell_BegPlaneTilt = new Param_Number()
			{
				Name = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_Starting_Angle,
				NickName = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_SA,
				Description = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_Starting_Angle_of_ARCHICAD_Shell,
				AngleParameter = true,
				UseDegrees = true,
				Optional = true
			};
			RegisterInputParam(BaseShell_BegPlaneTilt);

			Param_Number BaseShell_DistortionAng = new Param_Number()
			{
				Name = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_Distortion_Angle,
				NickName = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_DA,
				Description = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_Distortion_Angle_of_ARCHICAD_Shell,
				AngleParameter = true,
				UseDegrees = true,
				Optional = true
			};
			RegisterInputParam(BaseShell_DistortionAng);

			Param_Number BaseShell_EndPlaneTilt = new Param_Number()
			{
				Name = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_Ending_Angle,
				NickName = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_EA,
				Description = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_Ending_Angle_of_ARCHICAD_Shell,
				AngleParameter = true,
				UseDegrees = true,
				Optional = true
			};
			RegisterInputParam(BaseShell_EndPlaneTilt);

			// This is input index 5. Indices 1 to 4 above hold the flip flag and the three angles.
			RegisterInputParam(new AC_LayerPersistentParam
			{
				Name = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_Layer,
				NickName = Resources.Resources.AC_BasicExtShell_AC_BasicExtShell_Ly,
				Description = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_The_resulting_ARCHICAD_element_will_be_generated_onto_this_Layer,
				Optional = true
			});
			#endregion

			//==========================================================================================================

			#region Auxiliary Settings ( Property Settings )

			Param_String AuxSettings_ID = new Param_String
			{
				Name = Resources.Resources.PropertySettings_InputParam_ID_Name,
				NickName = Resources.Resources.PropertySettings_InputParam_ID_NickName,
				Description = Resources.Resources.PropertySettings_InputParam_ID_Description,
				Optional = true
			};
			// The four auxiliary inputs become indices 6 to 9, and the property settings object
			// becomes index 10. SolveInstance reads index 10 before these four.
			RegisterInputParam(AuxSettings_ID);

			Param_Integer AuxSettings_Structural = new Param_Integer
			{
				Name = Resources.Resources.PropertySettings_InputParam_Structural_Name,
				NickName = Resources.Resources.PropertySettings_InputParam_Structural_NickName,
				Description = Resources.Resources.PropertySettings_InputParam_Structural_Description,
				Optional = true
			};
			RegisterInputParam(AuxSettings_Structural);

			Param_Integer AuxSettings_Position = new Param_Integer
			{
				Name = Resources.Resources.PropertySettings_InputParam_Position_Name,
				NickName = Resources.Resources.PropertySettings_InputParam_Position_NickName,
				Description = Resources.Resources.PropertySettings_InputParam_Position_Description,
				Optional = true
			};
			RegisterInputParam(AuxSettings_Position);

			Param_Integer AuxSettings_Renovation = new Param_Integer
			{
				Name = Resources.Resources.PropertySettings_InputParam_Renovation_Name,
				NickName = Resources.Resources.PropertySettings_InputParam_Renovation_NickName,
				Description = Resources.Resources.PropertySettings_InputParam_Renovation_Description,
				Optional = true
			};
			RegisterInputParam(AuxSettings_Renovation);

			RegisterInputParam(new PropertySettingsParameter
			{
				Name = Resources.Resources.PropertySettingsParameter_Name,
				NickName = Resources.Resources.PropertySettings_InputParam_Property_NickName,
				Description = Resources.Resources.PropertySettings_InputParam_Property_Description,
				Optional = true
			});
			#endregion

			//==========================================================================================================

			RegisterOutputParam(new AC_ExtShellSettingsParam
			{
				Name = Resources.Resources.AC_ExtShellSettingsComponent_FullNamesChanged_Shell_Settings,
				NickName = Resources.Resources.AC_ExtShellSettingsComponent_FullNamesChanged_S,
				Description = Resources.Resources.AC_ExtShellSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Shell_Settings
			});
		}
		//==========================================================================================================
		//==========================================================================================================
		public override void SolveInstance(IGH_DataAccess DA)
		{
			// The settings object starts with defaults, and only inputs that return data overwrite
			// its fields.
			ExtShellSettings extSolidSetting = new ExtShellSettings();
			// The structure type is set to shell whether or not a composite is supplied.
			extSolidSetting.StructureType = ModelElemStructureType.ModelElemStructure_Shell;
			AC_Composite composite = null;
			// An unconnected composite keeps the default. A connected composite that is invalid,
			// or that is not marked for shells, stops the solve with an exception.
			if (DA.GetData(0, ref composite))
			{
				if (composite.Value.IsValid)
				{
					if (!composite.Value.UseForShell)
						throw new Exception(Resources.Resources.AC_CompositeExtShell_SolveInstance_Invalid_Composite_value__The_selected_Composite_is_incompatible_with_ARCHICAD_Shells_);

					extSolidSetting.Composite = composite.Value;
				}
				else
					throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Composite);
			}

			GH_Boolean shellFlip = null;
			if (DA.GetData(1, ref shellFlip))
				extSolidSetting.Flipped = shellFlip.Value;

			GH_Number baseShellBegPlaneTilt = null;
			if (DA.GetData(2, ref baseShellBegPlaneTilt))
			{
				// The value is brought to degrees for the range check and then stored in radians.
				// With degrees on, 90 passes and is stored as about 1.5708. With degrees off, 0.5
				// becomes about 28.65 degrees, passes, and is stored as 0.5 again. 0 or 180
				// degrees is rejected.
				double tilt = ((Param_Number)InputParams[2]).UseDegrees
					? baseShellBegPlaneTilt.Value
					: RhinoMath.ToDegrees(baseShellBegPlaneTilt.Value);
				if (tilt < 1 || tilt > 179)
					throw new Exception(Resources.Resources.AC_BasicExtShell_SolveInstance_Invalid_Starting_Angle_value__Value_must_be_within_the_range__1_179__);
				extSolidSetting.BegPlaneTilt = RhinoMath.ToRadians(tilt);
			}
			GH_Number baseShellDistortionAng = null;
			if (DA.GetData(3, ref baseShellDistortionAng))
			{
				// Uses the same conversion to degrees and the same 1 to 179 degree check as the
				// starting angle, then stores the value in radians.
				double Distortion = ((Param_Number)InputParams[3]).UseDegrees
					? baseShellDistortionAng.Value
					: RhinoMath.ToDegrees(baseShellDistortionAng.Value);
				if (Distortion < 1 || Distortion > 179)
					throw new Exception(Resources.Resources.AC_BasicExtShell_SolveInstance_Invalid_Distortion_Angle_value__Value_must_be_within_the_range__1_179__);
				extSolidSetting.DistortionAng = RhinoMath.ToRadians(Distortion);
			}
			GH_Number baseShellEndPlaneTilt = null;
			if (DA.GetData(4, ref baseShellEndPlaneTilt))
			{
				// Uses the same conversion to degrees and the same 1 to 179 degree check as the
				// starting angle, then stores the value in radians.
				double tilt = ((Param_Number)InputParams[4]).UseDegrees
					? baseShellEndPlaneTilt.Value
					: RhinoMath.ToDegrees(baseShellEndPlaneTilt.Value);
				if (tilt < 1 || tilt > 179)
					throw new Exception(Resources.Resources.AC_BasicExtShell_SolveInstance_Invalid_Ending_Angle_value__Value_must_be_within_the_range__1_179__);
				extSolidSetting.EndPlaneTilt = RhinoMath.ToRadians(tilt);
			}
			AC_Layer layer = null;
			if (DA.GetData(5, ref layer))
			{
				// A valid layer is still refused when it is hidden or locked, so only a visible,
				// unlocked layer is stored.
				if (layer.Value.IsValid)
				{
					if (layer.Value.IsHidden)
						throw new Exception(Resources.Resources.AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_);
					if (layer.Value.IsLocked)
						throw new Exception(Resources.Resources.AC_Selected_Layer_is_currently_locked_in_ARCHICAD_);

					extSolidSetting.Layer = layer.Value;
				}
				else
					throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Layer);
			}

			// A fresh object is assigned first, so the ID and the three codes set below always
			// have a target even when index 10 is unconnected.
			extSolidSetting.PropertySettings = new PropertySettingsManaged();
			PropertySettingsParamType propertySettings = null;
			// This is read before the individual inputs because it replaces the whole object.
			// Reading it later would discard the ID, structural function, position and renovation
			// values set below.
			if (DA.GetData(10, ref propertySettings))
				extSolidSetting.PropertySettings = new PropertySettingsManaged(propertySettings.Value);

			GH_String id = null;
			if (DA.GetData(6, ref id))
				extSolidSetting.PropertySettings.ID = id.Value;

			GH_Integer structuralFunction = null;
			if (DA.GetData(7, ref structuralFunction))
			{
				// Only 0, 1 and 2 are accepted, which also keeps the cast to short lossless. The
				// position and renovation inputs follow the same rule.
				if (structuralFunction.Value < 0 || structuralFunction.Value > 2)
					throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value);
				extSolidSetting.PropertySettings.StructuralFunction = (short)structuralFunction.Value;
			}
			GH_Integer position = null;
			if (DA.GetData(8, ref position))
			{
				if (position.Value < 0 || position.Value > 2)
					throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Position_Value);
				extSolidSetting.PropertySettings.Position = (short)position.Value;
			}
			GH_Integer renovationStatus = null;
			if (DA.GetData(9, ref renovationStatus))
			{
				if (renovationStatus.Value < 0 || renovationStatus.Value > 2)
					throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
				extSolidSetting.PropertySettings.Renovation = (short)renovationStatus.Value;
			}

			// This is the single output. When an exception is thrown this line is skipped, and the
			// owning component sets output 0 to null instead.
			DA.SetData(0, new AC_ExtShellSettings(extSolidSetting));
		}
		//==========================================================================================================
	}
	#endregion

	#endregion
}
