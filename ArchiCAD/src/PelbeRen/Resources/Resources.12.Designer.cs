namespace PelbeRen.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Create an ARCHICAD Curtain Wall defined by a Boundary Curve..
        /// </summary>
        internal static string CurtainWallBoundaryComponent_CurtainWallBoundaryComponent_Create_an_ARCHICAD_Curtain_Wall_defined_by_a_Boundary_Curve_ {
            get {
                return ResourceManager.GetString("CurtainWallBoundaryComponent_CurtainWallBoundaryComponent_Create_an_ARCHICAD_Curtain" +
                        "_Wall_defined_by_a_Boundary_Curve_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Curtain Wall Boundary.
        /// </summary>
        internal static string CurtainWallBoundaryComponent_CurtainWallBoundaryComponent_Curtain_Wall_Boundary {
            get {
                return ResourceManager.GetString("CurtainWallBoundaryComponent_CurtainWallBoundaryComponent_Curtain_Wall_Boundary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CWB.
        /// </summary>
        internal static string CurtainWallBoundaryComponent_CurtainWallBoundaryComponent_CWB {
            get {
                return ResourceManager.GetString("CurtainWallBoundaryComponent_CurtainWallBoundaryComponent_CWB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boundary.
        /// </summary>
        internal static string CurtainWallBoundaryComponent_RegisterInputParams_Boundary {
            get {
                return ResourceManager.GetString("CurtainWallBoundaryComponent_RegisterInputParams_Boundary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boundary of ARCHICAD Curtain Wall.
        /// </summary>
        internal static string CurtainWallBoundaryComponent_RegisterInputParams_Boundary_of_ARCHICAD_Curtain_Wall_ {
            get {
                return ResourceManager.GetString("CurtainWallBoundaryComponent_RegisterInputParams_Boundary_of_ARCHICAD_Curtain_Wall_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C.
        /// </summary>
        internal static string CurtainWallBoundaryComponent_RegisterInputParams_C {
            get {
                return ResourceManager.GetString("CurtainWallBoundaryComponent_RegisterInputParams_C", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CW Settings.
        /// </summary>
        internal static string CurtainWallBoundaryComponent_RegisterInputParams_CW_Settings {
            get {
                return ResourceManager.GetString("CurtainWallBoundaryComponent_RegisterInputParams_CW_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to E.
        /// </summary>
        internal static string CurtainWallBoundaryComponent_RegisterInputParams_E {
            get {
                return ResourceManager.GetString("CurtainWallBoundaryComponent_RegisterInputParams_E", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External Side.
        /// </summary>
        internal static string CurtainWallBoundaryComponent_RegisterInputParams_External_Side {
            get {
                return ResourceManager.GetString("CurtainWallBoundaryComponent_RegisterInputParams_External_Side", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External Side of ARCHICAD Curtain Wall.
        /// </summary>
        internal static string CurtainWallBoundaryComponent_RegisterInputParams_External_Side_of_ARCHICAD_Curtain_Wall_ {
            get {
                return ResourceManager.GetString("CurtainWallBoundaryComponent_RegisterInputParams_External_Side_of_ARCHICAD_Curtain_Wall_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to S.
        /// </summary>
        internal static string CurtainWallBoundaryComponent_RegisterInputParams_S {
            get {
                return ResourceManager.GetString("CurtainWallBoundaryComponent_RegisterInputParams_S", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings of ARCHICAD Curtain Wall.
        /// </summary>
        internal static string CurtainWallBoundaryComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_ {
            get {
                return ResourceManager.GetString("CurtainWallBoundaryComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error during Curve Conversion: .
        /// </summary>
        internal static string CurtainWallBoundaryComponent_SolveInstance_Error_during_Curve_Conversion__ {
            get {
                return ResourceManager.GetString("CurtainWallBoundaryComponent_SolveInstance_Error_during_Curve_Conversion__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External Side Point is in the Plane of the curve. Using the normal of the Curve to determine the direction of the external side.
        /// </summary>
        internal static string CurtainWallBoundaryComponent_SolveInstance_External_Side_Point_is_in_the_Plane_of_the_curve__Using_the_normal_of_the_Curve__to_determine_the_direction_of_the_external_side_ {
            get {
                return ResourceManager.GetString("CurtainWallBoundaryComponent_SolveInstance_External_Side_Point_is_in_the_Plane_of_the" +
                        "_curve__Using_the_normal_of_the_Curve__to_determine_the_direction_of_the_extern" +
                        "al_side_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internal Error during RefLine generation: .
        /// </summary>
        internal static string CurtainWallBoundaryComponent_SolveInstance_Internal_Error_during_RefLine_generation__ {
            get {
                return ResourceManager.GetString("CurtainWallBoundaryComponent_SolveInstance_Internal_Error_during_RefLine_generation__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Boundary Curve Value. it must be a Closed Planar Curve. .
        /// </summary>
        internal static string CurtainWallBoundaryComponent_SolveInstance_Invalid_Boundary_Curve_Value__it_must_be_a_closed_planar_curve_ {
            get {
                return ResourceManager.GetString("CurtainWallBoundaryComponent_SolveInstance_Invalid_Boundary_Curve_Value__it_must_be_a_c" +
                        "losed_planar_curve_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        internal static string CurtainWallBoundaryComponent_SolveInstance_OK {
            get {
                return ResourceManager.GetString("CurtainWallBoundaryComponent_SolveInstance_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create an ARCHICAD Curtain Wall defined by a reference curve and extrusion domain..
        /// </summary>
        internal static string CurtainWallPolylineComponent_CurtainWallPolylineComponent_Create_an_ARCHICAD_Curtain_Wall_defined_by_a_reference_curve_and_extrusion_domain_ {
            get {
                return ResourceManager.GetString("CurtainWallPolylineComponent_CurtainWallPolylineComponent_Create_an_ARCHICAD_Curtain_" +
                        "Wall_defined_by_a_reference_curve_and_extrusion_domain_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Curve.
        /// </summary>
        internal static string CurtainWallPolylineComponent_RegisterInputParams_Curve {
            get {
                return ResourceManager.GetString("CurtainWallPolylineComponent_RegisterInputParams_Curve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ES.
        /// </summary>
        internal static string CurtainWallPolylineComponent_RegisterInputParams_ES {
            get {
                return ResourceManager.GetString("CurtainWallPolylineComponent_RegisterInputParams_ES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Point Determining the External Side of ARCHICAD Curtain Wall.
        /// </summary>
        internal static string CurtainWallPolylineComponent_RegisterInputParams_Point_Determining_the_External_Side_of_ARCHICAD_Curtain_Wall_ {
            get {
                return ResourceManager.GetString("CurtainWallPolylineComponent_RegisterInputParams_Point_Determining_the_External_Side_o" +
                        "f_ARCHICAD_Curtain_Wall_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference polyline or curve of ARCHICAD Curtain Wall.
        /// </summary>
        internal static string CurtainWallPolylineComponent_RegisterInputParams_Reference_polyline_or_curve_of_ARCHICAD_Curtain_Wall_ {
            get {
                return ResourceManager.GetString("CurtainWallPolylineComponent_RegisterInputParams_Reference_polyline_or_curve_of_ARCHICA" +
                        "D_Curtain_Wall_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internal Error: when processing the External Side Point. Using the default for External Side..
        /// </summary>
        internal static string CurtainWallPolylineComponent_SolveInstance_Internal_Error__when_processing_the_External_Side_Point {
            get {
                return ResourceManager.GetString("CurtainWallPolylineComponent_SolveInstance_Internal_Error__when_processing_the_Externa" +
                        "l_Side_Point", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Input Curve. It must be a Non-Zero Length Planar Curve..
        /// </summary>
        internal static string CurtainWallPolylineComponent_SolveInstance_Invalid_Input_Curve__It_must_be_a_non_zero_length_planar_curve_ {
            get {
                return ResourceManager.GetString("CurtainWallPolylineComponent_SolveInstance_Invalid_Input_Curve__It_must_be_a_non_zero_l" +
                        "ength_planar_curve_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create an ARCHICAD Curtain Wall defined by a reference line and extrusion domain..
        /// </summary>
        internal static string CurtainWallSegmentComponent_CurtainWallSegmentComponent_Create_an_ARCHICAD_Curtain_Wall_defined_by_a_reference_line_and_extrusion_domain_ {
            get {
                return ResourceManager.GetString("CurtainWallSegmentComponent_CurtainWallSegmentComponent_Create_an_ARCHICAD_Curtain_Wal" +
                        "l_defined_by_a_reference_line_and_extrusion_domain_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Curtain Wall Segment.
        /// </summary>
        internal static string CurtainWallSegmentComponent_CurtainWallSegmentComponent_Curtain_Wall_Segment {
            get {
                return ResourceManager.GetString("CurtainWallSegmentComponent_CurtainWallSegmentComponent_Curtain_Wall_Segment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CWS.
        /// </summary>
        internal static string CurtainWallSegmentComponent_CurtainWallSegmentComponent_CWS {
            get {
                return ResourceManager.GetString("CurtainWallSegmentComponent_CurtainWallSegmentComponent_CWS", resourceCulture);
            }
        }
        
        internal static string CurtainWallSegmentComponent_RegisterInputParams_ {
            get {
                return ResourceManager.GetString("CurtainWallSegmentComponent_RegisterInputParams_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to D.
        /// </summary>
        internal static string CurtainWallSegmentComponent_RegisterInputParams_D {
            get {
                return ResourceManager.GetString("CurtainWallSegmentComponent_RegisterInputParams_D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Domain.
        /// </summary>
        internal static string CurtainWallSegmentComponent_RegisterInputParams_Domain {
            get {
                return ResourceManager.GetString("CurtainWallSegmentComponent_RegisterInputParams_Domain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Domain of extrusion along the normal of the input Curve&apos;s plane..
        /// </summary>
        internal static string CurtainWallSegmentComponent_RegisterInputParams_Domain_of_extrusion_along_the_normal_of_the_input_Curve_s_plane_ {
            get {
                return ResourceManager.GetString("CurtainWallSegmentComponent_RegisterInputParams_Domain_of_extrusion_along_the_normal_o" +
                        "f_the_input_Curve_s_plane_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to F.
        /// </summary>
        internal static string CurtainWallSegmentComponent_RegisterInputParams_F {
            get {
                return ResourceManager.GetString("CurtainWallSegmentComponent_RegisterInputParams_F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flip CW.
        /// </summary>
        internal static string CurtainWallSegmentComponent_RegisterInputParams_Flip_CW {
            get {
                return ResourceManager.GetString("CurtainWallSegmentComponent_RegisterInputParams_Flip_CW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to L.
        /// </summary>
        internal static string CurtainWallSegmentComponent_RegisterInputParams_L {
            get {
                return ResourceManager.GetString("CurtainWallSegmentComponent_RegisterInputParams_L", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line.
        /// </summary>
        internal static string CurtainWallSegmentComponent_RegisterInputParams_Line {
            get {
                return ResourceManager.GetString("CurtainWallSegmentComponent_RegisterInputParams_Line", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plane Point.
        /// </summary>
        internal static string CurtainWallSegmentComponent_RegisterInputParams_Plane_Point {
            get {
                return ResourceManager.GetString("CurtainWallSegmentComponent_RegisterInputParams_Plane_Point", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Point defining, together with the Reference Line, the Reference Plane of ARCHICAD Curtain Wall.
        /// </summary>
        internal static string CurtainWallSegmentComponent_RegisterInputParams_Point_defining__together_with_the_Reference_Line__the_Reference_Plane_of_ARCHICAD_Curtain_Wall_ {
            get {
                return ResourceManager.GetString("CurtainWallSegmentComponent_RegisterInputParams_Point_defining__together_with_the_Refe" +
                        "rence_Line__the_Reference_Plane_of_ARCHICAD_Curtain_Wall_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PP.
        /// </summary>
        internal static string CurtainWallSegmentComponent_RegisterInputParams_PP {
            get {
                return ResourceManager.GetString("CurtainWallSegmentComponent_RegisterInputParams_PP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference line of ARCHICAD Curtain Wall.
        /// </summary>
        internal static string CurtainWallSegmentComponent_RegisterInputParams_Reference_line_of_ARCHICAD_Curtain_Wall_ {
            get {
                return ResourceManager.GetString("CurtainWallSegmentComponent_RegisterInputParams_Reference_line_of_ARCHICAD_Curtain_Wal" +
                        "l_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Input Line value. .
        /// </summary>
        internal static string CurtainWallSegmentComponent_SolveInstance_Invalid_Input_Line_value_ {
            get {
                return ResourceManager.GetString("CurtainWallSegmentComponent_SolveInstance_Invalid_Input_Line_value_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Plane Point is collinear with the Input Line. Using the default derived Rhino Plane. See the Planar Component. .
        /// </summary>
        internal static string CurtainWallSegmentComponent_SolveInstance_The_Plane_Point_is_collinear_with_the_Input_Line__Using_the_default_derived_Rhino_Plane__See_the_Planar_Component__ {
            get {
                return ResourceManager.GetString("CurtainWallSegmentComponent_SolveInstance_The_Plane_Point_is_collinear_with_the_Input" +
                        "_Line__Using_the_default_derived_Rhino_Plane__See_the_Planar_Component__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CWSet.
        /// </summary>
        internal static string CurtainWallSettingsComponent_CurtainWallSettingsComponent_CWSet {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_CurtainWallSettingsComponent_CWSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Define Settings of ARCHICAD Curtain Wall.
        /// </summary>
        internal static string CurtainWallSettingsComponent_CurtainWallSettingsComponent_Define_Settings_of_ARCHICAD_Curtain_Wall {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_CurtainWallSettingsComponent_Define_Settings_of_ARCHICAD_C" +
                        "urtain_Wall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boundary Settings.
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_Boundary_Settings {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_Boundary_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BS.
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_BS {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_BS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Building Material of ARCHICAD Curtain Wall Frame.
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_Building_Material_of_ARCHICAD_Curtain_Wall_Frame_ {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_Building_Material_of_ARCHICAD_Curtain_" +
                        "Wall_Frame_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Building Material of ARCHICAD Curtain Wall Panel.
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_Building_Material_of_ARCHICAD_Curtain_Wall_Panel_ {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_Building_Material_of_ARCHICAD_Curtain_" +
                        "Wall_Panel_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distinct Panel Settings.
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_Distinct_Panel_Settings {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_Distinct_Panel_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DPS.
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_DPS {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_DPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FM.
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_FM {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_FM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frame Material.
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_Frame_Material {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_Frame_Material", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ly.
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_Ly {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_Ly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Panel Settings.
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_Main_Panel_Settings {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_Main_Panel_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MPS.
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_MPS {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_MPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MS.
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_MS {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_MS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mullion Settings.
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_Mullion_Settings {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_Mullion_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nominal Thickness of ARCHICAD Curtain Wall System. Zones and joined Walls will use this value / .
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_Nominal_Thickness_of_ARCHICAD_Curtain_Wall_System__Zones_and_joined_Walls_will_use_this_value___ {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_Nominal_Thickness_of_ARCHICAD_Curtain" +
                        "_Wall_System__Zones_and_joined_Walls_will_use_this_value___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to O.
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_O {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_O", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offset.
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_Offset {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_Offset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offset of the Panel&apos;s centerline from the Curtain Wall&apos;s reference line..
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_Offset_of_the_Panel_s_centerline_from_the_Curtain_Wall_s_reference_line_ {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_Offset_of_the_Panel_s_centerline_from" +
                        "_the_Curtain_Wall_s_reference_line_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Panel Material.
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_Panel_Material {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_Panel_Material", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PM.
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_PM {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_PM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings of ARCHICAD Curtain Wall Boundary Frame.
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_Boundary_Frame_ {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_Boun" +
                        "dary_Frame_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings of ARCHICAD Curtain Wall Distinct Panel.
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_Distinct_Panel {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_Dist" +
                        "inct_Panel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings of ARCHICAD Curtain Wall Main Panel.
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_Main_Panel {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_Main" +
                        "_Panel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings of ARCHICAD Curtain Wall Mullion Frame.
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_Mullion_Frame {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_Mull" +
                        "ion_Frame", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings of ARCHICAD Curtain Wall Transom Frame.
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_Transom_Frame {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_Tran" +
                        "som_Frame", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Th.
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_Th {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_Th", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The resulting ARCHICAD Curtain Wall will be generated onto this Layer..
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_The_resulting_ARCHICAD_Curtain_Wall_will_be_generated_onto_this_Layer_ {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_The_resulting_ARCHICAD_Curtain_Wall_w" +
                        "ill_be_generated_onto_this_Layer_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thickness.
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_Thickness {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_Thickness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transom Settings.
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_Transom_Settings {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_Transom_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TS.
        /// </summary>
        internal static string CurtainWallSettingsComponent_RegisterInputParams_TS {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_RegisterInputParams_TS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Thickness value. It must be positive..
        /// </summary>
        internal static string CurtainWallSettingsComponent_SolveInstance_Invalid_Thickness_value__It_must_be_positive_ {
            get {
                return ResourceManager.GetString("CurtainWallSettingsComponent_SolveInstance_Invalid_Thickness_value__It_must_be_positive_", resourceCulture);
            }
        }
        
        internal static string Missing_Attribute_Param_Warning_Profile {
            get {
                return ResourceManager.GetString("Missing_Attribute_Param_Warning_Profile", resourceCulture);
            }
        }
        
        internal static string Missing_Attribute_Settings_Warning_Profile {
            get {
                return ResourceManager.GetString("Missing_Attribute_Settings_Warning_Profile", resourceCulture);
            }
        }
        
        internal static string Missing_Attribute_Param_Warning_Building_Material {
            get {
                return ResourceManager.GetString("Missing_Attribute_Param_Warning_Building_Material", resourceCulture);
            }
        }
        
        internal static string Missing_Attribute_Settings_Warning_Building_Material {
            get {
                return ResourceManager.GetString("Missing_Attribute_Settings_Warning_Building_Material", resourceCulture);
            }
        }
        
        internal static string Missing_Attribute_Settings_Warning_Veneer_Material {
            get {
                return ResourceManager.GetString("Missing_Attribute_Settings_Warning_Veneer_Material", resourceCulture);
            }
        }
        
        internal static string Missing_Attribute_Settings_Warning_Frame_Material {
            get {
                return ResourceManager.GetString("Missing_Attribute_Settings_Warning_Frame_Material", resourceCulture);
            }
        }
        
        internal static string Missing_Attribute_Settings_Warning_Panel_Material {
            get {
                return ResourceManager.GetString("Missing_Attribute_Settings_Warning_Panel_Material", resourceCulture);
            }
        }
        
        internal static string Missing_Attribute_Param_Warning_Composite {
            get {
                return ResourceManager.GetString("Missing_Attribute_Param_Warning_Composite", resourceCulture);
            }
        }
        
        internal static string Missing_Attribute_Settings_Warning_Composite {
            get {
                return ResourceManager.GetString("Missing_Attribute_Settings_Warning_Composite", resourceCulture);
            }
        }
        
        internal static string Missing_Attribute_Param_Warning_Fill_Pattern {
            get {
                return ResourceManager.GetString("Missing_Attribute_Param_Warning_Fill_Pattern", resourceCulture);
            }
        }
        
        internal static string Missing_Attribute_Settings_Warning_Pattern {
            get {
                return ResourceManager.GetString("Missing_Attribute_Settings_Warning_Pattern", resourceCulture);
            }
        }
        
        internal static string Missing_Attribute_Param_Warning_Layer {
            get {
                return ResourceManager.GetString("Missing_Attribute_Param_Warning_Layer", resourceCulture);
            }
        }
        
        internal static string Missing_Attribute_Settings_Warning_Layer {
            get {
                return ResourceManager.GetString("Missing_Attribute_Settings_Warning_Layer", resourceCulture);
            }
        }
        
        internal static string Missing_Attribute_Param_Warning_Line_Type {
            get {
                return ResourceManager.GetString("Missing_Attribute_Param_Warning_Line_Type", resourceCulture);
            }
        }
        
        internal static string Missing_Attribute_Settings_Warning_Line_Type {
            get {
                return ResourceManager.GetString("Missing_Attribute_Settings_Warning_Line_Type", resourceCulture);
            }
        }
        
        internal static string Missing_Attribute_Settings_Warning_Outline_Type {
            get {
                return ResourceManager.GetString("Missing_Attribute_Settings_Warning_Outline_Type", resourceCulture);
            }
        }
        
        internal static string Missing_Attribute_Param_Warning_Pen {
            get {
                return ResourceManager.GetString("Missing_Attribute_Param_Warning_Pen", resourceCulture);
            }
        }
        
        internal static string Missing_Attribute_Settings_Warning_Line_Pen {
            get {
                return ResourceManager.GetString("Missing_Attribute_Settings_Warning_Line_Pen", resourceCulture);
            }
        }
        
        internal static string Missing_Attribute_Param_Warning_Surface {
            get {
                return ResourceManager.GetString("Missing_Attribute_Param_Warning_Surface", resourceCulture);
            }
        }
        
        internal static string Missing_Attribute_Settings_Warning_Surface {
            get {
                return ResourceManager.GetString("Missing_Attribute_Settings_Warning_Surface", resourceCulture);
            }
        }
        
        internal static string Missing_Attribute_Settings_Warning_Surface_Inside {
            get {
                return ResourceManager.GetString("Missing_Attribute_Settings_Warning_Surface_Inside", resourceCulture);
            }
        }
        
        internal static string Missing_Attribute_Settings_Warning_Surface_Outside {
            get {
                return ResourceManager.GetString("Missing_Attribute_Settings_Warning_Surface_Outside", resourceCulture);
            }
        }
        
        internal static string Missing_Attribute_Settings_Warning_Surface_Edge {
            get {
                return ResourceManager.GetString("Missing_Attribute_Settings_Warning_Surface_Edge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the Curve 2D icon.
        /// </summary>
        internal static System.Drawing.Bitmap Curve2D {
            get {
                object obj = ResourceManager.GetObject("Curve2D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the Curve 2D Param icon.
        /// </summary>
        internal static System.Drawing.Bitmap Curve2DParam {
            get {
                object obj = ResourceManager.GetObject("Curve2DParam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the CWBoundary icon.
        /// </summary>
        internal static System.Drawing.Bitmap CWBoundary {
            get {
                object obj = ResourceManager.GetObject("CWBoundary", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the CWLineSegment icon.
        /// </summary>
        internal static System.Drawing.Bitmap CWLineSegment {
            get {
                object obj = ResourceManager.GetObject("CWLineSegment", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the CW icon.
        /// </summary>
        internal static System.Drawing.Bitmap CWParam {
            get {
                object obj = ResourceManager.GetObject("CWParam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the CWPolyline icon.
        /// </summary>
        internal static System.Drawing.Bitmap CWPolyLine {
            get {
                object obj = ResourceManager.GetObject("CWPolyLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the Door icon.
        /// </summary>
        internal static System.Drawing.Bitmap Door {
            get {
                object obj = ResourceManager.GetObject("Door", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the Door Large icon.
        /// </summary>
        internal static System.Drawing.Bitmap DoorLarge {
            get {
                object obj = ResourceManager.GetObject("DoorLarge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the Door Param icon.
        /// </summary>
        internal static System.Drawing.Bitmap DoorParam {
            get {
                object obj = ResourceManager.GetObject("DoorParam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the ExShell icon.
        /// </summary>
        internal static System.Drawing.Bitmap ExShell {
            get {
                object obj = ResourceManager.GetObject("ExShell", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the Favorites_ContextMenu_Beam icon.
        /// </summary>
        internal static System.Drawing.Bitmap Favorites_ContextMenu_Beam {
            get {
                object obj = ResourceManager.GetObject("Favorites_ContextMenu_Beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the Favorites_ContextMenu_Column icon.
        /// </summary>
        internal static System.Drawing.Bitmap Favorites_ContextMenu_Column {
            get {
                object obj = ResourceManager.GetObject("Favorites_ContextMenu_Column", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the Favorites_ContextMenu_CurtainWall icon.
        /// </summary>
        internal static System.Drawing.Bitmap Favorites_ContextMenu_CurtainWall {
            get {
                object obj = ResourceManager.GetObject("Favorites_ContextMenu_CurtainWall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the Favorites_ContextMenu_CWFrame icon.
        /// </summary>
        internal static System.Drawing.Bitmap Favorites_ContextMenu_CWFrame {
            get {
                object obj = ResourceManager.GetObject("Favorites_ContextMenu_CWFrame", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the Favorites_ContextMenu_CWPanel icon.
        /// </summary>
        internal static System.Drawing.Bitmap Favorites_ContextMenu_CWPanel {
            get {
                object obj = ResourceManager.GetObject("Favorites_ContextMenu_CWPanel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the Favorites_ContextMenu_CWScheme icon.
        /// </summary>
        internal static System.Drawing.Bitmap Favorites_ContextMenu_CWScheme {
            get {
                object obj = ResourceManager.GetObject("Favorites_ContextMenu_CWScheme", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the Favorites_ContextMenu_Door icon.
        /// </summary>
        internal static System.Drawing.Bitmap Favorites_ContextMenu_Door {
            get {
                object obj = ResourceManager.GetObject("Favorites_ContextMenu_Door", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the Favorites_ContextMenu_Fill icon.
        /// </summary>
        internal static System.Drawing.Bitmap Favorites_ContextMenu_Fill {
            get {
                object obj = ResourceManager.GetObject("Favorites_ContextMenu_Fill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the Favorites_ContextMenu_Mesh icon.
        /// </summary>
        internal static System.Drawing.Bitmap Favorites_ContextMenu_Mesh {
            get {
                object obj = ResourceManager.GetObject("Favorites_ContextMenu_Mesh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the Favorites_ContextMenu_Morph icon.
        /// </summary>
        internal static System.Drawing.Bitmap Favorites_ContextMenu_Morph {
            get {
                object obj = ResourceManager.GetObject("Favorites_ContextMenu_Morph", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the Favorites_ContextMenu_Object icon.
        /// </summary>
        internal static System.Drawing.Bitmap Favorites_ContextMenu_Object {
            get {
                object obj = ResourceManager.GetObject("Favorites_ContextMenu_Object", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the Favorites_ContextMenu_Polyline icon.
        /// </summary>
        internal static System.Drawing.Bitmap Favorites_ContextMenu_Polyline {
            get {
                object obj = ResourceManager.GetObject("Favorites_ContextMenu_Polyline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the Favorites_ContextMenu_Roof icon.
        /// </summary>
        internal static System.Drawing.Bitmap Favorites_ContextMenu_Roof {
            get {
                object obj = ResourceManager.GetObject("Favorites_ContextMenu_Roof", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the Favorites_ContextMenu_Shell icon.
        /// </summary>
        internal static System.Drawing.Bitmap Favorites_ContextMenu_Shell {
            get {
                object obj = ResourceManager.GetObject("Favorites_ContextMenu_Shell", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the Favorites_ContextMenu_Slab icon.
        /// </summary>
        internal static System.Drawing.Bitmap Favorites_ContextMenu_Slab {
            get {
                object obj = ResourceManager.GetObject("Favorites_ContextMenu_Slab", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the Favorites_ContextMenu_Spline icon.
        /// </summary>
        internal static System.Drawing.Bitmap Favorites_ContextMenu_Spline {
            get {
                object obj = ResourceManager.GetObject("Favorites_ContextMenu_Spline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Returns the ARCHICAD Connection. resource to represent the Favorites_ContextMenu_Wall icon.
        /// </summary>
        internal static System.Drawing.Bitmap Favorites_ContextMenu_Wall {
            get {
                object obj = ResourceManager.GetObject("Favorites_ContextMenu_Wall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
