/*
 * Builds one settings object for a basic wall with a trapezoid profile from the optional inputs of
 * a Grasshopper sub-component, and emits it on its single output. The constructor registers ten
 * inputs in a fixed order, and SolveInstance reads them back by those positions, so the two must
 * change together. Each input that has data is checked and copied into a fresh WallSettings; a
 * failed check throws, and that solve ends without setting the output. Property settings are
 * assembled last: the bundle input is applied first, and the four separate property inputs then
 * overwrite its fields.
 */
using System;
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;

using GrassHopperConnection;
using Utility;
using PelbeRen.ArchiCADAttributes;

namespace PelbeRen
{
	/// <summary>
	/// Sub-component that turns optional wall inputs into a WallSettings value. Its structure, wall
	/// type and profile are fixed to basic and trapezoid whatever the inputs hold.
	/// </summary>
	sealed internal class AC_BasicTrapezoidWall : AC_SubComponent
	{
		/// <summary>
		/// Grasshopper identifies the component by this Guid, so it must stay constant for saved
		/// definitions to keep finding it.
		/// </summary>
		public override Guid Guid
		{
			get { return new Guid("{55EA42C8-561B-45CD-B17B-9C00A0EB32FD}"); }
		}

		public override Bitmap Icon
		{
			get { return Resources.Resources.Settings_Wall_Basic; }
		}

		public override string Name
		{
			get { return Resources.Resources.AC_BasicSlantedWall_Name_Wall_Settings_Basic; }
		}

		public override string NickName
		{
			get { return Resources.Resources.AC_BasicSlantedWall_NickName_WallSetB; }
		}

		public override string Description
		{
			get { return Resources.Resources.AC_BasicSlantedWall_Description_Define_Settings_of_ARCHICAD_Basic_Wall; }
		}

		#region Constructor

