/*
 * Builds revolved-shell settings objects in Grasshopper from one component that can switch between
 * two states: a basic shell given by a building material and thickness, and a composite shell
 * given by a composite attribute. Each state is a nested sub-component. It registers its own
 * optional inputs and one output, and its SolveInstance fills a new Shell_Revolved from whichever
 * inputs carry data and emits it. The context menu calls SwitchToState with the chosen state's
 * type, and the component starts in the Composite state. Read and Write wrap the base
 * serialization with a version entry for this component.
 */
using ArchiCAD.Resources;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino;
using System;
using System.Drawing;
using ArchiCAD.Model.Settings;
using ArchiCAD.Types;
using ArchiCAD.Model.Viewpoints;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Base;
using GH_IO.Types;
using ArchiCAD.PersistentParameters;
using ArchiCAD.Resources;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParams;
using ArchiCAD.Types;
using System.Windows.Forms;

namespace ArchiCAD.Components
{
  using Resources = ArchiCAD.Resources.Resources;

  /// <summary>
  /// Hosts the Basic and Composite states. The base constructor receives typeof(Composite) as the
  /// starting state, and StateManager.ActiveState reports which state is live when the menu is
  /// built.
  /// </summary>
  public sealed class AC_Shell_Revolved_Settings : AC_StructuralSettingsComponent
  {
    /// <summary>
    /// Version that Write stores under the key AC_RevShellSettingsComponent. It is assigned once in
    /// the constructor and never changed afterwards.
    /// </summary>
    private readonly GH_Version mVersion;

    protected override Bitmap Icon =>
      ImageResources.Settings_RevolvedShell_General;

    public override Guid ComponentGuid =>
      new Guid("{51F5FD27-EEE4-422B-8F50-4F9F14984E6F}");

    public AC_Shell_Revolved_Settings() : base(
      Resources.AC_Shell_Revolved_Settings_Comp_Name,
      Resources.AC_Shell_Revolved_Settings_Comp_NickName,
      Resources.AC_Shell_Revolved_Settings_Comp_General_Description,
      Resources.AC_ARCHICAD, Resources.AC_Settings, typeof(Composite))
    {
      // Every saved document gets version 2.0.0 from this component, whichever state is active.
      mVersion = new GH_Version(2, 0, 0);
    }

    /// <summary>
    /// Context menu handler that asks the base class to make Basic the active state. The structure
    /// label and the false argument are forwarded exactly as in the Composite handler; only the
    /// state type differs.
    /// </summary>
    private void OnBasicRevShellClicked(object sender, EventArgs args)
    {
      SwitchToState(typeof(Basic), Resources.AC_Shell_Revolved_Settings_Comp_Structure, false);
    }

    /// <summary>
    /// Counterpart of the Basic handler, selecting the Composite state with the same label and
    /// flag.
    /// </summary>
    private void OnCompositeRevShellClicked(object sender, EventArgs args)
    {
      SwitchToState(typeof(Composite), Resources.AC_Shell_Revolved_Settings_Comp_Structure, false);
    }

    /// <summary>
    /// Adds a submenu framed by two separators, with one item per state. Each item is enabled and
    /// is checked only when StateManager.ActiveState is of its type, so the check mark follows the
    /// live state each time the menu opens.
    /// </summary>
    protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
    {
      base.AppendAdditionalComponentMenuItems(menu);

      Menu_AppendSeparator(menu);
      var menuBasic = Menu_AppendItem(menu, Resources.AC_Shell_Revolved_Settings_Comp_ContextMenu);
      // Arguments after the click handler are the icon, the enabled flag and the checked flag;
      // clicking runs OnBasicRevShellClicked.
      Menu_AppendItem(menuBasic.DropDown, Resources.AC_Shell_Revolved_Settings_Comp_ContextMenu_Basic, OnBasicRevShellClicked, ImageResources.Settings_Shell_ContextMenu_Basic, true, StateManager.ActiveState is Basic);
      Menu_AppendItem(menuBasic.DropDown, Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam1_Name, OnCompositeRevShellClicked, ImageResources.Settings_Shell_ContextMenu_Composite, true, StateManager.ActiveState is Composite);
      Menu_AppendSeparator(menu);
    }

