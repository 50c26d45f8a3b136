using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper;
using System.Drawing;
using Rhino.Geometry;
using System.Windows.Forms;
using ArchiCAD.Base;

namespace ArchiCAD.Components
{
  using Resources = ArchiCAD.Resources.Resources;

  /// <summary>
  /// Defines a settings of an ARCHICAD Object.
  /// </summary>
  [Obsolete]
  public class AC_Object_Settings_V2 : AC_GDL_Settings
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="AC_Object_Settings_V2"/> class.
    /// </summary>
    public AC_Object_Settings_V2()
      : base(Resources.AC_Object_Settings_Comp_Use_Name, Resources.AC_Object_Settings_Comp_Use_NickName, Resources.AC_Object_Settings_Comp_Use_Description, Resources.AC_ARCHICAD, Resources.AC_Settings)
    {
      // The GDL element type is set before any base logic that relies on it runs.
      mGDLType = AC_Elem_Type.AC_Object;
      // The version is written under "AC_ObjectSettingsComponent"; this class defines no Read of
      // its own.
      mVersion = new GH_Version(2, 0, 0);
    }

    /// <summary>
    /// Gets the GUID id of this component.
    /// </summary>
    public override Guid ComponentGuid
    {
      get
      { return new Guid("{585F77E2-6AEC-4EF1-8357-638D701EBA3E}"); } 
    }

    /// <summary>
    /// Gets the Bitmap icon of this component.
    /// </summary>
    protected override System.Drawing.Bitmap Icon { get { return ArchiCAD.Resources.ImageResources.Settings_Object_General; } }

    /// <summary>
    /// Adjust parameter nicknames on canvas.
    /// </summary>
    protected override void FullNamesChanged()
    {
      // The base handler runs first, then these nicknames override whatever it set.
      base.FullNamesChanged();
      // Input 0 and output 0 use object-specific labels; inputs 2 to 6 use the shared settings
      // labels.
      Params.Input[0].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Object_Settings_Comp_IParam1_Name : Resources.AC_Object_Settings_Comp_IParam1_NickName;
      Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Object_Settings_Comp_OParam1_Name : Resources.AC_Object_Settings_Comp_OParam1_NickName;

      Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Object_Settings_Comp_IParam2_Name : Resources.AC_Object_Settings_Comp_IParam2_NickName;
      Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Settings_Comp_ID_Name : Resources.AC_Settings_Comp_ID_NickName;
      Params.Input[3].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Settings_Comp_StructuralFunction_Name : Resources.AC_Settings_Comp_StructuralFunction_NickName;
      Params.Input[4].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Settings_Comp_Position_Name : Resources.AC_Settings_Comp_Position_NickName;
      Params.Input[5].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Settings_Comp_RenovationStatus_Name : Resources.AC_Settings_Comp_RenovationStatus_NickName;
      Params.Input[6].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Settings_Comp_PropertySettings_IParam_Name : Resources.AC_Settings_Comp_PropertySettings_IParam_NickName;
    }

    /// <summary>
    /// Maintain AngleParameter property.
    /// </summary>
    public override void VariableParameterMaintenance()
    {
      // The base maintenance may rebuild parameters, so the angle flag is reapplied afterward;
      // input 0 must be a Param_Number, or the cast throws.
      base.VariableParameterMaintenance();
      ((Param_Number)Params.Input[0]).AngleParameter = true;
    }

    /// <summary>
    /// Writes the component to a storage medium.
    /// </summary>
    /// <param name="writer">Serialization doc.</param>
    /// <returns>True on success, false on failure.</returns>
    public override bool Write(GH_IWriter writer)
    {
      // The key must match the key the current object settings component reads.
      writer.SetVersion("AC_ObjectSettingsComponent", mVersion);
      return base.Write(writer);
    }
  }
}
