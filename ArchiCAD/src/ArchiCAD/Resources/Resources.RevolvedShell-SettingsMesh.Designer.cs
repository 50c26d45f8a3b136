#pragma warning disable 1591

namespace ArchiCAD.Resources {
    using System;
    
    
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Axis value. The line of the Axis must not intersect the Profile Curve!.
        /// </summary>
        internal static string AC_RevolvedShellComponent_SolveInstance_Invalid_Axis_value__The_line_of_the_Axis_must_not_intersect_the_Profile_Curve {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_SolveInstance_Invalid_Axis_value__The_line_of_the_Axis_must_not_intersect_the_Profile_Curve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Curve value. It must be a planar curve!.
        /// </summary>
        internal static string AC_RevolvedShellComponent_SolveInstance_Invalid_Curve_value__It_must_be_a_planar_curve_ {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_SolveInstance_Invalid_Curve_value__It_must_be_a_planar_curve_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Axis Line and the Profile Curve should not overlap each other!.
        /// </summary>
        internal static string AC_RevolvedShellComponent_SolveInstance_Overlapping_Axis_Line_and_Profile_Curve {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_SolveInstance_Overlapping_Axis_Line_and_Profile_Curve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Axis and the given Line curve do not define a plane!.
        /// </summary>
        internal static string AC_RevolvedShellComponent_SolveInstance_The_Axis_and_the_given_Line_curve_do_not_define_a_plane_ {
            get {
                return ResourceManager.GetString("AC_RevolvedShellComponent_SolveInstance_The_Axis_and_the_given_Line_curve_do_not_define_" +
                        "a_plane_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Revolved Shell Settings.
        /// </summary>
        internal static string AC_RevShellSettings_TypeDescription_Revolved_Shell_Settings {
            get {
                return ResourceManager.GetString("AC_RevShellSettings_TypeDescription_Revolved_Shell_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contains a collection of ARCHICAD Revolved Shell settings..
        /// </summary>
        internal static string AC_RevShellSettingsParam_AC_RevShellSettingsParam_Contains_a_collection_of_ARCHICAD_Revolved_Shell_settings_ {
            get {
                return ResourceManager.GetString("AC_RevShellSettingsParam_AC_RevShellSettingsParam_Contains_a_collection_of_ARCHICAD_Revo" +
                        "lved_Shell_settings_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Revolved Shell Settings.
        /// </summary>
        internal static string AC_RevShellSettingsParam_AC_RevShellSettingsParam_RevolvedShellSettings {
            get {
                return ResourceManager.GetString("AC_RevShellSettingsParam_AC_RevShellSettingsParam_RevolvedShellSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edge angle not editable for floors without slant&lt;br&gt;&lt;p&gt;Composite based floors exported to Archicad do not provide slant influence, so the edge angle cannot be influenced and will be 0°.&lt;/p&gt;.
        /// </summary>
        internal static string AC_Roof_Base_Angle_Error1 {
            get {
                return ResourceManager.GetString("AC_Roof_Base_Angle_Error1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Floor Definition Curve changed&lt;br&gt;&lt;p&gt;The Roof Definition Curve has been changed and is now imposed by the (first) curve stored in the Roof Element.&lt;/p&gt;.
        /// </summary>
        internal static string AC_Roof_Base_Curve_Error1 {
            get {
                return ResourceManager.GetString("AC_Roof_Base_Curve_Error1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing Input Parameter Definition Curve&lt;br&gt;&lt;p&gt;A Floor cannot exist without a input parameter for the Floor Definition Curve. The current input was set to null and the previous (valid) curve will be considered, if present.&lt;/P&gt;.
        /// </summary>
        internal static string AC_Roof_Base_Curve_Error2 {
            get {
                return ResourceManager.GetString("AC_Roof_Base_Curve_Error2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Input Parameter Definition Curve&lt;br&gt;&lt;p&gt;The provided curve is invalid. Valid curve objects for to the slab border are Polyline, Polycurve, Arc, Circle, NurbsCurve and Polylines.&lt;/p&gt;.
        /// </summary>
        internal static string AC_Roof_Base_Curve_Error3 {
            get {
                return ResourceManager.GetString("AC_Roof_Base_Curve_Error3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creates an ARCHICAD composite based Roof object..
        /// </summary>
        internal static string AC_Roof_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Roof_Comp_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;p&gt;The component sets the following properties for the roof object:&lt;/p&gt;
        ///&lt;ul&gt;
        ///  &lt;li&gt;&lt;p&gt;Roof Geometry&lt;/p&gt;&lt;/li&gt;
        ///  &lt;li&gt;&lt;p&gt;&lt;a href=&quot;AC_ElementID&quot;&gt;Element ID&lt;/a&gt;&lt;/p&gt;&lt;/li&gt;
        ///  &lt;li&gt;&lt;p&gt;&lt;a href=&quot;AC_Floor_Comp_Settings_Comp&quot;&gt;Roof Building Material&lt;/a&gt;&lt;/p&gt;&lt;/li&gt;
        ///  &lt;li&gt;&lt;p&gt;&lt;a href=&quot;AC_ElementClassification&quot;&gt;Classification&lt;/a&gt; (purely cosmetic, no impact on the output OR the result)&lt;/p&gt;&lt;/li&gt;
        ///  &lt;li&gt;&lt;p&gt;&lt;a href=&quot;AC_ElementProperties&quot;&gt;Roof properties&lt;/a&gt; (e.g. Pen of Cut Surfaces of Structure, Pen of Cut Side Surf [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string AC_Roof_Comp_Html_Remark {
            get {
                return ResourceManager.GetString("AC_Roof_Comp_Html_Remark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Floor definition curve to set the outline geometry of the ARCHICAD Roof..
        /// </summary>
        internal static string AC_Roof_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Roof_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Roof Definition Curve.
        /// </summary>
        internal static string AC_Roof_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Roof_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Curve.
        /// </summary>
        internal static string AC_Roof_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Roof_Comp_IParam1_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The roof element settings component..
        /// </summary>
        internal static string AC_Roof_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Roof_Comp_IParam2_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Roof Settings Component.
        /// </summary>
        internal static string AC_Roof_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Roof_Comp_IParam2_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings.
        /// </summary>
        internal static string AC_Roof_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Roof_Comp_IParam2_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Roof.
        /// </summary>
        internal static string AC_Roof_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Roof_Comp_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Floor.
        /// </summary>
        internal static string AC_Roof_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Roof_Comp_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ARCHICAD Roof parameter.
        /// </summary>
        internal static string AC_Roof_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Roof_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To Archicad.
        /// </summary>
        internal static string AC_Roof_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Roof_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2A.
        /// </summary>
        internal static string AC_Roof_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Roof_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Roof element persistence.
        /// </summary>
        internal static string AC_Roof_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_Roof_PersistentParam_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;table style=&quot;width: 100%; display: list-item;&quot; border=&quot;0&quot; cellspacing=&quot;0&quot; cellpadding=&quot;0&quot;&gt;
        ///  &lt;tbody&gt;
        ///    &lt;tr&gt;
        ///      &lt;td style=&quot;font-size: small; font-weight: bold&quot;&gt;&lt;a name=&quot;persistent_settings&quot;&gt;Persistent Roof&lt;/a&gt;&lt;/td&gt;
        ///    &lt;/tr&gt;
        ///  &lt;/tbody&gt;
        ///&lt;/table&gt;
        ///&lt;p&gt;Persistent Roof is used to change single parameters of an already existing roof element in Archicad. The unset parameters will be left in the roof element untouched.&lt;/p&gt;
        ///&lt;h4&gt;Parameters&lt;/h4&gt;
        ///&lt;ul&gt;
        ///  &lt;li&gt;&lt;p&gt;&lt;strong&gt;Roof Definition Curve&lt;/strong&gt;:   Set a new roof definition curve to the roof element. Possibl [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string AC_Roof_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_Roof_PersistentParam_Html_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Make sure an element property is selected.&lt;br /&gt;
        ///(There is no way to reset all the roof properties in one step without selecting single property).&lt;br /&gt;
        ///Resetting to ARCHICAD Default:&lt;br /&gt;
        ///+ If the selected property is a Pen, it is reset to the roof creation Default Single Pen set in Roof Settings.&lt;br /&gt;
        ///+ If the selected property is any other Independent Roof property, it will be reset to its Independent roof settings Default Value (e.g. Cut Surfaces Priority will be reset to 0.500).&lt;br /&gt;
        ///+ If the selected property is a Dependent property (meaning the value is a reference to another setting, such as Projection Symbology set to composit with [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string AC_Roof_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_Roof_PersistentParam_Html_Remark1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset to ARCHICAD Default will do nothing if the roof element does not have a custom value for the selected property.
        ///
        ///Set Preferences to ARCHICAD Default:&lt;br /&gt;
        ///Performs Reset to ARCHICAD Default recursively, starting with the element property and continuing until it reaches the Roof Creation Preferences.&lt;br /&gt;
        ///&lt;!--The same procedure will be that is available in the right click menu of a selected roof property in the UI, &lt;br /&gt;
        ///when you choose *Preferences &gt; Set All Element Default Preferences*.&lt;br /&gt;--&gt;
        ///For dependent profile parameters and dependent renovation parameters (Projection Symbology, Cover Fill Orientation) tick and choose Reset all&lt;br /&gt;
        ///to also perform Reset to ARCHICAD Default on all neccessar [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string AC_Roof_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_Roof_PersistentParam_Html_Remark2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Roof Element Persistence.
        /// </summary>
        internal static string AC_Roof_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_Roof_PersistentParam_Html_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AC Roof Persistence.
        /// </summary>
        internal static string AC_Roof_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_Roof_PersistentParam_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Persistent Roof.
        /// </summary>
        internal static string AC_Roof_PersistentParam_NickName {
            get {
                return ResourceManager.GetString("AC_Roof_PersistentParam_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple.
        /// </summary>
        internal static string AC_Roof_PersistentParam_Set_Multiple {
            get {
                return ResourceManager.GetString("AC_Roof_PersistentParam_Set_Multiple", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Single.
        /// </summary>
        internal static string AC_Roof_PersistentParam_Set_One {
            get {
                return ResourceManager.GetString("AC_Roof_PersistentParam_Set_One", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Composite structure connection&lt;br&gt;&lt;p&gt;Due to the use of a composite roof settings, some settings have no influence to a composite-based roof element. Please use only a single building material.&lt;/p&gt;.
        /// </summary>
        internal static string AC_Roof_Settings_Base_Composite_Error1 {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Base_Composite_Error1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edge angle not editable for floors without slant&lt;br&gt;&lt;p&gt;The composite structure of the roof has no slant, so the edge angle cannot be influenced and will be 0°.&lt;/p&gt;.
        /// </summary>
        internal static string AC_Roof_Settings_Base_EdgeAngle_Error1 {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Base_EdgeAngle_Error1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Single structure connection&lt;br&gt;&lt;p&gt;The thickness of a single based roof is imposed by the selected building material, so the thickness input cannot be influenced and will be 0.10m.&lt;br&gt;&lt;/p&gt;.
        /// </summary>
        internal static string AC_Roof_Settings_Base_Thickness_Error1 {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Base_Thickness_Error1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Single composition based building material floor properties..
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Basic_Description {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Basic_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edge angle of the ARCHICAD floor.&lt;p&gt;If the value is not 0, the floor is in fact, a slab. The edge thickness remains static, while the slab thickness (at the topp) increases.&lt;/p&gt;.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Basic_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Basic_IParam1_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edge Angle.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Basic_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Basic_IParam1_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Angle.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Basic_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Basic_IParam1_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thickness of the ARCHICAD floor..
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Basic_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Basic_IParam2_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thickness.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Basic_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Basic_IParam2_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thickness.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Basic_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Basic_IParam2_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Composition guid, a data of type GUID. The guid what will be used for referencing the composite in relation to the ARCHICAD roof element. If left empty, a composition with the hard-coded &quot;Default&quot; name will be tried to use.&lt;p&gt;You can use the AC_GetSelection or the AC_ListMaterials component to gather compositions.&lt;/p&gt;.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Basic_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Basic_IParam3_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Building Material.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Basic_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Basic_IParam3_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mat.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Basic_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Basic_IParam3_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The ARCHICAD element settings..
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Basic_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Basic_IParam4_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Basic_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Basic_IParam4_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setting.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Basic_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Basic_IParam4_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Roof Settings Comp.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Basic_Name {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Basic_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Roof.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Basic_NickName {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Basic_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To ARCHICAD.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Basic_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Basic_OParam1_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setting.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Basic_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Basic_OParam1_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1A.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Basic_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Basic_OParam1_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Composition based multi layer building material roof properties..
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Composite_Description {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Composite_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edge Angle - &lt;p&gt;Edge angle of the ARCHICAD roof.&lt;/p&gt;&lt;p&gt;If the value is not 0, the Roof is in fact, a slab. The edge thickness remains static, while the slab thickness (at the topp) increases.&lt;/p&gt;.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Composite_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Composite_IParam1_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edge Angle.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Composite_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Composite_IParam1_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Angle.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Composite_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Composite_IParam1_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thickness of the ARCHICAD floor..
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Composite_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Composite_IParam2_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thickness.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Composite_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Composite_IParam2_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thickness.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Composite_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Composite_IParam2_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Composition guid, a data of type GUID. The guid what will be used for referencing the composite in relation to the ARCHICAD roof element. If left empty, a composition with the hard-coded &quot;Default&quot; name will be tried to use.&lt;p&gt;You can use the AC_GetSelection or the AC_ListMaterials component to gather compositions.&lt;/p&gt;.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Composite_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Composite_IParam3_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Building Material.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Composite_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Composite_IParam3_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized nickname of the composite roof building material input.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Composite_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Composite_IParam3_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Roof Settings Comp.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Composite_Name {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Composite_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Roof.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Composite_NickName {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Composite_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To ARCHICAD Component.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Composite_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Composite_OParam1_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setting component.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Composite_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Composite_OParam1_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1A.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Composite_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Composite_OParam1_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Roof based on composition&lt;br /&gt;Layer: ${layer} (parameter selector.layer).
        /// </summary>
        internal static string AC_Roof_Settings_Comp_ContextMenu {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_ContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Roof based on single material&lt;br /&gt;Layer: ${layer} (parameter selector.layer).
        /// </summary>
        internal static string AC_Roof_Settings_Comp_ContextMenu_Basic {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_ContextMenu_Basic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Roof based on composition&lt;br /&gt;Layer: ${layer} (parameter selector.layer).
        /// </summary>
        internal static string AC_Roof_Settings_Comp_ContextMenu_Composite {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_ContextMenu_Composite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Constructs an ARCHICAD roof settings component..
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Element ID (data of type string). An optional text that will be used to find and update (two-way sychronization) the ARCHICAD roof element, to provide identification of the element e.g. between ARCHICAD and IFC.&lt;br /&gt;&lt;br /&gt;If an element ID was already set to the roof element, the connection component will not alter the roof, even if the values are different..
        /// </summary>
        internal static string AC_Roof_Settings_Comp_ID_Description {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_ID_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Roof Settings.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Roof.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position (data of type string) An optional text that will be used to provide identification of the element e.g. between ARCHICAD and IFC..
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Position_Description {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Position_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Renovation Status (data of type string) An optional text with the renovation status of the element.
        ///.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_RenovationStatus_Description {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_RenovationStatus_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Structural Function (data of type string) An optionalm text with the structural function of the element.
        ///.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_StructuralFunction_Description {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_StructuralFunction_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Structure Type.
        /// </summary>
        internal static string AC_Roof_Settings_Comp_Structure {
            get {
                return ResourceManager.GetString("AC_Roof_Settings_Comp_Structure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Represents a ARCHICAD Roof with its geometry and settings ready to be sent to ARCHICAD..
        /// </summary>
        internal static string AC_Roof_Type_Description {
            get {
                return ResourceManager.GetString("AC_Roof_Type_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ARCHICAD Roof.
        /// </summary>
        internal static string AC_Roof_Type_Name {
            get {
                return ResourceManager.GetString("AC_Roof_Type_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ruled Shell.
        /// </summary>
        internal static string AC_RuledShell_ToString_Ruled_Shell {
            get {
                return ResourceManager.GetString("AC_RuledShell_ToString_Ruled_Shell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ruled Shell Settings.
        /// </summary>
        internal static string AC_RuledShellSettings_TypeDescription_Ruled_Shell_Settings {
            get {
                return ResourceManager.GetString("AC_RuledShellSettings_TypeDescription_Ruled_Shell_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shell Settings.
        /// </summary>
        internal static string AC_RuledShellSettingsComponent_FullNamesChanged_Shell_Settings {
            get {
                return ResourceManager.GetString("AC_RuledShellSettingsComponent_FullNamesChanged_Shell_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contains a collection of ARCHICAD Ruled Shell settings..
        /// </summary>
        internal static string AC_RuledShellSettingsParam_AC_RuledShellSettingsParam_Contains_a_collection_of_ARCHICAD_Ruled_Shell_settings_ {
            get {
                return ResourceManager.GetString("AC_RuledShellSettingsParam_AC_RuledShellSettingsParam_Contains_a_collection_of_ARCHICAD_" +
                        "Ruled_Shell_settings_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ruled Shell Settings.
        /// </summary>
        internal static string AC_RuledShellSettingsParam_AC_RuledShellSettingsParam_RuledShellSettings {
            get {
                return ResourceManager.GetString("AC_RuledShellSettingsParam_AC_RuledShellSettingsParam_RuledShellSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select..
        /// </summary>
        internal static string AC_Select_Button {
            get {
                return ResourceManager.GetString("AC_Select_Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Layer is currently hidden in ARCHICAD!.
        /// </summary>
        internal static string AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_ {
            get {
                return ResourceManager.GetString("AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Layer is currently locked in ARCHICAD!.
        /// </summary>
        internal static string AC_Selected_Layer_is_currently_locked_in_ARCHICAD_ {
            get {
                return ResourceManager.GetString("AC_Selected_Layer_is_currently_locked_in_ARCHICAD_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to With or without a defined name, each property is uniquely identified by its Owner ID. If a non-existent ID is provided, the element will be Unclassified..
        /// </summary>
        internal static string AC_Selector_Property_ToolTip {
            get {
                return ResourceManager.GetString("AC_Selector_Property_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unclassified.
        /// </summary>
        internal static string AC_Selector_Property_Unclassified {
            get {
                return ResourceManager.GetString("AC_Selector_Property_Unclassified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setting Params.
        /// </summary>
        internal static string AC_Setting_Params {
            get {
                return ResourceManager.GetString("AC_Setting_Params", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings.
        /// </summary>
        internal static string AC_Settings {
            get {
                return ResourceManager.GetString("AC_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beam settings.
        /// </summary>
        internal static string AC_Settings_Beam_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Beam_Param_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beam Settings.
        /// </summary>
        internal static string AC_Settings_Beam_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Beam_Param_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings.
        /// </summary>
        internal static string AC_Settings_Beam_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Beam_Param_Nickname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines beam settings.
        /// </summary>
        internal static string AC_Settings_Beam_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Beam_Type_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beam Settings.
        /// </summary>
        internal static string AC_Settings_Beam_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Beam_Type_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Column settings.
        /// </summary>
        internal static string AC_Settings_Column_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Column_Param_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Column Settings.
        /// </summary>
        internal static string AC_Settings_Column_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Column_Param_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Column Settings.
        /// </summary>
        internal static string AC_Settings_Column_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Column_Param_Nickname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines column settings.
        /// </summary>
        internal static string AC_Settings_Column_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Column_Type_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Column Settings.
        /// </summary>
        internal static string AC_Settings_Column_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Column_Type_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Element ID.
        /// </summary>
        internal static string AC_Settings_Comp_ID_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Comp_ID_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Element ID.
        /// </summary>
        internal static string AC_Settings_Comp_ID_NickName {
            get {
                return ResourceManager.GetString("AC_Settings_Comp_ID_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Classification.
        /// </summary>
        internal static string AC_Settings_Comp_LineCategory_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Comp_LineCategory_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LC.
        /// </summary>
        internal static string AC_Settings_Comp_LineCategory_NickName {
            get {
                return ResourceManager.GetString("AC_Settings_Comp_LineCategory_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position.
        /// </summary>
        internal static string AC_Settings_Comp_Position_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Comp_Position_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position.
        /// </summary>
        internal static string AC_Settings_Comp_Position_NickName {
            get {
                return ResourceManager.GetString("AC_Settings_Comp_Position_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The GUIDs of the desired individual element setting properties.
        /// </summary>
        internal static string AC_Settings_Comp_PropertySettings_IParam_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Comp_PropertySettings_IParam_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Listed Properties.
        /// </summary>
        internal static string AC_Settings_Comp_PropertySettings_IParam_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Comp_PropertySettings_IParam_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Properties.
        /// </summary>
        internal static string AC_Settings_Comp_PropertySettings_IParam_NickName {
            get {
                return ResourceManager.GetString("AC_Settings_Comp_PropertySettings_IParam_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Renovation Status (data of type string) An optional text with the renovation status of the element.
        ///.
        /// </summary>
        internal static string AC_Settings_Comp_RenovationStatus_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Comp_RenovationStatus_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Renovation Status.
        /// </summary>
        internal static string AC_Settings_Comp_RenovationStatus_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Comp_RenovationStatus_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reno.
        /// </summary>
        internal static string AC_Settings_Comp_RenovationStatus_NickName {
            get {
                return ResourceManager.GetString("AC_Settings_Comp_RenovationStatus_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Structural Function.
        /// </summary>
        internal static string AC_Settings_Comp_StructuralFunction_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Comp_StructuralFunction_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StrF.
        /// </summary>
        internal static string AC_Settings_Comp_StructuralFunction_NickName {
            get {
                return ResourceManager.GetString("AC_Settings_Comp_StructuralFunction_NickName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Curtain Wall Frame Settings.
        /// </summary>
        internal static string AC_Settings_CurtainWall_Frame_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_CurtainWall_Frame_Param_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CWF Settings.
        /// </summary>
        internal static string AC_Settings_CurtainWall_Frame_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_CurtainWall_Frame_Param_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C-Frame Settings.
        /// </summary>
        internal static string AC_Settings_CurtainWall_Frame_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_CurtainWall_Frame_Param_Nickname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines curtain wall frame settings.
        /// </summary>
        internal static string AC_Settings_CurtainWall_Frame_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_CurtainWall_Frame_Type_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Curtain Wall Frame Settings.
        /// </summary>
        internal static string AC_Settings_CurtainWall_Frame_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_CurtainWall_Frame_Type_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Curtain Wall Panel Settings.
        /// </summary>
        internal static string AC_Settings_CurtainWall_Panel_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_CurtainWall_Panel_Param_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CWP Settings.
        /// </summary>
        internal static string AC_Settings_CurtainWall_Panel_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_CurtainWall_Panel_Param_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C-Panel Settings.
        /// </summary>
        internal static string AC_Settings_CurtainWall_Panel_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_CurtainWall_Panel_Param_Nickname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines curtain wall panel settings.
        /// </summary>
        internal static string AC_Settings_CurtainWall_Panel_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_CurtainWall_Panel_Type_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Curtain Wall Panel Settings.
        /// </summary>
        internal static string AC_Settings_CurtainWall_Panel_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_CurtainWall_Panel_Type_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Curtain Wall Settings.
        /// </summary>
        internal static string AC_Settings_CurtainWall_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_CurtainWall_Param_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CW Settings.
        /// </summary>
        internal static string AC_Settings_CurtainWall_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_CurtainWall_Param_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CW Settings.
        /// </summary>
        internal static string AC_Settings_CurtainWall_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_CurtainWall_Param_Nickname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Curtain Wall Scheme.
        /// </summary>
        internal static string AC_Settings_CurtainWall_Scheme_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_CurtainWall_Scheme_Param_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scheme.
        /// </summary>
        internal static string AC_Settings_CurtainWall_Scheme_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_CurtainWall_Scheme_Param_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scheme.
        /// </summary>
        internal static string AC_Settings_CurtainWall_Scheme_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_CurtainWall_Scheme_Param_Nickname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines curtain wall scheme.
        /// </summary>
        internal static string AC_Settings_CurtainWall_Scheme_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_CurtainWall_Scheme_Type_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Curtain Wall Scheme.
        /// </summary>
        internal static string AC_Settings_CurtainWall_Scheme_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_CurtainWall_Scheme_Type_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines curtain wall settings.
        /// </summary>
        internal static string AC_Settings_CurtainWall_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_CurtainWall_Type_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ARCHICAD Curtain Wall Settings.
        /// </summary>
        internal static string AC_Settings_CurtainWall_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_CurtainWall_Type_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door settings.
        /// </summary>
        internal static string AC_Settings_Door_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Door_Param_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door Settings.
        /// </summary>
        internal static string AC_Settings_Door_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Door_Param_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings.
        /// </summary>
        internal static string AC_Settings_Door_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Door_Param_Nickname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines door settings.
        /// </summary>
        internal static string AC_Settings_Door_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Door_Type_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door Settings.
        /// </summary>
        internal static string AC_Settings_Door_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Door_Type_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines the GDL Type.
        /// </summary>
        internal static string AC_Settings_GDL_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_GDL_Type_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines the GDL Type.
        /// </summary>
        internal static string AC_Settings_GDL_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_GDL_Type_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hatch settings.
        /// </summary>
        internal static string AC_Settings_Hatch_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Hatch_Param_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hatch Settings.
        /// </summary>
        internal static string AC_Settings_Hatch_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Hatch_Param_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings.
        /// </summary>
        internal static string AC_Settings_Hatch_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Hatch_Param_Nickname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines Hatch settings.
        /// </summary>
        internal static string AC_Settings_Hatch_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Hatch_Type_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hatch Settings.
        /// </summary>
        internal static string AC_Settings_Hatch_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Hatch_Type_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hotlink settings.
        /// </summary>
        internal static string AC_Settings_Hotlink_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Hotlink_Param_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hotlink Settings.
        /// </summary>
        internal static string AC_Settings_Hotlink_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Hotlink_Param_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings.
        /// </summary>
        internal static string AC_Settings_Hotlink_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Hotlink_Param_Nickname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines Hotlink settings.
        /// </summary>
        internal static string AC_Settings_Hotlink_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Hotlink_Type_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hotlink Settings.
        /// </summary>
        internal static string AC_Settings_Hotlink_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Hotlink_Type_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected Line Category is invalid..
        /// </summary>
        internal static string AC_Settings_LineCategory_Error {
            get {
                return ResourceManager.GetString("AC_Settings_LineCategory_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mesh settings.
        /// </summary>
        internal static string AC_Settings_Mesh_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Mesh_Param_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mesh Settings.
        /// </summary>
        internal static string AC_Settings_Mesh_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Mesh_Param_Name", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
