/*
 * Builds one set of ruled shell settings with the Basic structure type from up to ten optional
 * Grasshopper inputs and emits it on a single output. The constructor registers the inputs in a
 * fixed order, and SolveInstance reads them by that index, copies each connected value into a
 * RulShellSettings, and wraps the result for output 0. An input that yields no data leaves its
 * field at the value the new settings object starts with. A rejected material, thickness, layer or
 * property code throws an exception, so no output is set for that solve.
 */
using System;
using System.Drawing;

using GH_IO.Serialization;
using GH_IO.Types;

using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

using GrassHopperConnection;

using ArchiCADParam_BuildingMaterial = PelbeRen.ArchiCADAttributes.AC_BuildingMaterialPersistentParam;
using ArchiCADBuildingMaterial = PelbeRen.ArchiCADAttributes.AC_BuildingMaterial;

using ArchiCADParam_Layer = PelbeRen.ArchiCADAttributes.AC_LayerPersistentParam;
using ArchiCADLayer = PelbeRen.ArchiCADAttributes.AC_Layer;

namespace PelbeRen
{
  /// <summary>
  /// Sub-component that produces ruled shell settings with the Basic structure type. Its inputs are
  /// read by position in SolveInstance, so registration order defines the indices 0 to 9.
  /// </summary>
  sealed class AC_BasicRulShell : AC_SubComponent
  {
    /// <summary>
    /// Returns the same literal on every call, so the component keeps one fixed identifier across
    /// sessions and instances.
    /// </summary>
    public override Guid Guid
    {
      get
      {
        return new Guid ("{C30E5384-7114-46F9-A8B7-3323D348A82C}");
      }
    }

    /// <summary>
    /// The icon, and the name, nickname and description below, are read from the resources class
    /// rather than written inline.
    /// </summary>
    public override Bitmap Icon
    {
      get
      {
        return Resources.Resources.Settings_RuledShell_Basic;
      }
    }

    public override string Name
    {
      get
      {
        return Resources.Resources.AC_BasicRulShell_Name_Shell_Ruled_Settings_Basic;
      }
    }

    public override string NickName
    {
      get
      {
        return Resources.Resources.AC_BasicRulShell_NickName_ShellRuSetB;
      }
    }

    public override string Description
    {
      get
      {
        return Resources.Resources.AC_BasicRulShell_Description_Define_Settings_of_ARCHICAD_Basic_Ruled_Shell;
      }
    }