    /// <summary>
    /// Looks up the version entry before delegating to base.Read. The returned version is not kept,
    /// and a NullReferenceException thrown by the lookup is swallowed, so loading always goes on to
    /// base.Read.
    /// </summary>
    public override bool Read(GH_IO.Serialization.GH_IReader reader)
    {
      try
      {
        reader.GetVersion("AC_RevShellSettingsComponent");
      }
      catch (NullReferenceException) { }
      return base.Read(reader);
    }

    /// <summary>
    /// Stores the version entry first and then lets the base class write the rest of the
    /// component's data to the same writer.
    /// </summary>
    public override bool Write(GH_IO.Serialization.GH_IWriter writer)
    {
      writer.SetVersion("AC_RevShellSettingsComponent", mVersion);
      return base.Write(writer);
    }

    #region Sub Components
    /// <summary>
    /// State for a single-material shell. Its inputs are, in order: building material, thickness,
    /// revolution angle, distortion angle, layer, home story, id, structural function, position
    /// category, renovation status and property settings. SolveInstance reads them by positions 0
    /// to 10.
    /// </summary>
    private sealed class Basic : AC_SubComponent
    {
      public override string Description =>
        Resources.AC_Shell_Revolved_Settings_Comp_Basic_Description;

      public override Guid Guid =>
        new Guid("{309C9F92-2002-4C05-B713-79CC7FA80346}");

      public override Bitmap Icon =>
        ImageResources.Settings_RevolvedShell_Basic;

      public override string Name =>
        Resources.AC_Shell_Revolved_Settings_Comp_Basic_Name;

      public override string NickName =>
        Resources.AC_Shell_Revolved_Settings_Comp_Basic_NickName;

      /// <summary>
      /// Registration order fixes the input indices that SolveInstance uses. Inserting or
      /// reordering a parameter here means changing every later GetData index and the InputParams
      /// casts. Every input is optional, so the state can solve with nothing connected.
      /// </summary>
      public Basic(Guid parentGuid) : base(parentGuid)
      {
        RegisterInputParam(new ArchiCAD.PersistentParameters.Attributes.BuildingMaterial
          { Name = Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam1_Name,
            NickName = Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam1_NickName,
            Description = Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam1_Description,
            Optional = true
          });

        RegisterInputParam(new Param_Number
          { Name = Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam2_Name,
            NickName = Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam2_NickName,
            Description = Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam2_Description,
            Optional = true
          });

        // Angle input: AngleParameter with UseDegrees set to true means values are read as degrees
        // by default, and SolveInstance converts them to radians before storing them.
        RegisterInputParam(new Param_Number
          { Name = Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam4_Name,
            NickName = Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam4_NickName,
            Description = Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam4_Description,
            AngleParameter = true,
            UseDegrees = true,
            Optional = true
          });

        RegisterInputParam(new Param_Number
          { Name = Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam5_Name,
            NickName = Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam5_NickName,
            Description = Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam5_Description,
            AngleParameter = true,
            UseDegrees = true,
            Optional = true
          });

        RegisterInputParam(new ArchiCAD.PersistentParameters.Attributes.Layer
          { Name = Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam6_Name,
            NickName = Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam6_NickName,
            Description = Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam6_Description,
            Optional = true
          });

        // homeStory
        RegisterInputParam(new ArchiCAD.PersistentParameters.Story
          { Name = Resources.AC_Elem_Settings_Comp_StoryItem_Name,
            NickName = Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
            Description = Resources.AC_Elem_Settings_Comp_StoryItem_RevolvedShell_Description,
            Optional = true
          });

        // id
        RegisterInputParam(new Param_String
          { Name = Resources.AC_Settings_Comp_ID_Name,
            NickName = Resources.AC_Settings_Comp_ID_NickName,
            Description = Resources.AC_Shell_Settings_Comp_ID_Description,
            Optional = true
          });

        // structuralFunction
        RegisterInputParam(new Param_Integer
          { Name = Resources.AC_Settings_Comp_StructuralFunction_Name,
            NickName = Resources.AC_Settings_Comp_StructuralFunction_NickName,
            Description = Resources.AC_Shell_Settings_Comp_StructuralFunction_Description,
            Optional = true
          });

        // positionCategory
        RegisterInputParam(new Param_Integer
          { Name = Resources.AC_Settings_Comp_Position_Name,
            NickName = Resources.AC_Settings_Comp_Position_NickName,
            Description = Resources.AC_Shell_Settings_Comp_Position_Description,
            Optional = true
          });

        // renovationStatus
        RegisterInputParam(new Param_Integer
          { Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
            NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
            Description = Resources.AC_Shell_Settings_Comp_RenovationStatus_Description,
            Optional = true
          });

        // propertySettings
        RegisterInputParam(new PersistentParams.AC_Property_Settings
          { Name = Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
            NickName = Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
            Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
            Optional = true
          });

        // The single output. SolveInstance writes the finished settings to it as index 0.
        RegisterOutputParam(new ArchiCAD.PersistentParameters.Settings.Shell_Revolved
        {
          Name = Resources.AC_Shell_Revolved_Settings_Comp_Basic_OParam1_Name,
          NickName = Resources.AC_Shell_Revolved_Settings_Comp_Basic_OParam1_NickName,
          Description = Resources.AC_Shell_Revolved_Settings_Comp_Basic_OParam1_Description
        });
      }