		/// <summary>
		/// Registration order fixes the indices SolveInstance uses: 0 building material, 1 height,
		/// 2 thickness, 3 second thickness, 4 layer, 5 ID, 6 structural, 7 position, 8 renovation
		/// and 9 property bundle. The single output is index 0. Every input is optional, so any
		/// input left empty keeps the WallSettings default for that field.
		/// </summary>
		public AC_BasicTrapezoidWall() : base()
		{
			AC_BuildingMaterialPersistentParam buildingMaterialInputParam = new AC_BuildingMaterialPersistentParam();
			buildingMaterialInputParam.Name = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Building_Material;
			buildingMaterialInputParam.NickName = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_BM;
			buildingMaterialInputParam.Description = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Building_Material_of_ARCHICAD_Wall;
			buildingMaterialInputParam.Optional = true;
			this.RegisterInputParam(buildingMaterialInputParam);

			Param_Number heightInputParam = new Param_Number();
			heightInputParam.Name = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Height;
			heightInputParam.NickName = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_H;
			heightInputParam.Description = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Height_of_ARCHICAD_Wall;
			heightInputParam.Optional = true;
			this.RegisterInputParam(heightInputParam);

			Param_Number thicknessInputParam = new Param_Number();
			thicknessInputParam.Name = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Thickness;
			thicknessInputParam.NickName = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Th;
			thicknessInputParam.Description = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Thickness_of_ARCHICAD_Wall;
			thicknessInputParam.Optional = true;
			this.RegisterInputParam(thicknessInputParam);

			Param_Number thicknessTrapezoidInputParam = new Param_Number();
			thicknessTrapezoidInputParam.Name = Resources.Resources.AC_BasicTrapezoidWall_AC_BasicTrapezoidWall_Thickness_Trapezoid;
			thicknessTrapezoidInputParam.NickName = Resources.Resources.AC_BasicTrapezoidWall_AC_BasicTrapezoidWall_ThT;
			thicknessTrapezoidInputParam.Description = Resources.Resources.AC_BasicTrapezoidWall_AC_BasicTrapezoidWall_Second_Thickness_of_Trapezoid_ARCHICAD_Wall;
			thicknessTrapezoidInputParam.Optional = true;
			this.RegisterInputParam(thicknessTrapezoidInputParam);

			AC_LayerPersistentParam layerInputParam = new AC_LayerPersistentParam();
			layerInputParam.Name = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Layer;
			layerInputParam.NickName = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Ly;
			layerInputParam.Description = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_The_resulting_ARCHICAD_Wall_will_be_generated_onto_this_Layer;
			layerInputParam.Optional = true;
			this.RegisterInputParam(layerInputParam);

			#region PropertySettings

			Param_String propertyIDParam = new Param_String();
			propertyIDParam.Name = Resources.Resources.PropertySettings_InputParam_ID_Name;
			propertyIDParam.NickName = Resources.Resources.PropertySettings_InputParam_ID_NickName;
			propertyIDParam.Description = Resources.Resources.PropertySettings_InputParam_ID_Description;
			propertyIDParam.Optional = true;
			this.RegisterInputParam(propertyIDParam);

			Param_Integer propertyStructuralParam = new Param_Integer();
			propertyStructuralParam.Name = Resources.Resources.PropertySettings_InputParam_Structural_Name;
			propertyStructuralParam.NickName = Resources.Resources.PropertySettings_InputParam_Structural_NickName;
			propertyStructuralParam.Description = Resources.Resources.PropertySettings_InputParam_Structural_Description;
			propertyStructuralParam.Optional = true;
			this.RegisterInputParam(propertyStructuralParam);

			Param_Integer propertyPositionParam = new Param_Integer();
			propertyPositionParam.Name = Resources.Resources.PropertySettings_InputParam_Position_Name;
			propertyPositionParam.NickName = Resources.Resources.PropertySettings_InputParam_Position_NickName;
			propertyPositionParam.Description = Resources.Resources.PropertySettings_InputParam_Position_Description;
			propertyPositionParam.Optional = true;
			this.RegisterInputParam(propertyPositionParam);

			Param_Integer propertyRenovationParam = new Param_Integer();
			propertyRenovationParam.Name = Resources.Resources.PropertySettings_InputParam_Renovation_Name;
			propertyRenovationParam.NickName = Resources.Resources.PropertySettings_InputParam_Renovation_NickName;
			propertyRenovationParam.Description = Resources.Resources.PropertySettings_InputParam_Renovation_Description;
			propertyRenovationParam.Optional = true;
			this.RegisterInputParam(propertyRenovationParam);

			// Registered last, at index 9, even though SolveInstance reads it before indices 5 to
			// 8.
			PropertySettingsParameter propertySettingsInputParam = new PropertySettingsParameter();
			propertySettingsInputParam.Name = Resources.Resources.PropertySettingsParameter_Name;
			propertySettingsInputParam.NickName = Resources.Resources.PropertySettings_InputParam_Property_NickName;
			propertySettingsInputParam.Description = Resources.Resources.PropertySettings_InputParam_Property_Description;
			propertySettingsInputParam.Optional = true;
			this.RegisterInputParam(propertySettingsInputParam);

			#endregion PropertySettings

			AC_WallSettingsParam wallSettingsOutputParam = new AC_WallSettingsParam();
			wallSettingsOutputParam.Name = Resources.Resources.AC_WallSettings_TypeDescription_Wall_Settings;
			wallSettingsOutputParam.NickName = Resources.Resources.AC_WallSettingsComponent_FullNamesChanged_S;
			wallSettingsOutputParam.Description = Resources.Resources.AC_WallSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Wall_Settings;
			this.RegisterOutputParam(wallSettingsOutputParam);
		}

		#endregion Constructor

		/// <summary>
		/// Each solve starts from a new WallSettings, so no value carries over from an earlier
		/// solve. A GetData call that returns false leaves its field untouched.
		/// </summary>
		public override void SolveInstance(IGH_DataAccess DA)
		{
			// The fixed type values are set before any input is read, so they hold no matter which
			// inputs are connected.
			WallSettings wallSettings = new WallSettings();
			wallSettings.StructureType = ModelElemStructureType.Basic;
			wallSettings.WallType = (int)GrassHopperConnection.WallType.Trapezoid;
			wallSettings.ProfileType = (int)ProfileType.Trapezoid;			

			#region InputParams

			#region BuildingMaterialInputParam

			AC_BuildingMaterial buildingMaterialAttributeParam = null;
			if (DA.GetData(/*BuildingMaterial*/0, ref buildingMaterialAttributeParam))
			{
				// A material that is present but not valid throws rather than being skipped, so a
				// broken link is not silently dropped.
				if (buildingMaterialAttributeParam.Value.IsValid)
					wallSettings.BuildingMaterial = buildingMaterialAttributeParam.Value;
				else
					throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Building_Material);
			}

			#endregion BuildingMaterialInputParam

			#region HeightInputParam

			GH_Number heightParam = null;
			if (DA.GetData(/*Height*/1, ref heightParam))
			{
				// Only negative values are rejected and zero passes. For example, -0.1 throws,
				// while 0 is stored as Convert_ToAC(0).
				if (heightParam.Value < 0)
					throw new Exception(Resources.Resources.AC_BasicSlantedWall_SolveInstance_Invalid_Height_value__It_must_be_positive_);

				// The value is passed through Geometry.Convert_ToAC before it is stored, as it is
				// for both thickness inputs.
				wallSettings.Height = Geometry.Convert_ToAC(heightParam.Value);
			}

