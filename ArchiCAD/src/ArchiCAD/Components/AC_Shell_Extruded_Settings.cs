/*
 * Builds an extruded shell settings value in Grasshopper, in one of two states, Basic or
 * Composite, which the user picks from the component's context menu. The outer class wires the two
 * state types into the menu through SwitchToState and saves a version tag around the base class's
 * serialization. Each nested sub-component registers its own ordered input list and one output. In
 * SolveInstance it fills a new Shell_Extruded object only from inputs that carry data, converting
 * the three angle inputs to radians when their parameter is set to degrees.
 */
using System;

namespace ArchiCAD.Components;

/// <summary>
/// Grasshopper component to set ArchiCAD ExtrudedShell properties.
/// </summary>
public sealed class AC_Shell_Extruded_Settings : AC_StructuralSettingsComponent
{
    /// <summary>
    /// Version stamp that Write stores under the key "AC_ExtShellSettingsComponent". The
    /// constructor sets it to 2.0.0. Read fetches the stored stamp but never compares it with this
    /// field.
    /// </summary>
    private readonly GH_IO.Types.GH_Version mVersion;

    /// <inheritdoc/>
    protected override System.Drawing.Bitmap Icon => ArchiCAD.Resources.ImageResources.Settings_ExtrudedShell_General;
    
    /// <inheritdoc/>
    public override Guid ComponentGuid => new ("{DD66A67B-E454-4A5C-B4DF-07921A54CF6C}");
    
    /// <inheritdoc/>
    public AC_Shell_Extruded_Settings() :
        base(
            name: Resources.Resources.AC_Shell_Extruded_Settings_Comp_Name,
            nickname: Resources.Resources.AC_Shell_Extruded_Settings_Comp_NickName,
            description: Resources.Resources.AC_Shell_Extruded_Settings_Comp_General_Description,
            category: Resources.Resources.AC_ARCHICAD,
            subCategory: Resources.Resources.AC_Settings,
            typeof(Composite)
        ) =>
            mVersion = new (2, 0, 0);

    /// <summary>
    /// Switches to the basic ExtrudedShell.
    /// </summary>
    /// <param name="sender">Object that called the function.</param>
    /// <param name="args">Information about the event.</param>
    private void OnBasicExtShellClicked (object sender, EventArgs args) =>
        SwitchToState (
            newState: typeof (Basic),
            menuName: ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Structure
        );

    /// <summary>
    /// Switches to the composite ExtrudedShell.
    /// </summary>
    /// <param name="sender">Object that called the function.</param>
    /// <param name="args">Information about the event.</param>
    private void OnCompositeExtShellClicked (object sender, EventArgs args) =>
        SwitchToState (
            newState: typeof (Composite),
            menuName: ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Structure
        );
    
    /// <inheritdoc/>
    protected override void AppendAdditionalComponentMenuItems(System.Windows.Forms.ToolStripDropDown menu)
    {
        // The base items are added first, so the shell type section always appears below whatever
        // the base class puts in the menu.
        base.AppendAdditionalComponentMenuItems (menu);
        
        // This separator and the one at the end of the method fence off the shell type submenu
        // from the items around it.
        Menu_AppendSeparator (menu);
        
        // Parent entry for the shell type choice. The two state items are added to its DropDown,
        // so they show as a submenu rather than in the main menu.
        System.Windows.Forms.ToolStripMenuItem shellTypeMenuItem = Menu_AppendItem (menu, ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_ContextMenu);

        // The last two arguments enable the item and tick it only while the active state is Basic.
        // Picking it calls OnBasicExtShellClicked, which switches the component to the Basic
        // sub-component. The returned item is not needed and is discarded.
        _ = Menu_AppendItem (
            shellTypeMenuItem.DropDown,
            ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_ContextMenu_Basic,
            OnBasicExtShellClicked,
            ArchiCAD.Resources.ImageResources.Settings_Shell_ContextMenu_Basic,
            true,
            StateManager.ActiveState is Basic
        );

        // Composite choice, ticked only while the active state is Composite. At most one of the
        // two items can be ticked at a time, because the active state is tested against each type
        // with `is`. Clicking it routes through OnCompositeExtShellClicked to SwitchToState.
        _ = Menu_AppendItem (
            shellTypeMenuItem.DropDown,
            ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam1_Name,
            OnCompositeExtShellClicked,
            ArchiCAD.Resources.ImageResources.Settings_Shell_ContextMenu_Composite,
            true,
            StateManager.ActiveState is Composite
        );
        
        // Closing separator, paired with the one before the submenu.
        Menu_AppendSeparator (menu);
    }

