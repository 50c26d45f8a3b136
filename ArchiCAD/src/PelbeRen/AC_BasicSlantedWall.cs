/*
 * Builds an ARCHICAD basic-wall settings object from eleven optional Grasshopper inputs and emits
 * it on the single output. The constructor registers the inputs in a fixed order, and
 * SolveInstance reads them back by the same indices (0 building material through 10 property
 * settings), so reordering a registration means changing the matching index too. An input left
 * empty keeps whatever WallSettings starts with. A supplied value is checked first, and a bad one
 * throws before the output is set. Angles are brought to degrees for checking and stored in
 * radians.
 */
using Grasshopper.Kernel;
using PelbeRen.ArchiCADAttributes;
using Grasshopper.Kernel.Types;
using System;
using System.Drawing;
using PelbeRen.Resources;
using Grasshopper.Kernel.Parameters;

namespace PelbeRen
{
	/// <summary>
	/// Identity, icon and texts all come from resources; the behaviour lives in the constructor and
	/// SolveInstance.
	/// </summary>
	internal sealed class AC_BasicSlantedWall : AC_SubComponent
	{
		/// <summary>
		/// Grasshopper uses this GUID to recognise the component in saved definitions, so it must
		/// stay fixed.
		/// </summary>
		public override Guid Guid => new Guid( "{B9619238-DA85-43AB-B0CA-DE2123F4DE1F}" );
		public override Bitmap Icon => Resources.Resources.Settings_Wall_Basic;
		public override string Name => Resources.Resources.AC_BasicSlantedWall_Name_Wall_Settings_Basic;
		public override string NickName => Resources.Resources.AC_BasicSlantedWall_NickName_WallSetB;
		public override string Description => Resources.Resources.AC_BasicSlantedWall_Description_Define_Settings_of_ARCHICAD_Basic_Wall;
		
		public AC_BasicSlantedWall ()
		{
			// Index 0. The name and nickname reuse the rectangular-column resource strings; only
			// the description is wall-specific.
			RegisterInputParam (new AC_BuildingMaterialPersistentParam ()
			{
				Name = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Building_Material,
				NickName = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_BM,
				Description = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Building_Material_of_ARCHICAD_Wall,
				Optional = true
			});
			RegisterInputParam (new Param_Number () {
				Name = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Height,
				NickName = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_H,
				Description = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Height_of_ARCHICAD_Wall,
				Optional = true
			});
			RegisterInputParam (new Param_Number () {
				Name = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Thickness,
				NickName = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Th,
				Description = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Thickness_of_ARCHICAD_Wall,
				Optional = true
			});
			//params for slant
			RegisterInputParam (new Param_Number () {
				Name = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Outside_Slant_Angle,
				NickName = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_OA,
				Description = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Outside_Slant_Angle_of_ARCHICAD_Wall,
				AngleParameter = true,
				UseDegrees = true,
				Optional = true
			});
			// Indices 3 and 4 start in degree mode, but UseDegrees is a settable property, so
			// SolveInstance reads it again at run time instead of assuming degrees.
			RegisterInputParam (new Param_Number () {
				Name = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Inside_Slant_Angle,
				NickName = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_IA,
				Description = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Inside_Slant_Angle_of_ARCHICAD_Wall,
				AngleParameter = true,
				UseDegrees= true,
				Optional = true
			});
			// Index 5; SolveInstance rejects a layer that is invalid, hidden or locked.
			RegisterInputParam (new AC_LayerPersistentParam ()
			{
				Name = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Layer,
				NickName = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Ly,
				Description = Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_The_resulting_ARCHICAD_Wall_will_be_generated_onto_this_Layer,
				Optional = true
			});
			// Indices 6 to 9 overwrite single fields of the property settings taken from index 10.
			RegisterInputParam( new Param_String () {
				Name = Resources.Resources.PropertySettings_InputParam_ID_Name,
				NickName = Resources.Resources.PropertySettings_InputParam_ID_NickName,
				Description = Resources.Resources.PropertySettings_InputParam_ID_Description,
				Optional = true
			} );
			RegisterInputParam( new Param_Integer () {
				Name = Resources.Resources.PropertySettings_InputParam_Structural_Name,
				NickName = Resources.Resources.PropertySettings_InputParam_Structural_NickName,
				Description = Resources.Resources.PropertySettings_InputParam_Structural_Description,
				Optional = true
			} );
			RegisterInputParam( new Param_Integer () {
				Name = Resources.Resources.PropertySettings_InputParam_Position_Name,
				NickName = Resources.Resources.PropertySettings_InputParam_Position_NickName,
				Description = Resources.Resources.PropertySettings_InputParam_Position_Description,
				Optional = true
			} );
			RegisterInputParam( new Param_Integer () {
				Name = Resources.Resources.PropertySettings_InputParam_Renovation_Name,
				NickName = Resources.Resources.PropertySettings_InputParam_Renovation_NickName,
				Description = Resources.Resources.PropertySettings_InputParam_Renovation_Description,
				Optional = true
			} );
			// Index 10, although it is read before indices 6 to 9.
			RegisterInputParam( new PropertySettingsParameter () {
				Name = Resources.Resources.PropertySettingsParameter_Name,
				NickName = Resources.Resources.PropertySettings_InputParam_Property_NickName,
				Description = Resources.Resources.PropertySettings_InputParam_Property_Description,
				Optional = true
			} );
            // The only output, written at index 0 at the end of SolveInstance.
            RegisterOutputParam (new AC_WallSettingsParam ()
			{
				Name = Resources.Resources.AC_WallSettings_TypeDescription_Wall_Settings,
				NickName = Resources.Resources.AC_WallSettingsComponent_FullNamesChanged_S,
				Description = Resources.Resources.AC_WallSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Wall_Settings,
			});
		}