			#endregion HeightInputParam

			#region ThicknessInputParam

			GH_Number thicknessParam = null;
			if (DA.GetData(/*Thickness*/2, ref thicknessParam))
			{
				// Same rule as height: a negative value throws and zero is accepted.
				if (thicknessParam.Value < 0)
					throw new Exception(Resources.Resources.AC_BasicSlantedWall_SolveInstance_Invalid_Thickness_value__It_must_be_positive_);

				wallSettings.Thickness = Geometry.Convert_ToAC(thicknessParam.Value);
			}

			#endregion ThicknessInputParam

			#region ThicknessTrapezoidInputParam

			GH_Number thicknessTrapezoidParam = null;
			if (DA.GetData(/*ThicknessTrapezoid*/3, ref thicknessTrapezoidParam))
			{
				// The second thickness follows the same non-negative rule and conversion. No
				// comparison is made against the first thickness.
				if (thicknessTrapezoidParam.Value < 0)
					throw new Exception(Resources.Resources.AC_BasicTrapezoidWall_SolveInstance_Invalid_Thickness_Trapezoid_value__It_must_be_positive_);

				wallSettings.ThicknessTrapezoid = Geometry.Convert_ToAC(thicknessTrapezoidParam.Value);
			}

			#endregion ThicknessTrapezoidInputParam

			#region LayerInputParam

			AC_Layer layerAttributeParam = null;
			if (DA.GetData(/*Layer*/4, ref layerAttributeParam))
			{
				// The checks run in order: invalid, then hidden, then locked. A layer that is both
				// hidden and locked therefore reports the hidden message.
				if (layerAttributeParam.Value.IsValid)
				{
					if (layerAttributeParam.Value.IsHidden)
						throw new Exception(Resources.Resources.AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_);
					else if (layerAttributeParam.Value.IsLocked)
						throw new Exception(Resources.Resources.AC_Selected_Layer_is_currently_locked_in_ARCHICAD_);

					wallSettings.Layer = layerAttributeParam.Value;
				}
				else
					throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Layer);
			}

			#endregion LayerInputParam

			#region PropertySettingsInputParam

			// With a blank object in place, PropertySettings is non-null, so the ID and code
			// fields below can be assigned even when no bundle is connected.
			wallSettings.PropertySettings = new PropertySettingsManaged();    // this empty init was important
			PropertySettingsParamType propertySettingsParam = null;
			// The bundle at index 9 is read before indices 5 to 8, so the separate inputs override
			// its matching fields. For example, a bundle with structural 1 plus a structural input
			// of 2 yields 2.
			if (DA.GetData(/*PropertySettings*/9, ref propertySettingsParam))
				wallSettings.PropertySettings = new PropertySettingsManaged(propertySettingsParam.Value);

			GH_String idParam = null;
			if (DA.GetData(/*ID*/5, ref idParam))
				wallSettings.PropertySettings.ID = idParam.Value;

			GH_Integer structuralParam = null;
			if (DA.GetData(/*Structural*/6, ref structuralParam))
			{
				// The accepted range is 0 to 2 inclusive, so -1 or 3 throws. Because the range is
				// checked first, the cast to short keeps the value unchanged.
				if (structuralParam.Value < 0 || structuralParam.Value > 2)
					throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value);

				wallSettings.PropertySettings.StructuralFunction = (short)structuralParam.Value;
			}

			GH_Integer positionParam = null;
			if (DA.GetData(/*Position*/7, ref positionParam))
			{
				// Same 0 to 2 range as the structural code, checked before the cast to short.
				if (positionParam.Value < 0 || positionParam.Value > 2)
					throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Position_Value);

				wallSettings.PropertySettings.Position = (short)positionParam.Value;
			}

			GH_Integer renovationParam = null;
			if (DA.GetData(/*Renovation*/8, ref renovationParam))
			{
				// Same 0 to 2 range, so a renovation value of 3 throws before anything is stored.
				if (renovationParam.Value < 0 || renovationParam.Value > 2)
					throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);

				wallSettings.PropertySettings.Renovation = (short)renovationParam.Value;
			}

			#endregion PropertySettingsInputParam

			#endregion InputParams

			// Output

			DA.SetData(0, new AC_WallSettings(wallSettings));
		}
	}
}