    /// <summary>
    /// Every input is marked Optional, so SolveInstance must cope with any subset of them being
    /// connected, including none.
    /// </summary>
    public AC_BasicRulShell ()
    {
      // Index 0, the building material attribute.
      RegisterInputParam (
        new ArchiCADParam_BuildingMaterial ()
        { 
          Name = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Building_Material,
          NickName = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_BM,
          Description = Resources.Resources.AC_BasicRulShell_AC_BasicRulShell_Building_Material_of_ARCHICAD_Shell,
          Optional = true
        }
      );

      // Index 1, the shell thickness as a number.
      RegisterInputParam (
        new Param_Number ()
        {
          Name = Resources.Resources.AC_BasicRulShell_AC_BasicRulShell_Thickness,
          NickName = Resources.Resources.AC_BasicRulShell_AC_BasicRulShell_Th,
          Description = Resources.Resources.AC_BasicRulShell_AC_BasicRulShell_Thickness_of_ARCHICAD_Shell,
          Optional = true
        }
      );

      // Index 2, a boolean that SolveInstance stores as IsSmoothMethod.
      RegisterInputParam (
        new Param_Boolean ()
        {
          Name = Resources.Resources.AC_BasicRulShell_AC_BasicRulShell_Morphing_Rule,
          NickName = Resources.Resources.AC_BasicRulShell_AC_BasicRulShell_MR,
          Description = Resources.Resources.AC_BasicRulShell_AC_BasicRulShell_,
          Optional = true
        }
      );

      // Index 3, a boolean stored as Flipped.
      RegisterInputParam (
        new Param_Boolean ()
        {
          Name = Resources.Resources.AC_BasicRulShell_AC_BasicRulShell_Flipped,
          NickName = Resources.Resources.AC_BasicRulShell_AC_BasicRulShell_F,
          Description = Resources.Resources.AC_BasicRulShell_AC_BasicRulShell_Flip_ARCHICAD_Shell__Reverse_Shell_Body___Membrane_,
          Optional = true
        }
      );

      // Index 4, the layer attribute that the shell is placed on.
      RegisterInputParam (
        new ArchiCADParam_Layer ()
        { 
          Name = Resources.Resources.AC_BasicRulShell_AC_BasicRulShell_Layer,
          NickName = Resources.Resources.AC_BasicRulShell_AC_BasicRulShell_Ly,
          Description = Resources.Resources.AC_BasicRulShell_AC_BasicRulShell_The_resulting_ARCHICAD_Ruled_Shell_will_be_generated_onto_this_Layer,
          Optional = true
        }
      );

      // Indices 5 to 8 follow: the ID string, then integers for structural function, position and
      // renovation.
      RegisterInputParam (
        new Param_String ()
        {
          Name = Resources.Resources.PropertySettings_InputParam_ID_Name,
          NickName = Resources.Resources.PropertySettings_InputParam_ID_NickName,
          Description = Resources.Resources.PropertySettings_InputParam_ID_Description,
          Optional = true
        }
      );

      RegisterInputParam (
        new Param_Integer ()
        {
          Name = Resources.Resources.PropertySettings_InputParam_Structural_Name,
          NickName = Resources.Resources.PropertySettings_InputParam_Structural_NickName,
          Description = Resources.Resources.PropertySettings_InputParam_Structural_Description,
          Optional = true
        }
      );

      RegisterInputParam (
        new Param_Integer ()
        {
          Name = Resources.Resources.PropertySettings_InputParam_Position_Name,
          NickName = Resources.Resources.PropertySettings_InputParam_Position_NickName,
          Description = Resources.Resources.PropertySettings_InputParam_Position_Description,
          Optional = true
        }
      );

      RegisterInputParam (
        new Param_Integer ()
        {
          Name = Resources.Resources.PropertySettings_InputParam_Renovation_Name,
          NickName = Resources.Resources.PropertySettings_InputParam_Renovation_NickName,
          Description = Resources.Resources.PropertySettings_InputParam_Renovation_Description,
          Optional = true
        }
      );

      // The property settings input is registered last, as index 9, yet SolveInstance reads it
      // before indices 5 to 8, so those inputs are applied on top of it.
      RegisterInputParam (
        new PropertySettingsParameter ()
        {
          Name = Resources.Resources.PropertySettingsParameter_Name,
          NickName = Resources.Resources.PropertySettings_InputParam_Property_NickName,
          Description = Resources.Resources.PropertySettings_InputParam_Property_Description,
          Optional = true
        }
      );

      // The single output, index 0, which receives the finished settings at the end of
      // SolveInstance.
      RegisterOutputParam (
        new AC_RuledShellSettingsParam ()
        {
          Name = Resources.Resources.AC_RuledShellSettingsComponent_AC_RuledShellSettingsComponent_Shell_Ruled_Settings,
          NickName = Resources.Resources.AC_RuledShellSettingsComponent_FullNamesChanged_S,
          Description = Resources.Resources.AC_RuledShellSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Shell_Settings
        }
      );
    }