    /// <inheritdoc/>
    public override bool Read(GH_IO.Serialization.GH_IReader reader)
    {
        // The version read here is thrown away, and a NullReferenceException from the lookup is
        // swallowed. Either way, loading carries on to base.Read, so the stored version never
        // decides how the rest of the data is read.
        try { reader.GetVersion ("AC_ExtShellSettingsComponent"); }
        catch (NullReferenceException) { }
        // The base class restores everything else. Its result is what tells Grasshopper whether
        // the read succeeded.
        return base.Read(reader);
    }

    /// <inheritdoc/>
    public override bool Write(GH_IO.Serialization.GH_IWriter writer)
    {
        // The key must match the one Read looks up. The tag is written before the base data, so
        // every saved component carries it.
        writer.SetVersion ("AC_ExtShellSettingsComponent", mVersion);
        // The base class writes the remaining state, and its result is returned unchanged.
        return base.Write(writer);
    }
    
    /// <summary>
    /// Sub-component of the ExtrudedShell settings component that defines a simple ExtrudedShell.
    /// </summary>
    private sealed class Basic : AC_SubComponent
    {
        /// <inheritdoc/>
        public override string Description => ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_Description;
        
        /// <inheritdoc/>
        public override Guid Guid => new ("{2C4405D8-B569-4B0D-B4BD-CA6272173C7F}");
        
        /// <inheritdoc/>
        public override System.Drawing.Bitmap Icon => ArchiCAD.Resources.ImageResources.Settings_ExtrudedShell_Basic;

        /// <inheritdoc/>
        public override string Name => ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_Name;

        /// <inheritdoc/>
        public override string NickName => ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_NickName;
        