      /// <summary>
      /// Starts from a fresh Shell_Revolved on each solve and copies in only the inputs for which
      /// GetData returns true. An input with no data leaves that property at whatever the new
      /// object already holds.
      /// </summary>
      public override void SolveInstance(IGH_DataAccess dataAccess)
      {
        // Input
        var settings = new ArchiCAD.Model.Settings.Shell_Revolved();
        // Marks the settings as the basic structure type before any input is read, whatever inputs
        // are connected.
        settings.ModelType = AC_Elem_Structure.AC_Basic;

        // buildingMaterial
        Ref<ArchiCAD.Model.Attributes.BuildingMaterial> buildingMaterial = null;
        if (dataAccess.GetData(0, ref buildingMaterial))
        {
          settings.BuildingMaterial = buildingMaterial.Value;
        }

        // thickness
        GH_Number thickness = null;
        if (dataAccess.GetData(1, ref thickness))
        {
          settings.Thickness = thickness.Value;
        }

        // revAng
        GH_Number revAng = null;
        if (dataAccess.GetData(2, ref revAng))
        {
          // UseDegrees is read from the live parameter at solve time, so an input switched to
          // radians by the user passes through unconverted. For example, 90 entered in degrees
          // becomes RhinoMath.ToRadians(90) ≈ 1.5708 radians.
          var angle = ((Param_Number)InputParams[2]).UseDegrees ? RhinoMath.ToRadians(revAng.Value) : revAng.Value;
          settings.RevAng = angle;
        }

        // distortionAng
        GH_Number distortionAng = null;
        if (dataAccess.GetData(3, ref distortionAng))
        {
          // Same conversion as the revolution angle, checked against input 3. For example, 45
          // degrees gives about 0.7854 radians.
          var distortion = ((Param_Number)InputParams[3]).UseDegrees ? RhinoMath.ToRadians(distortionAng.Value) : distortionAng.Value;
          settings.DistortionAng = distortion;
        }

        // layer
        Ref<ArchiCAD.Model.Attributes.Layer> layer = null;
        if (dataAccess.GetData(4, ref layer))
        {
          settings.Layer = layer.Value;
        }

        // homeStory
        Ref<ArchiCAD.Model.Viewpoints.Story> homeStory = null;
        if (dataAccess.GetData(5, ref homeStory))
        {
          settings.HomeStory = homeStory.Value;
        }

        // id
        GH_String id = null;
        if (dataAccess.GetData(6, ref id))
        {
          settings.Id = id.Value;
        }

        // structuralFunction
        GH_Integer structuralFunction = null;
        if (dataAccess.GetData(7, ref structuralFunction))
        {
          // The integer is stored as received; no range check happens here. The same holds for
          // position category and renovation status below.
          settings.StructuralFunction = structuralFunction.Value;
        }

        // positionCategory
        GH_Integer positionCategory = null;
        if (dataAccess.GetData(8, ref positionCategory))
        {
          settings.PositionCategory = positionCategory.Value;
        }

        // renovationStatus
        GH_Integer renovationStatus = null;
        if (dataAccess.GetData(9, ref renovationStatus))
        {
          settings.RenovationStatus = renovationStatus.Value;
        }

        // propertySettings
        AC_PropertySettings propertySettings = null;
        if (dataAccess.GetData(10, ref propertySettings))
        {
          // Index 10 is the last registered input. The wrapper's Value is assigned to the
          // settings.
          settings.PropertySettings = propertySettings.Value;
        }

        // Output
        dataAccess.SetData(0, settings);
      }
    }