		/// <summary>
		/// Any throw below ends the solve before SetData, so no settings are output for that run.
		/// </summary>
		public override void SolveInstance (IGH_DataAccess DA)
		{
			// These three types are set whatever the inputs are; the inputs only fill sizes,
			// angles, attributes and properties.
			WallSettings wallSettings = new WallSettings ();
			wallSettings.StructureType = GrassHopperConnection.ModelElemStructureType.Basic;
			wallSettings.WallType = ( int ) GrassHopperConnection.WallType.Normal;
			wallSettings.ProfileType = (int) GrassHopperConnection.ProfileType.Rectangle;

			//Building material defined as input and has valid value
			AC_BuildingMaterial building_Material = null;
			// GetData returns false for an empty optional input, which leaves the default; a
			// connected but invalid material throws instead.
			if (DA.GetData( 0, ref building_Material )) {
				if (building_Material.Value.IsValid)
					wallSettings.BuildingMaterial = building_Material.Value;
				else
					throw new Exception (Resources.Resources.Missing_Attribute_Settings_Warning_Building_Material);
			}
			//Height defined as input and has valid value value
			GH_Number height = null;
			if (DA.GetData( 1, ref height )) {
				// Only negatives are rejected, so a height of 0 passes, while -0.5 throws.
				if ( height.Value < 0 )
					throw new Exception( Resources.Resources.AC_BasicSlantedWall_SolveInstance_Invalid_Height_value__It_must_be_positive_ );
				// The stored value goes through Utility.Geometry.Convert_ToAC rather than being
				// the raw input number.
				wallSettings.Height = Utility.Geometry.Convert_ToAC (height.Value);
			}
			//Thickness defined as input and has valid value value
			GH_Number thickness = null;
			if (DA.GetData( 2, ref thickness )) {
				if ( thickness.Value < 0 )
					throw new Exception( Resources.Resources.AC_BasicSlantedWall_SolveInstance_Invalid_Thickness_value__It_must_be_positive_ );
				wallSettings.Thickness = Utility.Geometry.Convert_ToAC (thickness.Value);
			}
			//Outside slant angle defined as input and has valid value value
			GH_Number outsideSlantAngle = null;
			// This variable is shared by the outside and inside angle blocks; each block assigns
			// it before use.
			double convertedValue;
			if (DA.GetData( 3, ref outsideSlantAngle )) {
				// In degree mode, an input of 90 is used as is. In radian mode, 1.5708 becomes
				// about 90.
				convertedValue = ( ( Param_Number ) InputParams [3] ).UseDegrees ? outsideSlantAngle.Value : Rhino.RhinoMath.ToDegrees( outsideSlantAngle.Value );
				// The bounds are inclusive degrees: 1 and 179 pass, while 0.5 or 180 throw.
				if ( convertedValue < 1 || convertedValue > 179 )
					throw new Exception( Resources.Resources.AC_BasicSlantedWall_SolveInstance_Invalid_Outside_Slant_Angle_value__It_must_be_in_range__1_179__ );
				// Degrees are turned back to radians for storage, so 90 is stored as about 1.5708.
				wallSettings.OutsideSlantAngle = Rhino.RhinoMath.ToRadians( convertedValue );
			}
			//Inside slant angle defined as input and has valid value value
			GH_Number insideSlantAngle = null;
			if (DA.GetData( 4, ref insideSlantAngle )) {
				// Same conversion and 1 to 179 check as the outside angle, using the mode of input
				// 4.
				convertedValue = ( ( Param_Number ) InputParams [4] ).UseDegrees ? insideSlantAngle.Value : Rhino.RhinoMath.ToDegrees( insideSlantAngle.Value );
				if ( convertedValue < 1 || convertedValue > 179 )
					throw new Exception( Resources.Resources.AC_BasicSlantedWall_SolveInstance_Invalid_Inside_Slant_Angle_value__It_must_be_in_range__1_179__ );
				wallSettings.InsideSlantAngle = Rhino.RhinoMath.ToRadians( convertedValue );
			}
			//Layer defined as input and has valid value
			AC_Layer layer = null;
			// A valid layer is checked for hidden before locked, so a layer that is both reports
			// the hidden message.
			if (DA.GetData( 5, ref layer )) {
				if (layer.Value.IsValid) {
					if (layer.Value.IsHidden)
						throw new Exception (Resources.Resources.AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_);
					if (layer.Value.IsLocked)
						throw new Exception (Resources.Resources.AC_Selected_Layer_is_currently_locked_in_ARCHICAD_);
					wallSettings.Layer = layer.Value;
				} else
					throw new Exception (Resources.Resources.Missing_Attribute_Settings_Warning_Layer);
			}
			//Property settings
			wallSettings.PropertySettings = new GrassHopperConnection.PropertySettingsManaged ();
			// A default PropertySettingsManaged is assigned first, so indices 6 to 9 have an
			// object to write into even when index 10 is empty.
			PropertySettingsParamType pSettings = null;
			// Index 10 is read before 6 to 9 because it replaces the whole object; read later, it
			// would discard the ID, structural, position and renovation values.
			if (DA.GetData( 10, ref pSettings )) {
				wallSettings.PropertySettings = new GrassHopperConnection.PropertySettingsManaged(pSettings.Value);
			}
			
			GH_String pSettingsID = null;
			// A supplied ID replaces the one from the property-settings input.
			if (DA.GetData( 6, ref pSettingsID )) {
				wallSettings.PropertySettings.ID = pSettingsID.Value;
			}
			GH_Integer pSettingsStructural = null;
			if (DA.GetData( 7, ref pSettingsStructural )) {
				// Only 0, 1 and 2 are accepted; 3 or -1 throws. The range check also keeps the
				// short cast from changing the value.
				if ( pSettingsStructural.Value < 0 || pSettingsStructural.Value > 2 )
					throw new Exception( Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value );
				wallSettings.PropertySettings.StructuralFunction = ( short ) pSettingsStructural.Value;
			}
			GH_Integer pSettingsPosition = null;
			if (DA.GetData( 8, ref pSettingsPosition )) {
				// Same 0 to 2 rule for position.
				if ( pSettingsPosition.Value < 0 || pSettingsPosition.Value > 2 )
					throw new Exception( Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Position_Value);
				wallSettings.PropertySettings.Position = ( short ) pSettingsPosition.Value;
			}
			GH_Integer pSettingsRenovation = null;
			if ( DA.GetData( 9, ref pSettingsRenovation ) ) {
				// Same 0 to 2 rule for renovation status.
				if ( pSettingsRenovation.Value < 0 || pSettingsRenovation.Value > 2 )
					throw new Exception( Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value );
				wallSettings.PropertySettings.Renovation = ( short ) pSettingsRenovation.Value;
			}
			// The settings are wrapped for output only after every supplied input has passed its
			// check.
			DA.SetData( 0, new AC_WallSettings (wallSettings));
		}
	}
}