        /// <inheritdoc/>
        public Basic (Guid parentGuid) : base (parentGuid)
        {
            // Registration order fixes the input indices that SolveInstance reads: 0 building
            // material, 1 thickness, 2 start tilt, 3 distortion angle, 4 end tilt, 5 layer, 6
            // story, 7 ID, 8 structural function, 9 position, 10 renovation status, 11 property
            // settings. Any insert or reorder here must be mirrored there. Every input is
            // Optional, so the component still solves with any subset connected.
            this.RegisterInputParam (
                new PersistentParameters.Attributes.BuildingMaterial()
                {
                    Name        = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam1_Name,
                    NickName    = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam1_NickName,
                    Description = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam1_Description,
                    Optional    = true
                }
            );

            // Index 1, thickness. It is not flagged as an angle, so SolveInstance copies its
            // number unchanged.
            this.RegisterInputParam (
                new Grasshopper.Kernel.Parameters.Param_Number()
                {
                    Name        = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam2_Name,
                    NickName    = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam2_NickName,
                    Description = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam2_Description,
                    Optional    = true
                }
            );
            
            // Index 2, start plane tilt. As an angle parameter with UseDegrees on, it takes
            // degrees by default. SolveInstance checks the flag again at solve time before
            // converting.
            this.RegisterInputParam (
                new Grasshopper.Kernel.Parameters.Param_Number()
                {
                    Name         = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam4_Name,
                    NickName     = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam4_NickName,
                    Description  = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam4_Description,
                    AngleParameter = true,
                    UseDegrees = true,
                    Optional    = true
                }
            );

            // Index 3, distortion angle. It uses the same degree handling as index 2.
            this.RegisterInputParam (
                new Grasshopper.Kernel.Parameters.Param_Number()
                {
                    Name        = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam5_Name,
                    NickName    = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam5_NickName,
                    Description = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam5_Description,
                    AngleParameter = true,
                    UseDegrees = true,
                    Optional    = true
                }
            );
            
            // Index 4, end plane tilt. It also uses degree handling.
            this.RegisterInputParam (
                new Grasshopper.Kernel.Parameters.Param_Number()
                {
                    Name        = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam6_Name,
                    NickName    = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam6_NickName,
                    Description = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam6_Description,
                    AngleParameter = true,
                    UseDegrees = true,
                    Optional    = true
                }
            );

            // Index 5, layer reference, copied to the settings' Layer.
            this.RegisterInputParam (
                new PersistentParameters.Attributes.Layer()
                {
                    Name        = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam7_Name,
                    NickName    = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam7_NickName,
                    Description = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam7_Description,
                    Optional    = true
                }
            );
            
            // Index 6, home story. Its name and nickname resources are shared with other element
            // settings components. Only the description is specific to the extruded shell.
            this.RegisterInputParam (
                new PersistentParameters.Story()
                {
                    Name        = ArchiCAD.Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                    NickName    = ArchiCAD.Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                    Description = ArchiCAD.Resources.Resources.AC_Elem_Settings_Comp_StoryItem_ExtrudedShell_Description,
                    Optional    = true
                }
            );
            
            // Index 7, element ID string, copied as given.
            this.RegisterInputParam (
                new Grasshopper.Kernel.Parameters.Param_String()
                {
                    Name        = ArchiCAD.Resources.Resources.AC_Settings_Comp_ID_Name,
                    NickName    = ArchiCAD.Resources.Resources.AC_Settings_Comp_ID_NickName,
                    Description = ArchiCAD.Resources.Resources.AC_Shell_Settings_Comp_ID_Description,
                    Optional    = true
                }
            );

            // Index 8. The structural function is taken as a plain integer, and this code does no
            // range or enum check before storing it.
            this.RegisterInputParam (
                new Grasshopper.Kernel.Parameters.Param_Integer()
                {
                    Name        = ArchiCAD.Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName    = ArchiCAD.Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = ArchiCAD.Resources.Resources.AC_Shell_Settings_Comp_StructuralFunction_Description,
                    Optional    = true
                }
            );

            // Index 9, position category, also stored as an unchecked integer.
            this.RegisterInputParam (
                new Grasshopper.Kernel.Parameters.Param_Integer()
                {
                    Name        = ArchiCAD.Resources.Resources.AC_Settings_Comp_Position_Name,
                    NickName    = ArchiCAD.Resources.Resources.AC_Settings_Comp_Position_NickName,
                    Description = ArchiCAD.Resources.Resources.AC_Shell_Settings_Comp_Position_Description,
                    Optional    = true
                }
            );

            // Index 10, renovation status, also stored as an unchecked integer.
            this.RegisterInputParam (
                new Grasshopper.Kernel.Parameters.Param_Integer()
                {
                    Name        = ArchiCAD.Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName    = ArchiCAD.Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = ArchiCAD.Resources.Resources.AC_Shell_Settings_Comp_RenovationStatus_Description,
                    Optional    = true
                }
            );
            
            // Index 11, property settings, the last input. SolveInstance reads it at index 11.
            this.RegisterInputParam(
                new PersistentParams.AC_Property_Settings()
                {
                    Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = ArchiCAD.Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                }
            );
        
            // Single output at index 0. It carries the Shell_Extruded object built in
            // SolveInstance.
            this.RegisterOutputParam ( 
                new PersistentParameters.Settings.Shell_Extruded()
                {
                    Name        = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_OParam1_Name,
                    NickName    = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_OParam1_NickName,
                    Description = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_OParam1_Description
                }
            );
        }
        