    /// <summary>
    /// State for a shell built from a composite attribute. It has no building material or thickness
    /// input, so its remaining inputs sit one index lower than in Basic: composite at 0, the two
    /// angles at 1 and 2, and property settings at 9.
    /// </summary>
    private sealed class Composite : AC_SubComponent
    {
      public override string Description =>
        Resources.AC_Shell_Revolved_Settings_Comp_Composite_Description;

      public override Guid Guid =>
        new Guid("{80FCD52D-1C08-49F4-8C18-841B2BA731E7}");

      public override Bitmap Icon =>
        ImageResources.Settings_RevolvedShell_Composite;

      public override string Name =>
        Resources.AC_Shell_Revolved_Settings_Comp_Composite_Name;

      public override string NickName =>
        Resources.AC_Shell_Revolved_Settings_Comp_Composite_NickName;

      /// <summary>
      /// Ten optional inputs, registered in the order SolveInstance reads them. The IParam numbers
      /// in the resource names do not match the positions (IParam3 is input 1, IParam4 is input 2,
      /// IParam5 is input 3), so go by registration order.
      /// </summary>
      public Composite(Guid parentGuid) : base(parentGuid)
      {
        RegisterInputParam(new ArchiCAD.PersistentParameters.Attributes.Composite
          { Name = Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam1_Name,
            NickName = Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam1_NickName,
            Description = Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam1_Description,
            Optional = true
          });

        // Revolution angle, read as degrees by default and converted to radians in SolveInstance.
        RegisterInputParam(new Param_Number
          { Name = Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam3_Name,
            NickName = Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam3_NickName,
            Description = Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam3_Description,
            AngleParameter = true,
            UseDegrees = true,
            Optional = true
          });
        // Distortion angle, with the same degree default and conversion as the revolution angle.
        RegisterInputParam(new Param_Number
          { Name = Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam4_Name,
            NickName = Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam4_NickName,
            Description = Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam4_Description,
            AngleParameter = true,
            UseDegrees = true,
            Optional = true
          });

        RegisterInputParam(new ArchiCAD.PersistentParameters.Attributes.Layer
          { Name = Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam5_Name,
            NickName = Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam5_NickName,
            Description = Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam5_Description,
            Optional = true
          });

        // homeStory
        RegisterInputParam(new ArchiCAD.PersistentParameters.Story
          { Name = Resources.AC_Elem_Settings_Comp_StoryItem_Name,
            NickName = Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
            Description = Resources.AC_Elem_Settings_Comp_StoryItem_RevolvedShell_Description,
            Optional = true
          });

        // id
        RegisterInputParam(new Param_String
          { Name = Resources.AC_Settings_Comp_ID_Name,
            NickName = Resources.AC_Settings_Comp_ID_NickName,
            Description = Resources.AC_Shell_Settings_Comp_ID_Description,
            Optional = true
          });

        // structuralFunction
        RegisterInputParam(new Param_Integer
          { Name = Resources.AC_Settings_Comp_StructuralFunction_Name,
            NickName = Resources.AC_Settings_Comp_StructuralFunction_NickName,
            Description = Resources.AC_Shell_Settings_Comp_StructuralFunction_Description,
            Optional = true
          });

        // positionCategory
        RegisterInputParam(new Param_Integer
          { Name = Resources.AC_Settings_Comp_Position_Name,
            NickName = Resources.AC_Settings_Comp_Position_NickName,
            Description = Resources.AC_Shell_Settings_Comp_Position_Description,
            Optional = true
          });

        // renovationStatus
        RegisterInputParam(new Param_Integer
          { Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
            NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
            Description = Resources.AC_Shell_Settings_Comp_RenovationStatus_Description,
            Optional = true
          });

        // propertySettings
        RegisterInputParam(new PersistentParams.AC_Property_Settings
        {
          Name = Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
          NickName = Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
          Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
          Optional = true
        });

        // The single output, filled by SetData index 0 in SolveInstance.
        RegisterOutputParam(new ArchiCAD.PersistentParameters.Settings.Shell_Revolved
        {
          Name = Resources.AC_Shell_Revolved_Settings_Comp_Composite_OParam1_Name,
          NickName = Resources.AC_Shell_Revolved_Settings_Comp_Composite_OParam1_NickName,
          Description = Resources.AC_Shell_Revolved_Settings_Comp_Composite_OParam1_Description
        });
      }

