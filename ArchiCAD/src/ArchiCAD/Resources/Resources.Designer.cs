namespace ArchiCAD.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ArchiCAD.Resources.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AC_Analytics_Default_Event {
            get {
                return ResourceManager.GetString("AC_Analytics_Default_Event", resourceCulture);
            }
        }
        
        internal static string AC_Analytics_Default_Event_Value {
            get {
                return ResourceManager.GetString("AC_Analytics_Default_Event_Value", resourceCulture);
            }
        }
        
        internal static string AC_Analytics_Default_Name {
            get {
                return ResourceManager.GetString("AC_Analytics_Default_Name", resourceCulture);
            }
        }
        
        internal static string AC_Analytics_Default_Platform_Mac {
            get {
                return ResourceManager.GetString("AC_Analytics_Default_Platform_Mac", resourceCulture);
            }
        }
        
        internal static string AC_Analytics_Default_Platform_Win {
            get {
                return ResourceManager.GetString("AC_Analytics_Default_Platform_Win", resourceCulture);
            }
        }
        
        internal static string AC_Analytics_Default_TrackingId {
            get {
                return ResourceManager.GetString("AC_Analytics_Default_TrackingId", resourceCulture);
            }
        }
        
        internal static string AC_Analytics_Default_Version {
            get {
                return ResourceManager.GetString("AC_Analytics_Default_Version", resourceCulture);
            }
        }
        
        internal static string AC_ARCHICAD {
            get {
                return ResourceManager.GetString("AC_ARCHICAD", resourceCulture);
            }
        }
        
        internal static string AC_AttributePersistentParam_Menu_CustomSingleValueItem_Set_one_ {
            get {
                return ResourceManager.GetString("AC_AttributePersistentParam_Menu_CustomSingleValueItem_Set_one_", resourceCulture);
            }
        }
        
        internal static string AC_Base_Comp_Error1 {
            get {
                return ResourceManager.GetString("AC_Base_Comp_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Base_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Base_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Base_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Base_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Base_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Base_Comp_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Base_Element_StructureType_Basic {
            get {
                return ResourceManager.GetString("AC_Base_Element_StructureType_Basic", resourceCulture);
            }
        }
        
        internal static string AC_Base_Element_StructureType_Basic_Straight {
            get {
                return ResourceManager.GetString("AC_Base_Element_StructureType_Basic_Straight", resourceCulture);
            }
        }
        
        internal static string AC_Base_Element_StructureType_Basic_Trapezoid {
            get {
                return ResourceManager.GetString("AC_Base_Element_StructureType_Basic_Trapezoid", resourceCulture);
            }
        }
        
        internal static string AC_Base_Element_StructureType_Circular {
            get {
                return ResourceManager.GetString("AC_Base_Element_StructureType_Circular", resourceCulture);
            }
        }
        
        internal static string AC_Base_Element_StructureType_Composite {
            get {
                return ResourceManager.GetString("AC_Base_Element_StructureType_Composite", resourceCulture);
            }
        }
        
        internal static string AC_Base_Element_StructureType_Composite_Straight {
            get {
                return ResourceManager.GetString("AC_Base_Element_StructureType_Composite_Straight", resourceCulture);
            }
        }
        
        internal static string AC_Base_Element_StructureType_Composite_Trapezoid {
            get {
                return ResourceManager.GetString("AC_Base_Element_StructureType_Composite_Trapezoid", resourceCulture);
            }
        }
        
        internal static string AC_Base_Element_StructureType_Polygonal {
            get {
                return ResourceManager.GetString("AC_Base_Element_StructureType_Polygonal", resourceCulture);
            }
        }
        
        internal static string AC_Base_Element_StructureType_Profile {
            get {
                return ResourceManager.GetString("AC_Base_Element_StructureType_Profile", resourceCulture);
            }
        }
        
        internal static string AC_Base_Element_StructureType_Rectangular {
            get {
                return ResourceManager.GetString("AC_Base_Element_StructureType_Rectangular", resourceCulture);
            }
        }
        
        internal static string AC_Base_LibPart_Control_Param {
            get {
                return ResourceManager.GetString("AC_Base_LibPart_Control_Param", resourceCulture);
            }
        }
        
        internal static string AC_Base_PropertySettings_Description_Classification {
            get {
                return ResourceManager.GetString("AC_Base_PropertySettings_Description_Classification", resourceCulture);
            }
        }
        
        internal static string AC_Base_PropertySettings_Description_NULL {
            get {
                return ResourceManager.GetString("AC_Base_PropertySettings_Description_NULL", resourceCulture);
            }
        }
        
        internal static string AC_Base_PropertySettings_Description_Properties {
            get {
                return ResourceManager.GetString("AC_Base_PropertySettings_Description_Properties", resourceCulture);
            }
        }
        
        internal static string AC_Base_PropertySettings_Description_Undefined {
            get {
                return ResourceManager.GetString("AC_Base_PropertySettings_Description_Undefined", resourceCulture);
            }
        }
        
        internal static string AC_Base_Types_NullElement {
            get {
                return ResourceManager.GetString("AC_Base_Types_NullElement", resourceCulture);
            }
        }
        
        internal static string AC_BasicPlaneRoof_SolveInstance_Invalid_Thickness_value__Must_be_positive_ {
            get {
                return ResourceManager.GetString("AC_BasicPlaneRoof_SolveInstance_Invalid_Thickness_value__Must_be_positive_", resourceCulture);
            }
        }
        
        internal static string AC_BasicRevShell_SolveInstance_Invalid_Thickness_value__Must_be_positive_ {
            get {
                return ResourceManager.GetString("AC_BasicRevShell_SolveInstance_Invalid_Thickness_value__Must_be_positive_", resourceCulture);
            }
        }
        
        internal static string AC_BasicRulShell_SolveInstance_Invalid_Thickness_value__Must_be_positive_ {
            get {
                return ResourceManager.GetString("AC_BasicRulShell_SolveInstance_Invalid_Thickness_value__Must_be_positive_", resourceCulture);
            }
        }
        
        internal static string AC_BasicSlab_Description_Define_Settings_of_ARCHICAD_Basic_Slab {
            get {
                return ResourceManager.GetString("AC_BasicSlab_Description_Define_Settings_of_ARCHICAD_Basic_Slab", resourceCulture);
            }
        }
        
        internal static string AC_BasicSlab_Name_Slab_Settings_Basic {
            get {
                return ResourceManager.GetString("AC_BasicSlab_Name_Slab_Settings_Basic", resourceCulture);
            }
        }
        
        internal static string AC_BasicSlab_NickName_SlabSetB {
            get {
                return ResourceManager.GetString("AC_BasicSlab_NickName_SlabSetB", resourceCulture);
            }
        }
        
        internal static string AC_BasicSlantedWall_SolveInstance_Invalid_Height_value__It_must_be_positive_ {
            get {
                return ResourceManager.GetString("AC_BasicSlantedWall_SolveInstance_Invalid_Height_value__It_must_be_positive_", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Base_Error_SlantAngle {
            get {
                return ResourceManager.GetString("AC_Beam_Base_Error_SlantAngle", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Comp_Arc_Error1 {
            get {
                return ResourceManager.GetString("AC_Beam_Comp_Arc_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Comp_Html_Remark {
            get {
                return ResourceManager.GetString("AC_Beam_Comp_Html_Remark", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Comp_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Comp_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Comp_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Comp_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Base_AnchorPoint_Error1 {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Base_AnchorPoint_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_Beam_PersistentParam_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_Beam_PersistentParam_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_Beam_PersistentParam_Html_Remark1", resourceCulture);
            }
        }
        
        internal static string AC_Beam_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_Beam_PersistentParam_Html_Remark2", resourceCulture);
            }
        }
        
        internal static string AC_Beam_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_Beam_PersistentParam_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_Beam_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_Beam_PersistentParam_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_PersistentParam_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_PersistentParam_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_PersistentParam_Set_Multiple {
            get {
                return ResourceManager.GetString("AC_Beam_PersistentParam_Set_Multiple", resourceCulture);
            }
        }
        
        internal static string AC_Beam_PersistentParam_Set_One {
            get {
                return ResourceManager.GetString("AC_Beam_PersistentParam_Set_One", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Base_Height_Error1 {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Base_Height_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Base_Height_Error2 {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Base_Height_Error2", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Base_Height_Error3 {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Base_Height_Error3", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Base_Profile_Error1 {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Base_Profile_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Base_ProfileRotation_Error1 {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Base_ProfileRotation_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Base_Width_Error1 {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Base_Width_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Base_Width_Error2 {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Base_Width_Error2", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Base_Width_Error3 {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Base_Width_Error3", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_ContextMenu {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_ContextMenu", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_ContextMenu_Structure {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_ContextMenu_Structure", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_ContextMenu_TopEndCut {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_ContextMenu_TopEndCut", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_ContextMenu_BottomEndCut {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_ContextMenu_BottomEndCut", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_ContextMenu_TopCustomCut {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_ContextMenu_TopCustomCut", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_ContextMenu_Profile {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_ContextMenu_Profile", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_ContextMenu_Rectangular {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_ContextMenu_Rectangular", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_ID_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_ID_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Position_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Position_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_Error1 {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_Error2 {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_Error2", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_Error3 {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_Error3", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_Error4 {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_Error4", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_Error8 {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_Error8", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_BuildingMaterial_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_BuildingMaterial_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_BuildingMaterial_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_BuildingMaterial_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_BuildingMaterial_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_BuildingMaterial_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_Profile_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_Profile_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_Profile_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_Profile_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_Profile_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_Profile_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_Height_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_Height_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_Height_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_Height_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_Height_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_Height_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_Diameter_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_Diameter_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_Diameter_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_Diameter_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_Diameter_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_Diameter_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_Width_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_Width_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_Width_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_Width_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_Width_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_Width_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_AxisOffset_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_AxisOffset_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_AxisOffset_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_AxisOffset_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_AxisOffset_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_AxisOffset_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_AnchorPosition_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_AnchorPosition_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_AnchorPosition_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_AnchorPosition_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_AnchorPosition_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_AnchorPosition_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_Rotation_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_Rotation_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_Rotation_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_Rotation_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_Rotation_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_Rotation_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_VerticalCurve_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_VerticalCurve_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_VerticalCurve_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_VerticalCurve_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_VerticalCurve_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_VerticalCurve_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_CustomTopCut_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_CustomTopCut_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_CustomTopCut_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_CustomTopCut_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_CustomTopCut_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_CustomTopCut_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_CustomBottomCut_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_CustomBottomCut_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_CustomBottomCut_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_CustomBottomCut_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_CustomBottomCut_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_CustomBottomCut_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_Layer_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_Layer_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_Layer_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_Layer_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_IParam_Layer_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_Layer_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_OParam_Settings_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_OParam_Settings_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_OParam_Settings_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_OParam_Settings_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_OParam_Settings_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_IParam_Layer_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_IParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_IParam4_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_IParam4_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_IParam5_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_IParam5_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_IParam5_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_IParam5_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_IParam5_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_IParam5_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_IParam6_Description {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_IParam6_Description", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_IParam6_Name {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_IParam6_Name", resourceCulture);
            }
        }
        
        internal static string AC_Beam_Settings_Comp_Profile_IParam6_NickName {
            get {
                return ResourceManager.GetString("AC_Beam_Settings_Comp_Profile_IParam6_NickName", resourceCulture);
            }
        }
    }
}