    /// <summary>
    /// There is no try/catch here, so validation exceptions propagate to the hosting component.
    /// </summary>
    public override void SolveInstance (Grasshopper.Kernel.IGH_DataAccess DA)
    {
      // Fields that no connected input sets keep whatever value a new RulShellSettings holds.
      RulShellSettings destinationSettings = new RulShellSettings ();
      // Always Basic: this sub-component has no input for structure type.
      destinationSettings.StructureType = ModelElemStructureType.Basic;

      ArchiCADBuildingMaterial acBuildingMaterial = null;
      // GetData returns false when the input has no data, in which case BuildingMaterial is left
      // untouched; a material that is present but not valid is rejected instead of ignored.
      if (DA.GetData<ArchiCADBuildingMaterial> (0, ref acBuildingMaterial))
      {
        if (acBuildingMaterial.Value.IsValid) {
          destinationSettings.BuildingMaterial = acBuildingMaterial.Value;
        } else {
          throw new Exception (Resources.Resources.Missing_Attribute_Settings_Warning_Building_Material);
        }
      }

      GH_Number thickness = null;
      // For example, -0.5 throws, while 0 and 0.3 pass and are converted by Convert_ToAC before
      // being stored.
      if (DA.GetData<GH_Number> (1, ref thickness))
      {
        // Zero is allowed; only negative values are rejected. The value is checked in model units
        // before conversion.
        if (thickness.Value < 0) {
          throw new Exception (Resources.Resources.AC_BasicRulShell_SolveInstance_Invalid_Thickness_value__Must_be_positive_);
        }
        destinationSettings.Thickness = Utility.Geometry.Convert_ToAC (thickness.Value);
      }

      GH_Boolean isSmoothMethod = null;
      // The value from the input named for the morphing rule is stored as IsSmoothMethod.
      if (DA.GetData<GH_Boolean> (2, ref isSmoothMethod)) {
        destinationSettings.IsSmoothMethod = isSmoothMethod.Value;
      }

      GH_Boolean isFlipped = null;
      if (DA.GetData<GH_Boolean> (3, ref isFlipped)) {
        destinationSettings.Flipped = isFlipped.Value;
      }

      ArchiCADLayer acLayer = null;
      // Checks run in order: a layer that is not valid reports a missing layer, then hidden is
      // tested before locked, so a layer that is both hidden and locked reports only the hidden
      // error.
      if (DA.GetData<ArchiCADLayer> (4, ref acLayer)) {
        if (acLayer.Value.IsValid) {
          if (acLayer.Value.IsHidden) {
            throw new Exception (Resources.Resources.AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_);
          } else if (acLayer.Value.IsLocked) {
            throw new Exception (Resources.Resources.AC_Selected_Layer_is_currently_locked_in_ARCHICAD_);
          } else {
            destinationSettings.Layer = acLayer.Value;
          }
        } else {
          throw new Exception (Resources.Resources.Missing_Attribute_Settings_Warning_Layer);
        }
      }

      // A fresh object is the default; when a property settings input is connected a copy of it
      // replaces this object, and the ID, structural function, position and renovation inputs then
      // write into that copy.
      destinationSettings.PropertySettings = new PropertySettingsManaged ();
      PropertySettingsParamType propSettParam = null;
      // Index 9 is read here, out of registration order, so the per-field inputs at 5 to 8 read
      // next can override what it carries.
      if (DA.GetData<PropertySettingsParamType> (9, ref propSettParam)) {
        destinationSettings.PropertySettings = new PropertySettingsManaged(propSettParam.Value);
      }

      GH_String id = null;
      // A connected ID replaces any ID that came in through the property settings input.
      if (DA.GetData<GH_String> (5, ref id)) {
        destinationSettings.PropertySettings.ID = id.Value;
      }

      GH_Integer structuralFunction = null;
      if (DA.GetData<GH_Integer> (6, ref structuralFunction))
      {
        // Structural function, position and renovation are each limited to 0 to 2 inclusive and
        // are checked before the Int16 cast so out-of-range integers cannot wrap.
        if (structuralFunction.Value < 0 || structuralFunction.Value > 2) {
          throw new Exception (Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value);
        }
        // For example, 2 is stored as (Int16)2, while 3 or -1 throws before the cast is reached.
        destinationSettings.PropertySettings.StructuralFunction = (Int16)structuralFunction.Value;
      }

      GH_Integer positionId = null;
      if (DA.GetData<GH_Integer> (7, ref positionId))
      {
        // Same 0 to 2 rule as structural function, applied to the position code.
        if (positionId.Value < 0 || positionId.Value > 2) {
          throw new Exception (Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Position_Value);
        }
        destinationSettings.PropertySettings.Position = (Int16)positionId.Value;
      }

      GH_Integer renovation = null;
      if (DA.GetData<GH_Integer> (8, ref renovation))
      {
        // Same 0 to 2 rule, applied to the renovation status code.
        if (renovation.Value < 0 || renovation.Value > 2) {
          throw new Exception (Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
        }
        destinationSettings.PropertySettings.Renovation = (Int16)renovation.Value;
      }

      // Reached only when no check above threw, so a partly filled settings object is never
      // emitted; the settings are wrapped in AC_RuledShellSettings for output 0.
      DA.SetData (0, new AC_RuledShellSettings (destinationSettings));
    }
  }
}