        /// <inheritdoc/>
        public override void SolveInstance(Grasshopper.Kernel.IGH_DataAccess dataAccess)
        {
            // A fresh object is built on every solve, so nothing carries over from an earlier run.
            // Fields whose inputs are empty keep whatever the Shell_Extruded constructor gives
            // them.
            var value = new ArchiCAD.Model.Settings.Shell_Extruded ();
            // Tags the result as a basic shell. The Composite sub-component sets AC_Composite
            // instead. This tag is the only structural difference between the two outputs apart
            // from which attribute fields get filled.
            value.ModelType = ArchiCAD.Base.AC_Elem_Structure.AC_Basic;

            // GetData returns false when input 0 has no data. The settings field is then left at
            // its default rather than set to null.
            ArchiCAD.Types.Ref<ArchiCAD.Model.Attributes.BuildingMaterial>? building_material_name = null;
            if (dataAccess.GetData (0, ref building_material_name))
                value.BuildingMaterial = building_material_name.Value;

            // Thickness is copied with no unit conversion or sign check.
            Grasshopper.Kernel.Types.GH_Number? ext_shell_thickness = null;
            if (dataAccess.GetData (1, ref ext_shell_thickness))
                value.Thickness = ext_shell_thickness.Value;
            
            Grasshopper.Kernel.Types.GH_Number? begPlaneSlopeValue = null;
            // Conversion only happens when a value arrived. The UseDegrees flag is read from the
            // live parameter, because the user can switch the unit on the input. Example: 30 with
            // UseDegrees on gives ToRadians(30) ≈ 0.5236. With it off, 30 is taken as already in
            // radians.
            if (dataAccess.GetData(2, ref begPlaneSlopeValue)) {
                var begPlaneSlopeInRad = (InputParams[2] as Grasshopper.Kernel.Parameters.Param_Number).UseDegrees ? Rhino.RhinoMath.ToRadians(begPlaneSlopeValue.Value) : begPlaneSlopeValue.Value;
                value.BegPlaneTilt = begPlaneSlopeInRad;
            }
            
            Grasshopper.Kernel.Types.GH_Number? distortionAngValue = null;
            // Same conversion for the distortion angle at index 3. For example, 45 degrees becomes
            // about 0.7854 radians.
            if (dataAccess.GetData(3, ref distortionAngValue)) {
                var distortionAngInRad = (InputParams[3] as Grasshopper.Kernel.Parameters.Param_Number).UseDegrees ? Rhino.RhinoMath.ToRadians(distortionAngValue.Value) : distortionAngValue.Value;
                value.DistortionAng = distortionAngInRad;
            }
            
            Grasshopper.Kernel.Types.GH_Number? endPlaneSlopeValue = null;
            // Same conversion for the end plane tilt at index 4. For example, -10 degrees becomes
            // about -0.1745 radians.
            if (dataAccess.GetData(4, ref endPlaneSlopeValue)) {
                var endPlaneSlopeInRad = (InputParams[4] as Grasshopper.Kernel.Parameters.Param_Number).UseDegrees ? Rhino.RhinoMath.ToRadians(endPlaneSlopeValue.Value) : endPlaneSlopeValue.Value;
                value.EndPlaneTilt = endPlaneSlopeInRad;
            }

            // Layer at index 5, matching the registration order.
            ArchiCAD.Types.Ref<ArchiCAD.Model.Attributes.Layer>? layer = null;
            if (dataAccess.GetData (5, ref layer))
                value.Layer = layer.Value;
            
            // The story input fills HomeStory.
            ArchiCAD.Types.Ref<ArchiCAD.Model.Viewpoints.Story>? story = null;
            if (dataAccess.GetData (6, ref story))
                value.HomeStory = story.Value;

            // ID at index 7. The GH_String wrapper is unwrapped to its Value.
            Grasshopper.Kernel.Types.GH_String? id = null;
            if (dataAccess.GetData (7, ref id))
                value.Id = id.Value;

            // Structural function at index 8, stored as received.
            Grasshopper.Kernel.Types.GH_Integer? structFunc = null;
            if (dataAccess.GetData (8, ref structFunc))
                value.StructuralFunction = structFunc.Value;

            // Position category at index 9, stored as received.
            Grasshopper.Kernel.Types.GH_Integer? posCat = null;
            if (dataAccess.GetData (9, ref posCat))
                value.PositionCategory = posCat.Value;

            // Renovation status at index 10, stored as received.
            Grasshopper.Kernel.Types.GH_Integer? renStatus = null;
            if (dataAccess.GetData (10, ref renStatus))
                value.RenovationStatus = renStatus.Value;

            // Property settings at index 11, the last input.
            ArchiCAD.Types.AC_PropertySettings? propertySettings = null;
            if (dataAccess.GetData (11, ref propertySettings))
                value.PropertySettings = propertySettings.Value;

            // The result always goes to output 0, even when no input had data, in which case it
            // holds only the defaults and the Basic model type. The success flag from SetData is
            // ignored.
            _ = dataAccess.SetData(0, value);
        }
    }
    
    /// <summary>
    /// Sub-component of the ExtrudedShell settings component that defines a composite ExtrudedShell.
    /// </summary>
    private sealed class Composite : AC_SubComponent
    {
        /// <inheritdoc/>
        public override string Description => ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_Description;
        
        /// <inheritdoc/>
        public override Guid Guid => new ("{A6B58DE1-77D0-431A-AA09-B487E0BE2A51}");
        
        /// <inheritdoc/>
        public override System.Drawing.Bitmap Icon => ArchiCAD.Resources.ImageResources.Settings_ExtrudedShell_Composite;

        /// <inheritdoc/>
        public override string Name => ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_Name;

        /// <inheritdoc/>
        public override string NickName => ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_NickName;

