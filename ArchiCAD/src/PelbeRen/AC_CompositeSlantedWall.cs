/*
 * Builds one settings object for a composite wall with a slanted profile from optional Grasshopper
 * inputs, and emits it on a single output. The constructor registers ten inputs, and SolveInstance
 * reads them back by position; the angle inputs are also fetched from InputParams by index, so
 * registration order is load-bearing. Each input that has data is validated and copied into a
 * fresh WallSettings, and any failed check throws so that solve sets no output. Angles are
 * normalised to degrees for range checks and stored in radians. The property bundle is applied
 * before the four separate property inputs, which override it.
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
	/// Sub-component whose output always has composite structure, normal wall type and the
	/// Trapezoid2 profile. Only the values the inputs supply vary.
	/// </summary>
	sealed internal class AC_CompositeSlantedWall : AC_SubComponent
	{
		/// <summary>
		/// Grasshopper identifies the component by this Guid, so it must stay constant for saved
		/// definitions to keep resolving.
		/// </summary>
		public override Guid Guid
		{
			get { return new Guid("{3A4DB8A8-4620-4CB6-8738-C132B7A6E38C}"); }
		}

		public override Bitmap Icon
		{
			get { return Resources.Resources.Settings_Wall_Composite; }
		}

		public override string Name
		{
			get { return Resources.Resources.AC_CompositeSlantedWall_Name_Wall_Settings_Composite; }
		}

		public override string NickName
		{
			get { return Resources.Resources.AC_CompositeSlantedWall_NickName_WallSetC; }
		}

		public override string Description
		{
			get { return Resources.Resources.AC_CompositeSlantedWall_Description_Define_Settings_of_ARCHICAD_Composite_Wall; }
		}

		#region Constructor

		/// <summary>
		/// Registration order fixes the indices: 0 composite, 1 height, 2 outside slant angle, 3
		/// inside slant angle, 4 layer, 5 ID, 6 structural, 7 position, 8 renovation and 9 property
		/// bundle. SolveInstance casts InputParams[2] and InputParams[3] to Param_Number, so moving
		/// these inputs would break those casts.
		/// </summary>
		public AC_CompositeSlantedWall() : base()
		{
			AC_CompositePersistentParam compositeInputParam = new AC_CompositePersistentParam();
			compositeInputParam.Name = Resources.Resources.AC_CompositeSlantedWall_AC_CompositeSlantedWall_Composite;
			compositeInputParam.NickName = Resources.Resources.AC_CompositeSlantedWall_AC_CompositeSlantedWall_C;
			compositeInputParam.Description = Resources.Resources.AC_CompositeSlantedWall_AC_CompositeSlantedWall_Composite_of_ARCHICAD_Wall;
			compositeInputParam.Optional = true;
			this.RegisterInputParam(compositeInputParam);

			Param_Number heightInputParam = new Param_Number();
			heightInputParam.Name = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Height;
			heightInputParam.NickName = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_H;
			heightInputParam.Description = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Height_of_ARCHICAD_Wall;
			heightInputParam.Optional = true;
			this.RegisterInputParam(heightInputParam);

			Param_Number outsideSlantAngleInputParam = new Param_Number();
			outsideSlantAngleInputParam.Name = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Outside_Slant_Angle;
			outsideSlantAngleInputParam.NickName = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_OA;
			outsideSlantAngleInputParam.Description = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Outside_Slant_Angle_of_ARCHICAD_Wall;
			// Marks the input as an angle entered in degrees. SolveInstance still reads UseDegrees
			// at solve time instead of relying on this initial value.
			outsideSlantAngleInputParam.AngleParameter = true;
			outsideSlantAngleInputParam.UseDegrees = true;
			outsideSlantAngleInputParam.Optional = true;
			this.RegisterInputParam(outsideSlantAngleInputParam);

			Param_Number insideSlantAngleInputParam = new Param_Number();
			insideSlantAngleInputParam.Name = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Inside_Slant_Angle;
			insideSlantAngleInputParam.NickName = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_IA;
			insideSlantAngleInputParam.Description = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Inside_Slant_Angle_of_ARCHICAD_Wall;
			insideSlantAngleInputParam.AngleParameter = true;
			insideSlantAngleInputParam.UseDegrees = true;
			insideSlantAngleInputParam.Optional = true;
			this.RegisterInputParam(insideSlantAngleInputParam);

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
		/// Each solve begins with a new WallSettings, so values from earlier solves never leak in.
		/// Inputs without data leave their fields at the default.
		/// </summary>
		public override void SolveInstance(IGH_DataAccess DA)
		{
			// The fixed type values are set before inputs are read, so no input can change them.
			WallSettings wallSettings = new WallSettings();
			wallSettings.StructureType = ModelElemStructureType.Composite;
			wallSettings.WallType = (int)GrassHopperConnection.WallType.Normal;
			wallSettings.ProfileType = (int)ProfileType.Trapezoid2;

			#region InputParams

			#region CompositeInputParam

			AC_Composite compositeAttributeParam = null;
			if (DA.GetData(/*Composite*/0, ref compositeAttributeParam))
			{
				// A composite must be valid and marked for wall use. A valid composite that is not
				// flagged for walls throws its own message, separate from the invalid case.
				if (compositeAttributeParam.Value.IsValid)
				{
					if (!compositeAttributeParam.Value.UseForWall)
						throw new Exception(Resources.Resources.AC_CompositeSlantedWall_SolveInstance_Invalid_Composite_value__The_selected_Composite_is_incompatible_with_ARCHICAD_Walls_);

					wallSettings.Composite = compositeAttributeParam.Value;
				}
				else
					throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Composite);
			}

			#endregion CompositeInputParam

			#region HeightInputParam

			GH_Number heightParam = null;
			if (DA.GetData(/*Height*/1, ref heightParam)) 
			{
				// Negative heights throw and zero is accepted, e.g. -1 throws and 0 is stored as
				// Convert_ToAC(0).
				if (heightParam.Value < 0)
					throw new Exception(Resources.Resources.AC_BasicSlantedWall_SolveInstance_Invalid_Height_value__It_must_be_positive_);

				wallSettings.Height = Geometry.Convert_ToAC(heightParam.Value);
			}

			#endregion HeightInputParam

			#region OutsideSlantAngleInputParam

			GH_Number outsideSlantAngleParam = null;
			double oSlantAngleValue;
			if (DA.GetData(/*Outside_Slant_Angle*/2, ref outsideSlantAngleParam)) 
			{
				// The angle is normalised to degrees using the parameter's current UseDegrees
				// flag. For example, with the flag off, an input of 1.5708 radians becomes about
				// 90 degrees, and with it on, 90 stays 90.
				oSlantAngleValue = ((Param_Number)InputParams[/*Outside_Slant_Angle*/2]).UseDegrees ? outsideSlantAngleParam.Value : Rhino.RhinoMath.ToDegrees(outsideSlantAngleParam.Value);

				// The range 1 to 179 is inclusive and checked in degrees, so 0.5 or 180 throws
				// while 1 and 179 pass.
				if (oSlantAngleValue < 1 || oSlantAngleValue > 179)
					throw new Exception(Resources.Resources.AC_BasicSlantedWall_SolveInstance_Invalid_Outside_Slant_Angle_value__It_must_be_in_range__1_179__);

				// Storage is always in radians whatever unit came in, so 90 degrees is stored as
				// about 1.5708.
				wallSettings.OutsideSlantAngle = Rhino.RhinoMath.ToRadians(oSlantAngleValue);
			}

			#endregion OutsideSlantAngleInputParam

			#region InsideSlantAngleInputParam

			GH_Number insideSlantAngleParam = null;
			double iSlantAngleValue;
			if (DA.GetData(/*Inside_Slant_Angle*/3, ref insideSlantAngleParam))
			{
				// Same degree normalisation as the outside angle, read from input 3's own
				// UseDegrees flag, so the two angles may arrive in different units.
				iSlantAngleValue = ((Param_Number)(InputParams[/*Inside_Slant_Angle*/3])).UseDegrees ? insideSlantAngleParam.Value : Rhino.RhinoMath.ToDegrees(insideSlantAngleParam.Value);
				if (iSlantAngleValue < 1 || iSlantAngleValue > 179)
					throw new Exception(Resources.Resources.AC_BasicSlantedWall_SolveInstance_Invalid_Inside_Slant_Angle_value__It_must_be_in_range__1_179__);

				// Stored in radians after the same 1 to 179 degree check. The two angles are not
				// compared with each other.
				wallSettings.InsideSlantAngle = Rhino.RhinoMath.ToRadians(iSlantAngleValue);
			}

			#endregion InsideSlantAngleParam

			#region LayerInputParam

			AC_Layer layerAttributeParam = null;
			if (DA.GetData(/*Layer*/4, ref layerAttributeParam))
			{
				// Invalid, hidden and locked are checked in that order, so a layer both hidden and
				// locked reports the hidden message.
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

			// With a blank object assigned, PropertySettings is non-null, so the fields below can
			// be set even when no bundle is connected.
			wallSettings.PropertySettings = new PropertySettingsManaged();    // this empty init was important
			PropertySettingsParamType propertySettingsParam = null;
			// The bundle at index 9 is read before indices 5 to 8, letting separate inputs
			// override matching fields. For example, a bundle position of 0 plus a position input
			// of 1 yields 1.
			if (DA.GetData(/*PropertySettings*/9, ref propertySettingsParam))
				wallSettings.PropertySettings = new PropertySettingsManaged(propertySettingsParam.Value);

			GH_String idParam = null;
			if (DA.GetData(/*ID*/5, ref idParam))
				wallSettings.PropertySettings.ID = idParam.Value;

			GH_Integer structuralParam = null;
			if (DA.GetData(/*Structural*/6, ref structuralParam))
			{
				// Valid codes are 0 to 2 inclusive, so -1 or 3 throws. Checking first keeps the
				// cast to short lossless.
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