      /// <summary>
      /// Follows Basic.SolveInstance step for step with indices shifted down by one, and it reads a
      /// composite attribute instead of a material and thickness.
      /// </summary>
      public override void SolveInstance(IGH_DataAccess dataAccess)
      {
        // Input
        var settings = new ArchiCAD.Model.Settings.Shell_Revolved();
        // Tags the settings as composite so consumers can tell which of the two attribute sets
        // applies.
        settings.ModelType = AC_Elem_Structure.AC_Composite;

        // composite
        Ref<ArchiCAD.Model.Attributes.Composite> composite = null;
        if (dataAccess.GetData(0, ref composite))
        {
          settings.Composite = composite.Value;
        }

        // revAng
        GH_Number revAng = null;
        if (dataAccess.GetData(1, ref revAng))
        {
          // The UseDegrees check uses InputParams[1], the same index as the data, so both must
          // move together if inputs are reordered. For example, 180 degrees becomes π ≈ 3.1416
          // radians.
          var angle = ((Param_Number)InputParams[1]).UseDegrees ? RhinoMath.ToRadians(revAng.Value) : revAng.Value;
          settings.RevAng = angle;
        }

        // distortionAng
        GH_Number distortionAng = null;
        if (dataAccess.GetData(2, ref distortionAng))
        {
          // Distortion angle from input 2, converted the same way. For example, 30 degrees gives
          // about 0.5236 radians.
          var distortion = ((Param_Number)InputParams[2]).UseDegrees ? RhinoMath.ToRadians(distortionAng.Value) : distortionAng.Value;
          settings.DistortionAng = distortion;
        }

        // layer
        Ref<ArchiCAD.Model.Attributes.Layer> layer = null;
        if (dataAccess.GetData(3, ref layer))
        {
          settings.Layer = layer.Value;
        }

        // homeStory
        Ref<ArchiCAD.Model.Viewpoints.Story> homeStory = null;
        if (dataAccess.GetData(4, ref homeStory))
        {
          settings.HomeStory = homeStory.Value;
        }

        // id
        GH_String id = null;
        if (dataAccess.GetData(5, ref id))
        {
          settings.Id = id.Value;
        }

        // structuralFunction
        GH_Integer structuralFunction = null;
        if (dataAccess.GetData(6, ref structuralFunction))
        {
          // Stored as received without a range check, as in Basic.
          settings.StructuralFunction = structuralFunction.Value;
        }

        // positionCategory
        GH_Integer positionCategory = null;
        if (dataAccess.GetData(7, ref positionCategory))
        {
          settings.PositionCategory = positionCategory.Value;
        }

        // renovationStatus
        GH_Integer renovationStatus = null;
        if (dataAccess.GetData(8, ref renovationStatus))
        {
          settings.RenovationStatus = renovationStatus.Value;
        }

        // propertySettings
        AC_PropertySettings propertySettings = null;
        // Index 9 is the last registered input in this state; the wrapper's Value is assigned to
        // the settings.
        if (dataAccess.GetData(9, ref propertySettings))
        {
          settings.PropertySettings = propertySettings.Value;
        }

        // Output
        dataAccess.SetData(0, settings);
      }
    }
    #endregion
  }
}