        /// <inheritdoc/>
        public Composite (Guid parentGuid) : base (parentGuid)
        {
            // Same as the Basic list except there is no thickness input and a composite attribute
            // takes slot 0. Every later index is therefore one lower: 0 composite, 1 start tilt, 2
            // distortion, 3 end tilt, 4 layer, 5 story, 6 ID, 7 structural function, 8 position, 9
            // renovation, 10 property settings. SolveInstance in this class depends on exactly
            // this order.
            this.RegisterInputParam (
                new PersistentParameters.Attributes.Composite()
                {
                    Name        = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam1_Name,
                    NickName    = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam1_NickName,
                    Description = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam1_Description,
                    Optional    = true
                }
            );
            
            // Index 1, start plane tilt, in degrees by default and converted in SolveInstance.
            this.RegisterInputParam (
                new Grasshopper.Kernel.Parameters.Param_Number()
                {
                    Name        = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam3_Name,
                    NickName    = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam3_NickName,
                    Description = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam3_Description,
                    AngleParameter = true,
                    UseDegrees = true,
                    Optional    = true
                }
            );

            // Index 2, distortion angle, with the same degree handling.
            this.RegisterInputParam (
                new Grasshopper.Kernel.Parameters.Param_Number()
                {
                    Name         = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam4_Name,
                    NickName     = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam4_NickName,
                    Description  = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam4_Description,
                    AngleParameter = true,
                    UseDegrees = true,
                    Optional    = true
                }
            );
            
            // Index 3, end plane tilt, with the same degree handling.
            this.RegisterInputParam (
                new Grasshopper.Kernel.Parameters.Param_Number()
                {
                    Name        = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam5_Name,
                    NickName    = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam5_NickName,
                    Description = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam5_Description,
                    AngleParameter = true,
                    UseDegrees = true,
                    Optional    = true
                }
            );
            
            // Index 4, layer.
            this.RegisterInputParam (
                new PersistentParameters.Attributes.Layer()
                {
                    Name        = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam6_Name,
                    NickName    = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam6_NickName,
                    Description = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam6_Description,
                    Optional    = true
                }
            );
            
            // Index 5, home story, using the same shared resources as the Basic variant.
            this.RegisterInputParam (
                new PersistentParameters.Story()
                {
                    Name        = ArchiCAD.Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                    NickName    = ArchiCAD.Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                    Description = ArchiCAD.Resources.Resources.AC_Elem_Settings_Comp_StoryItem_ExtrudedShell_Description,
                    Optional    = true
                }
            );
            
            // Index 6, element ID.
            this.RegisterInputParam (
                new Grasshopper.Kernel.Parameters.Param_String()
                {
                    Name        = ArchiCAD.Resources.Resources.AC_Settings_Comp_ID_Name,
                    NickName    = ArchiCAD.Resources.Resources.AC_Settings_Comp_ID_NickName,
                    Description = ArchiCAD.Resources.Resources.AC_Shell_Settings_Comp_ID_Description,
                    Optional    = true
                }
            );
            
            // Index 7, structural function, taken as an unchecked integer.
            this.RegisterInputParam (
                new Grasshopper.Kernel.Parameters.Param_Integer()
                {
                    Name        = ArchiCAD.Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName    = ArchiCAD.Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = ArchiCAD.Resources.Resources.AC_Shell_Settings_Comp_StructuralFunction_Description,
                    Optional    = true
                }
            );

            // Index 8, position category.
            this.RegisterInputParam (
                new Grasshopper.Kernel.Parameters.Param_Integer()
                {
                    Name        = ArchiCAD.Resources.Resources.AC_Settings_Comp_Position_Name,
                    NickName    = ArchiCAD.Resources.Resources.AC_Settings_Comp_Position_NickName,
                    Description = ArchiCAD.Resources.Resources.AC_Shell_Settings_Comp_Position_Description,
                    Optional    = true
                }
            );

            // Index 9, renovation status.
            this.RegisterInputParam (
                new Grasshopper.Kernel.Parameters.Param_Integer()
                {
                    Name        = ArchiCAD.Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName    = ArchiCAD.Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = ArchiCAD.Resources.Resources.AC_Shell_Settings_Comp_RenovationStatus_Description,
                    Optional    = true
                }
            );

            // Index 10, property settings, the final input.
            this.RegisterInputParam(
                new PersistentParams.AC_Property_Settings()
                {
                    Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = ArchiCAD.Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                }
            );

            // The same output type as Basic, so downstream components receive one settings type
            // whichever state is active.
            this.RegisterOutputParam ( 
                new PersistentParameters.Settings.Shell_Extruded()
                {
                    Name        = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_OParam1_Name,
                    NickName    = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_OParam1_NickName,
                    Description = ArchiCAD.Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_OParam1_Description
                }
            );
        }
        
