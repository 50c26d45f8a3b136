/*
 * Turns a set of optional Grasshopper inputs into an ARCHICAD rectangular column settings value.
 * The constructor registers thirteen optional inputs and one output. Their registration order
 * fixes the indices 0 to 12 that SolveInstance passes to DA.GetData. Each solve fills a fresh
 * ColumnSettings: it checks each supplied value, converts the lengths with
 * Utility.Geometry.Convert_ToAC and throws on invalid data. It then emits the result wrapped in
 * AC_ColumnSettings. The property list at index 12 is read before the ID, structural, position and
 * renovation inputs, so those four can overwrite what the list supplied.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Rhino.Geometry;

using Grasshopper.Rhinoceros;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using PelbeRen.ArchiCADAttributes;
using GrassHopperConnection;

using Parameters = Grasshopper.Kernel.Parameters;

namespace PelbeRen
{
	/// <summary>
	/// Sealed Grasshopper sub-component whose inputs map one-to-one onto ColumnSettings fields for
	/// a non-circular, basic-structure column.
	/// </summary>
	sealed class AC_RectangularColumn : AC_SubComponent
	{
		public override Guid Guid
		{
			// Grasshopper identifies the component type by this Guid in saved definitions, so the
			// value must stay fixed.
			get { return new Guid("{3626D151-A8DC-4C85-A357-AC0109E66185}"); }
		}

		public override Bitmap Icon
		{
			get { return Resources.Resources.Settings_Column_Rectangular; }
		}

		public override string Name
		{
			get { return Resources.Resources.AC_RectangularColumn_Name_Column_Settings_Rectangular; }
		}

		public override string NickName
		{
			get { return Resources.Resources.AC_RectangularColumn_NickName_ColumnSetR; }
		}

		public override string Description
		{
			get { return Resources.Resources.AC_RectangularColumn_Description_Define_Settings_of_ARCHICAD_Rectangular_Column; }
		}

		public AC_RectangularColumn() : base()
		{
				// Registration order is load-bearing: this material is index 0 and the property
				// list registered last is index 12, and SolveInstance reads them by those numbers.
				// Every input is Optional, so the component solves with nothing connected. Any
				// field whose input is empty keeps whatever new ColumnSettings() gave it.
				RegisterInputParam(new AC_BuildingMaterialPersistentParam
				{
					Name = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Building_Material,
					NickName = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_BM,
					Description = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Building_Material_of_ARCHICAD_Column,
					Optional = true
				});
				RegisterInputParam(new Parameters.Param_Number
				{
					Name = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Core_Dimension_1,
					NickName = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_D1,
					Description = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Core_Dimension_1_of_ARCHICAD_Column,
					Optional = true
				});
				RegisterInputParam(new Parameters.Param_Number
				{
					Name = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Core_Dimension_2,
					NickName = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_D2,
					Description = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Core_Dimension_2_or_Diameter_of_ARCHICAD_Column,
					Optional = true
				});
				RegisterInputParam(new Parameters.Param_Number
				{
					Name = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Veneer_Thickness,
					NickName = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_V,
					Description = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Veneer_Thickness_of_ARCHICAD_Column,
					Optional = true
				});
				RegisterInputParam(new AC_BuildingMaterialPersistentParam
				{
					Name = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Veneer_Material,
					NickName = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_VM,
					Description = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Building_Material_of_Column_Veneer,
					Optional = true
				});
				RegisterInputParam(new Parameters.Param_Integer
				{
					Name = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Anchor_Position,
					NickName = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_A,
					Description = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Anchor_Position_of_ARCHICAD_Column,
					Optional = true
				});
				// UseDegrees only sets the starting mode; SolveInstance reads the flag again at
				// solve time, so a user switching to radians is still handled.
				RegisterInputParam(new Parameters.Param_Number
				{
					Name = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Rotation_Angle,
					NickName = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_RA,
					Description = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Rotation_Angle_about_Axis_of_ARCHICAD_Column,
					AngleParameter = true,
					UseDegrees = true,
					Optional = true
				});
				RegisterInputParam(new AC_LayerPersistentParam
				{
					Name = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Layer,
					NickName = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Ly,
					Description = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_The_resulting_ARCHICAD_element_will_be_generated_onto_this_Layer,
					Optional = true
				});
				RegisterInputParam(new Parameters.Param_String
				{
					Name = Resources.Resources.PropertySettings_InputParam_ID_Name,
					NickName = Resources.Resources.PropertySettings_InputParam_ID_NickName,
					Description = Resources.Resources.PropertySettings_InputParam_ID_Description,
					Optional = true
				});
				RegisterInputParam(new Parameters.Param_Integer
				{
					Name = Resources.Resources.PropertySettings_InputParam_Structural_Name,
					NickName = Resources.Resources.PropertySettings_InputParam_Structural_NickName,
					Description = Resources.Resources.PropertySettings_InputParam_Structural_Description,
					Optional = true
				});
				RegisterInputParam(new Parameters.Param_Integer
				{
					Name = Resources.Resources.PropertySettings_InputParam_Position_Name,
					NickName = Resources.Resources.PropertySettings_InputParam_Position_NickName,
					Description = Resources.Resources.PropertySettings_InputParam_Position_Description,
					Optional = true
				});
				RegisterInputParam(new Parameters.Param_Integer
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

				// Sole output, written at index 0 at the end of SolveInstance.
				RegisterOutputParam(new AC_ColumnSettingsParam
				{
					Name = Resources.Resources.AC_ColumnSettings_TypeDescription_Column_Settings,
					NickName = Resources.Resources.AC_ColumnSettingsComponent_FullNamesChanged_S,
					Description = Resources.Resources.AC_ColumnSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Column_Settings
				});
		}

		public override void SolveInstance(IGH_DataAccess DA)
		{
			// A new settings object per solve means nothing carries over between runs.
			ColumnSettings newSettings = new ColumnSettings();

			// retrieval of input params
			newSettings.StructureType = ModelElemStructureType.Basic;
			// These two are set unconditionally, which is what makes this the rectangular,
			// basic-structure variant regardless of inputs.
			newSettings.IsCircleBased = false;

			AC_BuildingMaterial acBuildingMaterial = null;
			if (DA.GetData(0, ref acBuildingMaterial))
			{
				// A supplied but invalid material throws instead of being skipped. An unconnected
				// input simply leaves BuildingMaterial unset.
				if (acBuildingMaterial.Value.IsValid)
					newSettings.BuildingMaterial = acBuildingMaterial.Value;
				else
					throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Building_Material);
			}

			GH_Number depth = null;
			// Core dimension 1 (index 1) goes to Depth and core dimension 2 (index 2) goes to
			// Width.
			if (DA.GetData(1, ref depth))
			{
				// Only negative values throw; zero passes this check.
				if (depth.Value < 0.0)
					throw new Exception(Resources.Resources.AC_RectangularColumn_SolveInstance_Invalid_Core_Dimension_1_value__Must_be_positive_);

				// Lengths are stored only after conversion with Convert_ToAC, never as the raw
				// Grasshopper number.
				newSettings.Depth = Utility.Geometry.Convert_ToAC(depth.Value);
			}

			GH_Number width = null;
			if (DA.GetData(2, ref width))
			{
				if (width.Value < 0.0)
					throw new Exception(Resources.Resources.AC_RectangularColumn_SolveInstance_Invalid_Core_Dimension_2_value__Must_be_positive_);

				newSettings.Width = Utility.Geometry.Convert_ToAC(width.Value);
			}

			GH_Number veneerThickness = null;
			if (DA.GetData(3, ref veneerThickness))
			{
				// Same rule as the core dimensions: negative throws, zero is accepted, and the
				// value is converted before storing.
				if (veneerThickness.Value < 0.0)
					throw new Exception(Resources.Resources.AC_RectangularColumn_SolveInstance_Invalid_Veneer_Thickness_value__It_must_be_positive_);

				newSettings.VeneerThickness = Utility.Geometry.Convert_ToAC(veneerThickness.Value);
			}

			AC_BuildingMaterial veneerMaterial = null;
			if (DA.GetData(4, ref veneerMaterial))
			{
				// Checked like the main material at index 0: invalid throws, absent leaves
				// VeneerMaterial unset.
				if (veneerMaterial.Value.IsValid)
					newSettings.VeneerMaterial = veneerMaterial.Value;
				else
					throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Veneer_Material);
			}

			GH_Integer anchorPoint = null;
			if (DA.GetData(5, ref anchorPoint))
			{
				// Inclusive range check: 0 and 8 are accepted, -1 or 9 throw.
				if (anchorPoint.Value < 0 || anchorPoint.Value > 8)
					throw new Exception(Resources.Resources.AC_RectangularColumn_SolveInstance_Invalid_Anchor_Point_value__It_must_be_in_range__0_8__);

				newSettings.AnchorPoint = anchorPoint.Value;
			}

			GH_Number angle = null;
			if (DA.GetData(6, ref angle))
			{
				// The cast holds because index 6 was registered as a Param_Number. With degrees
				// on, an input of 90 becomes about 1.5708 radians. Otherwise the value is taken as
				// radians unchanged, and no range check is applied.
				newSettings.RotationAngle = ((Parameters.Param_Number) InputParams[6]).UseDegrees ? Rhino.RhinoMath.ToRadians(angle.Value) : angle.Value;
			}

			AC_Layer acLayer = null;
			if (DA.GetData(7, ref acLayer))
			{
				// A valid layer must also be visible and unlocked. Hidden is tested first, so a
				// layer that is both hidden and locked reports the hidden message.
				if (acLayer.Value.IsValid)
				{
					if (acLayer.Value.IsHidden)
						throw new Exception(Resources.Resources.AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_);
					else if(acLayer.Value.IsLocked)
						throw new Exception(Resources.Resources.AC_Selected_Layer_is_currently_locked_in_ARCHICAD_);

					newSettings.Layer = acLayer.Value;
				}
				else
					throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Layer);
			}

			// An empty PropertySettingsManaged is created first so the ID and code assignments
			// below always have an object to write into, even when index 12 is not connected.
			newSettings.PropertySettings = new PropertySettingsManaged();
			PropertySettingsParamType propertyList = null;
			// Index 12 is read out of order, before 8 to 11. If a property list arrives, it
			// replaces the empty object, and the individual inputs below are then applied on top
			// of it.
			if (DA.GetData(12, ref propertyList))
				newSettings.PropertySettings = new PropertySettingsManaged(propertyList.Value);

			GH_String id = null;
			// The ID string is stored without any check.
			if (DA.GetData(8, ref id))
				newSettings.PropertySettings.ID = id.Value;

			GH_Integer structuralFunction = null;
			if (DA.GetData(9, ref structuralFunction))
			{
				// Allowed codes are 0, 1 and 2. Because the range is that small, the cast to short
				// below cannot overflow.
				if (structuralFunction.Value < 0 || structuralFunction.Value > 2)
					throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value);

				newSettings.PropertySettings.StructuralFunction = (short)structuralFunction.Value;
			}

			GH_Integer position = null;
			if (DA.GetData(10, ref position))
			{
				// Same 0 to 2 rule as the structural function, stored as a short.
				if (position.Value < 0 || position.Value > 2)
					throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Position_Value);

				newSettings.PropertySettings.Position = (short)position.Value;
			}

			GH_Integer renovation = null;
			if (DA.GetData(11, ref renovation))
			{
				// Same 0 to 2 rule again. An out-of-range renovation status throws before anything
				// is output.
				if (renovation.Value < 0 || renovation.Value > 2)
					throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);

				newSettings.PropertySettings.Renovation = (short)renovation.Value;
			}

			// Reached only if no check above threw, so a partially filled settings object is never
			// emitted.
			DA.SetData(0, new AC_ColumnSettings(newSettings));
		}
	}
}
