/*
 * Builds a settings object for a rectangular, homogeneous beam from ten optional Grasshopper
 * inputs and sends it to a single output. The constructor registers the inputs in a fixed order,
 * and SolveInstance reads them back by the same zero-based index, so the two must stay in step
 * when inputs are added or moved. Each supplied input is checked, converted if it is a length, and
 * written into a BeamSettings instance. Inputs that are absent leave that field at whatever
 * BeamSettings itself sets. Any invalid value stops the solve by throwing an exception whose
 * message comes from the resources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GrassHopperConnection;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Utility;

namespace PelbeRen
{
	/// <summary>
	/// Basic structural member with rectangular cross-section.
	/// </summary>
	internal sealed class AC_RectangularBeam : AC_SubComponent
	{
		#region Component

		/// <summary>
		/// Gets the unique ID for this component. Do not change this ID after release.
		/// </summary>
		public override Guid Guid
		{
			// A new Guid is built from the same literal on each get, so every call returns an
			// equal value.
			get { return new Guid("8FF15492-3896-43DE-8A80-50854F52D92C"); }
		}

		/// <summary>
		/// Gets the icon for the component.
		/// </summary>
		public override System.Drawing.Bitmap Icon
		{
			get { return Resources.Resources.Settings_Beam_Rectangular; }
		}
		#endregion

		#region Subcomponent

		/// <summary>
		/// The public name of this Sub-component.
		/// </summary>
		public override string Name
		{
			get { return Resources.Resources.AC_RectangularBeam_Name_Beam_Settings_Rectangular; }
		}

		/// <summary>
		/// The short name of the component. One shouldn't have two components with the same NickName.
		/// </summary>
		public override string NickName
		{
			get { return Resources.Resources.AC_RectangularBeam_NickName_BeamSetR; }
		}

		/// <summary>
		/// The description specifies what this component will be calculating.
		/// </summary>
		public override string Description
		{
			get { return Resources.Resources.AC_RectangularBeam_Description_Define_Settings_of_ARCHICAD_Rectangular_Beam; }
		}

		/// <summary>
		/// List of input parameters of this Component.
		/// </summary>
		public AC_RectangularBeam()
		{
		    // Registration order sets the input indices used in SolveInstance: 0 building
		    // material, 1 height, 2 width, 3 axis offset, 4 layer, 5 ID, 6 structural function, 7
		    // position, 8 renovation, 9 property settings.
		    this.RegisterInputParam(new ArchiCADAttributes.AC_BuildingMaterialPersistentParam
		    {
		        Name = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_Building_Material,
		        NickName = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_BM,
		        Description = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_Building_Material_of_ARCHICAD_Beam,
		        Optional = true
		    });

		    this.RegisterInputParam(new Param_Number
		    {
		        Name = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_Height,
		        NickName = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_H,
		        Description = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_Profile_Height_of_ARCHICAD_Beam,
		        Optional = true
		    });

		    this.RegisterInputParam(new Param_Number
		    {
		        Name = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_Width,
		        NickName = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_W,
		        Description = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_Profile_Width_of_ARCHICAD_Beam,
		        Optional = true
		    });

		    this.RegisterInputParam(new Param_Number
		    {
		        Name = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_Axis_Offset,
		        NickName = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_AO,
		        Description = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_Reference_Axis_Offset_of_ARCHICAD_Beam,
		        Optional = true
		    });

		    this.RegisterInputParam(new ArchiCADAttributes.AC_LayerPersistentParam
		    {
		        Name = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_Layer,
		        NickName = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_Ly,
		        Description = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_The_resulting_ARCHICAD_element_will_be_generated_onto_this_Layer,
		        Optional = true
		    });

		    // Indices 5 to 9 form the property settings group. Every input is optional, so an
		    // unconnected input just yields no data in SolveInstance.
		    this.RegisterInputParam(new Param_String
		    {
		        Name = Resources.Resources.PropertySettings_InputParam_ID_Name,
		        NickName = Resources.Resources.PropertySettings_InputParam_ID_NickName,
		        Description = Resources.Resources.PropertySettings_InputParam_ID_Description,
		        Optional = true
		    });
		    this.RegisterInputParam(new Param_Integer
		    {
		        Name = Resources.Resources.PropertySettings_InputParam_Structural_Name,
		        NickName = Resources.Resources.PropertySettings_InputParam_Structural_NickName,
		        Description = Resources.Resources.PropertySettings_InputParam_Structural_Description,
		        Optional = true
		    });
		    this.RegisterInputParam(new Param_Integer
		    {
		        Name = Resources.Resources.PropertySettings_InputParam_Position_Name,
		        NickName = Resources.Resources.PropertySettings_InputParam_Position_NickName,
		        Description = Resources.Resources.PropertySettings_InputParam_Position_Description,
		        Optional = true
		    });
		    this.RegisterInputParam(new Param_Integer
		    {
		        Name = Resources.Resources.PropertySettings_InputParam_Renovation_Name,
		        NickName = Resources.Resources.PropertySettings_InputParam_Renovation_NickName,
		        Description = Resources.Resources.PropertySettings_InputParam_Renovation_Description,
		        Optional = true
		    });
		    this.RegisterInputParam(new PropertySettingsParameter
		    {
		        Name = Resources.Resources.PropertySettingsParameter_Name,
		        NickName = Resources.Resources.PropertySettings_InputParam_Property_NickName,
		        Description = Resources.Resources.PropertySettings_InputParam_Property_Description,
		        Optional = true
		    });

		    // The only output, index 0, carries the AC_BeamSettings wrapper built at the end of
		    // SolveInstance.
		    this.RegisterOutputParam(new AC_BeamSettingsParam
		    {
		        Name = Resources.Resources.AC_BeamSettings_TypeDescription_Beam_Settings,
		        NickName = Resources.Resources.AC_BeamSettingsComponent_FullNamesChanged_S,
		        Description = Resources.Resources.AC_BeamSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Beam_Settings
		    });
        }

		/// <summary>
		/// Here we fill the previously registered output data slots with correct data after we're done computing.
		/// </summary>
		/// <param name="DA">The object used to retrieve from inputs and store in outputs.</param>
        public override void SolveInstance(IGH_DataAccess DA)
        {
            var settings = new BeamSettings();

            // The structure type is set unconditionally, so this component always produces a
            // homogeneous beam whatever the inputs are.
            settings.StructureType = ModelElemStructureType.Structure_Homogeneous;

            ArchiCADAttributes.AC_BuildingMaterial buildingMaterial = null;
            // GetData returns false when the optional input has no data, and the field then keeps
            // its BeamSettings default. An attribute that is supplied but not valid is rejected
            // rather than ignored.
            if (DA.GetData(0, ref buildingMaterial))
            {
                if (buildingMaterial.Value.IsValid)
                {
                    settings.BuildingMaterial = buildingMaterial.Value;
                }
                else
                {
                    throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Building_Material);
                }
            }
            GH_Number height = null;
            if (DA.GetData(1, ref height))
            {
                // Only negative heights are rejected, so zero passes. The check runs on the raw
                // input value, before Convert_ToAC.
                if (height.Value < 0)
                {
                    throw new Exception(Resources.Resources.AC_RectangularBeam_SolveInstance_Invalid_Height_value__It_must_be_positive_);
                }
                settings.Height = Geometry.Convert_ToAC(height.Value);
            }
            GH_Number width = null;
            if (DA.GetData(2, ref width))
            {
                // Width follows the same rule as height: -1 throws, while 0 and any positive value
                // are converted and stored.
                if (width.Value < 0)
                {
                    throw new Exception(Resources.Resources.AC_RectangularBeam_SolveInstance_Invalid_Width_value__It_must_be_positive_);
                }
                settings.Width = Geometry.Convert_ToAC(width.Value);
            }
            GH_Number axisOffset = null;
            // The axis offset has no range check. Negative values such as -0.2 are accepted and
            // converted like positive ones.
            if (DA.GetData(3, ref axisOffset))
            {
                settings.AxisOffset = Geometry.Convert_ToAC(axisOffset.Value);
            }
            ArchiCADAttributes.AC_Layer layer = null;
            if (DA.GetData(4, ref layer))
            {
                // A layer must be valid, visible and unlocked, checked in that order. A layer that
                // is both hidden and locked therefore reports the hidden message.
                if (layer.Value.IsValid)
                {
                    if (layer.Value.IsHidden)
                    {
                        throw new Exception(Resources.Resources.AC_RectangularBeam_SolveInstance_Selected_Layer_is_currently_hidden_in_ARCHICAD_);
                    }
                    if (layer.Value.IsLocked)
                    {
                        throw new Exception(Resources.Resources.AC_RectangularBeam_SolveInstance_Selected_Layer_is_currently_locked_in_ARCHICAD_);
                    }
                    settings.Layer = layer.Value;
                }
                else
                {
                    throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Layer);
                }
            }
            // An empty PropertySettingsManaged is created first, so the ID, structural function,
            // position and renovation writes below have a target even when input 9 is not
            // connected.
            settings.PropertySettings = new PropertySettingsManaged();
            PropertySettingsParamType propertySettings = null;
            // Input 9 is read before inputs 5 to 8 so that those individual values overwrite the
            // matching fields of the supplied property settings. Reading it last would discard
            // those overrides.
            if (DA.GetData(9, ref propertySettings))
            {
                // The incoming object is copied, so the writes below leave the upstream instance
                // unchanged.
                settings.PropertySettings = new PropertySettingsManaged(propertySettings.Value);
            }
            GH_String id = null;
            // The ID string is stored as given, with no validation, and an empty string is
            // accepted.
            if (DA.GetData(5, ref id))
            {
                settings.PropertySettings.ID = id.Value;
            }
            GH_Integer structuralFunction = null;
            if (DA.GetData(6, ref structuralFunction))
            {
                // Structural function, position and renovation each accept only 0, 1 or 2. For
                // example, 3 or -1 throws, while 2 is stored as the short 2. The range check makes
                // the narrowing cast lossless.
                if (structuralFunction.Value < 0 || structuralFunction.Value > 2)
                {
                    throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value);
                }
                settings.PropertySettings.StructuralFunction = (short)structuralFunction.Value;
            }
            GH_Integer position = null;
            if (DA.GetData(7, ref position))
            {
                // Position uses the same 0 to 2 range as the structural function but has its own
                // error message.
                if (position.Value < 0 || position.Value > 2)
                {
                    throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Position_Value);
                }
                settings.PropertySettings.Position = (short)position.Value;
            }
            GH_Integer renovation = null;
            if (DA.GetData(8, ref renovation))
            {
                // Renovation status follows the same rule, and a value such as 5 throws the
                // renovation-specific message.
                if (renovation.Value < 0 || renovation.Value > 2)
                {
                    throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
                }
                settings.PropertySettings.Renovation = (short)renovation.Value;
            }
			
            // This line is reached only when no check above has thrown, so output 0 is written
            // only for a fully valid set of inputs.
            DA.SetData(0, new AC_BeamSettings(settings));
        }
		#endregion
    }
}