        /// <inheritdoc/>
        public override void SolveInstance(Grasshopper.Kernel.IGH_DataAccess dataAccess)
        {
            // A new object on every solve. Fields whose inputs are empty keep their constructor
            // defaults.
            var value = new ArchiCAD.Model.Settings.Shell_Extruded ();
            // Marks the result as composite. BuildingMaterial and Thickness are never set on this
            // path. Only the Composite field is filled from input 0.
            value.ModelType = ArchiCAD.Base.AC_Elem_Structure.AC_Composite;

            // The composite reference is copied only when input 0 delivers data.
            ArchiCAD.Types.Ref<ArchiCAD.Model.Attributes.Composite>? comp_name = null;
            if (dataAccess.GetData (0, ref comp_name))
                value.Composite = comp_name.Value;
            
            Grasshopper.Kernel.Types.GH_Number? begPlaneSlopeValue = null;
            // Reads InputParams[1] here, not [2] as in Basic, because of the shifted layout. The
            // degrees-to-radians switch works the same: 90 with UseDegrees on becomes about
            // 1.5708.
            if (dataAccess.GetData(1, ref begPlaneSlopeValue)) {
                var begPlaneSlopeInRad = (InputParams[1] as Grasshopper.Kernel.Parameters.Param_Number).UseDegrees ? Rhino.RhinoMath.ToRadians(begPlaneSlopeValue.Value) : begPlaneSlopeValue.Value;
                value.BegPlaneTilt = begPlaneSlopeInRad;
            }
            
            Grasshopper.Kernel.Types.GH_Number? distortionAngValue = null;
            // Distortion angle at index 2, converted the same way.
            if (dataAccess.GetData(2, ref distortionAngValue)) {
                var distortionAngInRad = (InputParams[2] as Grasshopper.Kernel.Parameters.Param_Number).UseDegrees ? Rhino.RhinoMath.ToRadians(distortionAngValue.Value) : distortionAngValue.Value;
                value.DistortionAng = distortionAngInRad;
            }
            
            Grasshopper.Kernel.Types.GH_Number? endPlaneSlopeValue = null;
            // End plane tilt at index 3, converted the same way.
            if (dataAccess.GetData(3, ref endPlaneSlopeValue)) {
                var endPlaneSlopeInRad = (InputParams[3] as Grasshopper.Kernel.Parameters.Param_Number).UseDegrees ? Rhino.RhinoMath.ToRadians(endPlaneSlopeValue.Value) : endPlaneSlopeValue.Value;
                value.EndPlaneTilt = endPlaneSlopeInRad;
            }

            // Layer at index 4.
            ArchiCAD.Types.Ref<ArchiCAD.Model.Attributes.Layer>? layer = null;
            if (dataAccess.GetData (4, ref layer))
                value.Layer = layer.Value;
            
            // Story at index 5, stored as HomeStory.
            ArchiCAD.Types.Ref<ArchiCAD.Model.Viewpoints.Story>? story = null;
            if (dataAccess.GetData (5, ref story))
                value.HomeStory = story.Value;

            // ID at index 6.
            Grasshopper.Kernel.Types.GH_String? id = null;
            if (dataAccess.GetData (6, ref id))
                value.Id = id.Value;

            // Structural function at index 7, stored without validation.
            Grasshopper.Kernel.Types.GH_Integer? structFunc = null;
            if (dataAccess.GetData (7, ref structFunc))
                value.StructuralFunction = structFunc.Value;

            // Position category at index 8.
            Grasshopper.Kernel.Types.GH_Integer? posCat = null;
            if (dataAccess.GetData (8, ref posCat))
                value.PositionCategory = posCat.Value;

            // Renovation status at index 9.
            Grasshopper.Kernel.Types.GH_Integer? renStatus = null;
            if (dataAccess.GetData (9, ref renStatus))
                value.RenovationStatus = renStatus.Value;

            // Property settings at index 10, the last input in this layout.
            ArchiCAD.Types.AC_PropertySettings? propertySettings = null;
            if (dataAccess.GetData (10, ref propertySettings))
                value.PropertySettings = propertySettings.Value;

            // Output 0 always receives the object, even if it holds only defaults and the
            // Composite model type.
            _ = dataAccess.SetData(0, value);
        }
    }
}
