namespace ArchiCAD.Resources {
    internal partial class Resources {
        
        internal static string ACFavoriteSelector_InitializeComponent_RailingBalusterSet_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_RailingBalusterSet_Favorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_InitializeComponent_RailingHandrailConnection_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_RailingHandrailConnection_Favorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_InitializeComponent_RailingHandrailEnd_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_RailingHandrailEnd_Favorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_InitializeComponent_RailingHandrail_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_RailingHandrail_Favorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_InitializeComponent_RailingInnerPost_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_RailingInnerPost_Favorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_InitializeComponent_RailingNode_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_RailingNode_Favorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_InitializeComponent_RailingPanel_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_RailingPanel_Favorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_InitializeComponent_RailingPost_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_RailingPost_Favorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_InitializeComponent_RailingRailConnection_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_RailingRailConnection_Favorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_InitializeComponent_RailingRailEnd_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_RailingRailEnd_Favorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_InitializeComponent_RailingRail_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_RailingRail_Favorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_InitializeComponent_RailingSegment_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_RailingSegment_Favorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_InitializeComponent_RailingToprailConnection_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_RailingToprailConnection_Favorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_InitializeComponent_RailingToprailEnd_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_RailingToprailEnd_Favorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_InitializeComponent_RailingToprail_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_RailingToprail_Favorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_InitializeComponent_Railing_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_Railing_Favorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_InitializeComponent_StairRiser_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_StairRiser_Favorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_InitializeComponent_StairTread_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_StairTread_Favorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_InitializeComponent_Stair_Favorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_Stair_Favorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_InitializeComponent_Stair_FlightStringersStructureFavorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_Stair_FlightStringersStructureFavorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_InitializeComponent_Stair_FlightStructureFavorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_Stair_FlightStructureFavorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_InitializeComponent_Stair_LandingStringersStructureFavorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_Stair_LandingStringersStructureFavorites", resourceCulture);
            }
        }
        
        internal static string ACFavoriteSelector_InitializeComponent_Stair_LandingStructureFavorites {
            get {
                return ResourceManager.GetString("ACFavoriteSelector_InitializeComponent_Stair_LandingStructureFavorites", resourceCulture);
            }
        }
        
        internal static string ACFillPatternSelector_CreatePreview_Scale__independent {
            get {
                return ResourceManager.GetString("ACFillPatternSelector_CreatePreview_Scale__independent", resourceCulture);
            }
        }
        
        internal static string ACFillPatternSelector_CreatePreview_Scale_with_plan {
            get {
                return ResourceManager.GetString("ACFillPatternSelector_CreatePreview_Scale_with_plan", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Gdl_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Gdl_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Gdl_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Gdl_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Gdl_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Gdl_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Generic_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Generic_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Generic_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Generic_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Generic_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Generic_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Generic_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Generic_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Generic_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Generic_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Generic_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Generic_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Generic_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Generic_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Generic_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Generic_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Generic_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Generic_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Generic_IParam4_Description {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Generic_IParam4_Description", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Generic_IParam4_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Generic_IParam4_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Generic_IParam4_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Generic_IParam4_NickName", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Generic_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Generic_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_CurtainWall_Panel_Settings_Comp_Generic_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_CurtainWall_Panel_Settings_Comp_Generic_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Railing_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Railing_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Railing_Segment_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Railing_Segment_Settings_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Railing_Segment_Settings_Comp_IParams1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Railing_Segment_Settings_Comp_IParams1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Railing_Segment_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Railing_Segment_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Railing_Segment_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Railing_Segment_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Railing_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Railing_Settings_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Railing_Settings_Comp_IParams1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Railing_Settings_Comp_IParams1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Railing_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Railing_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Railing_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Railing_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Setting_Comp_CW_Frame_ButtGlazed {
            get {
                return ResourceManager.GetString("AC_Decons_Setting_Comp_CW_Frame_ButtGlazed", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Setting_Comp_CW_Frame_GDL {
            get {
                return ResourceManager.GetString("AC_Decons_Setting_Comp_CW_Frame_GDL", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Setting_Comp_CW_Frame_Generic {
            get {
                return ResourceManager.GetString("AC_Decons_Setting_Comp_CW_Frame_Generic", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Setting_Comp_CW_Frame_Invisible {
            get {
                return ResourceManager.GetString("AC_Decons_Setting_Comp_CW_Frame_Invisible", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Setting_Comp_CW_Panel_GDL {
            get {
                return ResourceManager.GetString("AC_Decons_Setting_Comp_CW_Panel_GDL", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Stair_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Stair_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Stair_Setting_Comp_Structure_Beam {
            get {
                return ResourceManager.GetString("AC_Decons_Stair_Setting_Comp_Structure_Beam", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Stair_Setting_Comp_Structure_Cantilevered {
            get {
                return ResourceManager.GetString("AC_Decons_Stair_Setting_Comp_Structure_Cantilevered", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Stair_Setting_Comp_Structure_Monolithic {
            get {
                return ResourceManager.GetString("AC_Decons_Stair_Setting_Comp_Structure_Monolithic", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Stair_Setting_Comp_Structure_No_Structure {
            get {
                return ResourceManager.GetString("AC_Decons_Stair_Setting_Comp_Structure_No_Structure", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Stair_Setting_Comp_Structure_Stringers {
            get {
                return ResourceManager.GetString("AC_Decons_Stair_Setting_Comp_Structure_Stringers", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Stair_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Stair_Settings_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Stair_Settings_Comp_IParams1_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Stair_Settings_Comp_IParams1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Stair_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Stair_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Stair_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Decons_Stair_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Stair_Settings_Comp_Structure_Flight_Param_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Stair_Settings_Comp_Structure_Flight_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Stair_Settings_Comp_Structure_Flight_Param_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Stair_Settings_Comp_Structure_Flight_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Stair_Settings_Comp_Structure_Flight_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Decons_Stair_Settings_Comp_Structure_Flight_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Stair_Settings_Comp_Structure_Landing_Param_Description {
            get {
                return ResourceManager.GetString("AC_Decons_Stair_Settings_Comp_Structure_Landing_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Stair_Settings_Comp_Structure_Landing_Param_Name {
            get {
                return ResourceManager.GetString("AC_Decons_Stair_Settings_Comp_Structure_Landing_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Decons_Stair_Settings_Comp_Structure_Landing_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Decons_Stair_Settings_Comp_Structure_Landing_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Deconstruct_Railing_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Deconstruct_Railing_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Deconstruct_Railing_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Deconstruct_Railing_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Deconstruct_Railing_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Deconstruct_Railing_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Deconstruct_Stair_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Deconstruct_Stair_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Deconstruct_Stair_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Deconstruct_Stair_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Deconstruct_Stair_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Deconstruct_Stair_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Dialog_Favorites_Railing {
            get {
                return ResourceManager.GetString("AC_Dialog_Favorites_Railing", resourceCulture);
            }
        }
        
        internal static string AC_Dialog_Favorites_RailingBalusterSet {
            get {
                return ResourceManager.GetString("AC_Dialog_Favorites_RailingBalusterSet", resourceCulture);
            }
        }
        
        internal static string AC_Dialog_Favorites_RailingHandrail {
            get {
                return ResourceManager.GetString("AC_Dialog_Favorites_RailingHandrail", resourceCulture);
            }
        }
        
        internal static string AC_Dialog_Favorites_RailingHandrailConnection {
            get {
                return ResourceManager.GetString("AC_Dialog_Favorites_RailingHandrailConnection", resourceCulture);
            }
        }
        
        internal static string AC_Dialog_Favorites_RailingHandrailEnd {
            get {
                return ResourceManager.GetString("AC_Dialog_Favorites_RailingHandrailEnd", resourceCulture);
            }
        }
        
        internal static string AC_Dialog_Favorites_RailingInnerPost {
            get {
                return ResourceManager.GetString("AC_Dialog_Favorites_RailingInnerPost", resourceCulture);
            }
        }
        
        internal static string AC_Dialog_Favorites_RailingNode {
            get {
                return ResourceManager.GetString("AC_Dialog_Favorites_RailingNode", resourceCulture);
            }
        }
        
        internal static string AC_Dialog_Favorites_RailingPanel {
            get {
                return ResourceManager.GetString("AC_Dialog_Favorites_RailingPanel", resourceCulture);
            }
        }
        
        internal static string AC_Dialog_Favorites_RailingPost {
            get {
                return ResourceManager.GetString("AC_Dialog_Favorites_RailingPost", resourceCulture);
            }
        }
        
        internal static string AC_Dialog_Favorites_RailingRail {
            get {
                return ResourceManager.GetString("AC_Dialog_Favorites_RailingRail", resourceCulture);
            }
        }
        
        internal static string AC_Dialog_Favorites_RailingRailConnection {
            get {
                return ResourceManager.GetString("AC_Dialog_Favorites_RailingRailConnection", resourceCulture);
            }
        }
        
        internal static string AC_Dialog_Favorites_RailingRailEnd {
            get {
                return ResourceManager.GetString("AC_Dialog_Favorites_RailingRailEnd", resourceCulture);
            }
        }
        
        internal static string AC_Dialog_Favorites_RailingSegment {
            get {
                return ResourceManager.GetString("AC_Dialog_Favorites_RailingSegment", resourceCulture);
            }
        }
        
        internal static string AC_Dialog_Favorites_RailingToprail {
            get {
                return ResourceManager.GetString("AC_Dialog_Favorites_RailingToprail", resourceCulture);
            }
        }
        
        internal static string AC_Dialog_Favorites_RailingToprailConnection {
            get {
                return ResourceManager.GetString("AC_Dialog_Favorites_RailingToprailConnection", resourceCulture);
            }
        }
        
        internal static string AC_Dialog_Favorites_RailingToprailEnd {
            get {
                return ResourceManager.GetString("AC_Dialog_Favorites_RailingToprailEnd", resourceCulture);
            }
        }
        
        internal static string AC_Dialog_Favorites_Stair {
            get {
                return ResourceManager.GetString("AC_Dialog_Favorites_Stair", resourceCulture);
            }
        }
        
        internal static string AC_Dialog_Favorites_StairRiser {
            get {
                return ResourceManager.GetString("AC_Dialog_Favorites_StairRiser", resourceCulture);
            }
        }
        
        internal static string AC_Dialog_Favorites_StairStructure_Flight {
            get {
                return ResourceManager.GetString("AC_Dialog_Favorites_StairStructure_Flight", resourceCulture);
            }
        }
        
        internal static string AC_Dialog_Favorites_StairStructure_Landing {
            get {
                return ResourceManager.GetString("AC_Dialog_Favorites_StairStructure_Landing", resourceCulture);
            }
        }
        
        internal static string AC_Dialog_Favorites_StairStructure_Stringers_Flight {
            get {
                return ResourceManager.GetString("AC_Dialog_Favorites_StairStructure_Stringers_Flight", resourceCulture);
            }
        }
        
        internal static string AC_Dialog_Favorites_StairStructure_Stringers_Landing {
            get {
                return ResourceManager.GetString("AC_Dialog_Favorites_StairStructure_Stringers_Landing", resourceCulture);
            }
        }
        
        internal static string AC_Dialog_Favorites_StairTread {
            get {
                return ResourceManager.GetString("AC_Dialog_Favorites_StairTread", resourceCulture);
            }
        }
        
        internal static string AC_Door_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Door_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Door_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Door_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Door_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Door_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Elem_Settings_Comp_StoryItem_Railing_Description {
            get {
                return ResourceManager.GetString("AC_Elem_Settings_Comp_StoryItem_Railing_Description", resourceCulture);
            }
        }
        
        internal static string AC_Elem_Settings_Comp_StoryItem_Stair_Description {
            get {
                return ResourceManager.GetString("AC_Elem_Settings_Comp_StoryItem_Stair_Description", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Hidden_Error {
            get {
                return ResourceManager.GetString("AC_Layer_Hidden_Error", resourceCulture);
            }
        }
        
        internal static string AC_Layer_Locked_Error {
            get {
                return ResourceManager.GetString("AC_Layer_Locked_Error", resourceCulture);
            }
        }
        
        internal static string AC_Morph_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Morph_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Morph_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Morph_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Morph_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Morph_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Base_Error_Curve2 {
            get {
                return ResourceManager.GetString("AC_Railing_Base_Error_Curve2", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Base_Error_Curve3 {
            get {
                return ResourceManager.GetString("AC_Railing_Base_Error_Curve3", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Comp_Html_Remark {
            get {
                return ResourceManager.GetString("AC_Railing_Comp_Html_Remark", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Railing_Comp_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Comp_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Comp_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Railing_Comp_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Railing_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Railing_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Base_PostNumber_Error1 {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Base_PostNumber_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Base_PostOffset_Error1 {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Base_PostOffset_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Automatic_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Automatic_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Automatic_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Automatic_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Automatic_NickName {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Automatic_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Connecting_Offset_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Connecting_Offset_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Connecting_Offset_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Connecting_Offset_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Connecting_Offsett_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Connecting_Offsett_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_ContextMenu_Automatic {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_ContextMenu_Automatic", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_ContextMenu_Manual {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_ContextMenu_Manual", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_ContextMenu_Tangential_Connection {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_ContextMenu_Tangential_Connection", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Ending_Offset_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Ending_Offset_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Ending_Offset_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Ending_Offset_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Ending_Offset_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Ending_Offset_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_HandrailConnection1_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_HandrailConnection1_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_HandrailConnection1_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_HandrailConnection1_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_HandrailConnection1_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_HandrailConnection1_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_HandrailConnection2_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_HandrailConnection2_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_HandrailConnection2_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_HandrailConnection2_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_HandrailConnection2_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_HandrailConnection2_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_HandrailEnd1_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_HandrailEnd1_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_HandrailEnd1_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_HandrailEnd1_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_HandrailEnd1_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_HandrailEnd1_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_HandrailEnd2_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_HandrailEnd2_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_HandrailEnd2_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_HandrailEnd2_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_HandrailEnd2_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_HandrailEnd2_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Manual_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Manual_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Manual_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Manual_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Manual_NickName {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Manual_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Pattern_Continuity_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Pattern_Continuity_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Pattern_Continuity_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Pattern_Continuity_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Pattern_Continuity_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Pattern_Continuity_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Post_Number_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Post_Number_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Post_Number_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Post_Number_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Post_Number_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Post_Number_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Post_Offset_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Post_Offset_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Post_Offset_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Post_Offset_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Post_Offset_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Post_Offset_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Post_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Post_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Post_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Post_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Post_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Post_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_RailConnection_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_RailConnection_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_RailConnection_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_RailConnection_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_RailConnection_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_RailConnection_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_RailEnd_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_RailEnd_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_RailEnd_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_RailEnd_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_RailEnd_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_RailEnd_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Structure {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Structure", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Tilted_Post_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Tilted_Post_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Tilted_Post_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Tilted_Post_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_Tilted_Post_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_Tilted_Post_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_ToprailConnection_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_ToprailConnection_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_ToprailConnection_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_ToprailConnection_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_ToprailConnection_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_ToprailConnection_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_ToprailEnd_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_ToprailEnd_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_ToprailEnd_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_ToprailEnd_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Node_Settings_Comp_ToprailEnd_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Node_Settings_Comp_ToprailEnd_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Pattern_Settings_Base_MaxLength_Error1 {
            get {
                return ResourceManager.GetString("AC_Railing_Pattern_Settings_Base_MaxLength_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Pattern_Settings_Base_PatternDivision_Error1 {
            get {
                return ResourceManager.GetString("AC_Railing_Pattern_Settings_Base_PatternDivision_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Pattern_Settings_Base_PatternOrigin_Error1 {
            get {
                return ResourceManager.GetString("AC_Railing_Pattern_Settings_Base_PatternOrigin_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Railing_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_Railing_PersistentParam_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_Railing_PersistentParam_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_Railing_PersistentParam_Html_Remark1", resourceCulture);
            }
        }
        
        internal static string AC_Railing_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_Railing_PersistentParam_Html_Remark2", resourceCulture);
            }
        }
        
        internal static string AC_Railing_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_Railing_PersistentParam_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_Railing_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_Railing_PersistentParam_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_PersistentParam_NickName {
            get {
                return ResourceManager.GetString("AC_Railing_PersistentParam_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Railing_PersistentParam_Set_Multiple {
            get {
                return ResourceManager.GetString("AC_Railing_PersistentParam_Set_Multiple", resourceCulture);
            }
        }
        
        internal static string AC_Railing_PersistentParam_Set_One {
            get {
                return ResourceManager.GetString("AC_Railing_PersistentParam_Set_One", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Base_ReflineLocation_Error1 {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Base_ReflineLocation_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_BalusterSet_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_BalusterSet_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_BalusterSet_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_BalusterSet_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_BalusterSet_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_BalusterSet_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_ContextMenu_Divide_Segment {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_ContextMenu_Divide_Segment", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_ContextMenu_Equally_Distributed {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_ContextMenu_Equally_Distributed", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_ContextMenu_Fixed_Length {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_ContextMenu_Fixed_Length", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_ContextMenu_Structure {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_ContextMenu_Structure", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Divide_Segment_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Divide_Segment_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Divide_Segment_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Divide_Segment_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Divide_Segment_NickName {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Divide_Segment_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Equally_Distributed_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Equally_Distributed_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Equally_Distributed_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Equally_Distributed_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Equally_Distributed_NickName {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Equally_Distributed_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Fixed_Length_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Fixed_Length_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Fixed_Length_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Fixed_Length_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Fixed_Length_NickName {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Fixed_Length_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Handrail_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Handrail_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Handrail_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Handrail_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Handrail_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Handrail_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Height_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Height_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Height_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Height_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Height_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Height_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_ID_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_ID_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_InnerPost_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_InnerPost_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_InnerPost_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_InnerPost_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_InnerPost_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_InnerPost_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Max_Length_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Max_Length_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Max_Length_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Max_Length_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Max_Length_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Max_Length_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Panel_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Panel_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Panel_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Panel_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Panel_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Panel_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Pattern_Distribution_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Pattern_Distribution_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Pattern_Distribution_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Pattern_Distribution_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Pattern_Distribution_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Pattern_Distribution_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Pattern_Division_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Pattern_Division_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Pattern_Division_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Pattern_Division_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Pattern_Division_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Pattern_Division_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Pattern_Origin_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Pattern_Origin_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Pattern_Origin_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Pattern_Origin_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Pattern_Origin_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Pattern_Origin_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Rail_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Rail_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Rail_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Rail_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Rail_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Rail_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Refline_Location_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Refline_Location_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Refline_Location_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Refline_Location_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Refline_Location_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Refline_Location_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Refline_Offset_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Refline_Offset_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Refline_Offset_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Refline_Offset_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Refline_Offset_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Refline_Offset_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Skewing_Angle_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Skewing_Angle_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Skewing_Angle_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Skewing_Angle_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Skewing_Angle_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Skewing_Angle_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Skewing_Option_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Skewing_Option_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Skewing_Option_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Skewing_Option_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Skewing_Option_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Skewing_Option_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Slanting_Angle_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Slanting_Angle_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Slanting_Angle_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Slanting_Angle_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Slanting_Angle_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Slanting_Angle_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Structure {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Structure", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Toprail_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Toprail_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Toprail_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Toprail_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Toprail_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Toprail_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Vertical_Offset_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Vertical_Offset_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Vertical_Offset_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Vertical_Offset_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Segment_Settings_Comp_Vertical_Offset_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Segment_Settings_Comp_Vertical_Offset_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Settings_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Settings_Comp_ID_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Settings_Comp_ID_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Settings_Comp_Layer_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Settings_Comp_Layer_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Settings_Comp_Layer_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Settings_Comp_Layer_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Settings_Comp_Layer_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Settings_Comp_Layer_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Railing_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Settings_Comp_Node_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Settings_Comp_Node_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Settings_Comp_Node_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Settings_Comp_Node_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Settings_Comp_Node_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Settings_Comp_Node_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Settings_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Settings_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Settings_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Settings_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Settings_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Railing_Settings_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Settings_Comp_Position_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Settings_Comp_Position_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Settings_Comp_RenovationStatus_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Settings_Comp_RenovationStatus_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Settings_Comp_Segment_Param_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Settings_Comp_Segment_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Settings_Comp_Segment_Param_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Settings_Comp_Segment_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Settings_Comp_Segment_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Railing_Settings_Comp_Segment_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Settings_Comp_StructuralFunction_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Settings_Comp_StructuralFunction_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Type_Description {
            get {
                return ResourceManager.GetString("AC_Railing_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Railing_Type_Name {
            get {
                return ResourceManager.GetString("AC_Railing_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_BalusterSet_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_BalusterSet_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_BalusterSet_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_BalusterSet_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_BalusterSet_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_BalusterSet_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_BalusterSet_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_BalusterSet_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_BalusterSet_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_BalusterSet_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Baluster_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Baluster_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Baluster_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Baluster_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Baluster_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Baluster_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Baluster_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Baluster_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Baluster_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Baluster_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_HandrailConnection_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_HandrailConnection_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_HandrailConnection_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_HandrailConnection_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_HandrailConnection_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_HandrailConnection_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_HandrailConnection_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_HandrailConnection_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_HandrailConnection_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_HandrailConnection_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_HandrailEnd_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_HandrailEnd_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_HandrailEnd_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_HandrailEnd_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_HandrailEnd_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_HandrailEnd_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_HandrailEnd_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_HandrailEnd_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_HandrailEnd_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_HandrailEnd_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Handrail_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Handrail_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Handrail_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Handrail_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Handrail_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Handrail_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Handrail_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Handrail_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Handrail_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Handrail_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_InnerPost_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_InnerPost_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_InnerPost_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_InnerPost_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_InnerPost_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_InnerPost_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_InnerPost_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_InnerPost_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_InnerPost_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_InnerPost_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Node_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Node_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Node_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Node_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Node_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Node_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Node_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Node_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Node_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Node_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Panel_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Panel_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Panel_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Panel_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Panel_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Panel_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Panel_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Panel_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Panel_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Panel_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Pattern_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Pattern_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Pattern_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Pattern_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Pattern_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Pattern_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Pattern_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Pattern_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Pattern_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Pattern_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Post_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Post_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Post_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Post_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Post_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Post_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Post_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Post_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Post_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Post_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_RailConnection_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_RailConnection_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_RailConnection_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_RailConnection_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_RailConnection_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_RailConnection_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_RailConnection_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_RailConnection_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_RailConnection_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_RailConnection_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_RailEnd_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_RailEnd_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_RailEnd_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_RailEnd_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_RailEnd_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_RailEnd_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_RailEnd_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_RailEnd_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_RailEnd_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_RailEnd_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Rail_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Rail_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Rail_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Rail_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Rail_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Rail_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Rail_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Rail_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Rail_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Rail_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Segment_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Segment_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Segment_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Segment_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Segment_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Segment_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Segment_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Segment_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Segment_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Segment_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_ToprailConnection_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_ToprailConnection_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_ToprailConnection_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_ToprailConnection_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_ToprailConnection_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_ToprailConnection_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_ToprailConnection_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_ToprailConnection_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_ToprailConnection_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_ToprailConnection_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_ToprailEnd_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_ToprailEnd_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_ToprailEnd_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_ToprailEnd_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_ToprailEnd_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_ToprailEnd_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_ToprailEnd_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_ToprailEnd_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_ToprailEnd_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_ToprailEnd_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Toprail_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Toprail_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Toprail_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Toprail_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Toprail_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Toprail_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Toprail_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Toprail_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Toprail_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Toprail_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Railing_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Railing_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Riser_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Riser_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Riser_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Riser_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Riser_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Riser_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Riser_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Riser_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Riser_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Riser_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Structure_Stringers_Flight_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Structure_Stringers_Flight_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Structure_Stringers_Flight_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Structure_Stringers_Flight_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Structure_Stringers_Flight_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Structure_Stringers_Flight_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Structure_Stringers_Landing_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Structure_Stringers_Landing_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Structure_Stringers_Landing_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Structure_Stringers_Landing_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Structure_Stringers_Landing_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Structure_Stringers_Landing_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Structure_UnderSide_Flight_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Structure_UnderSide_Flight_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Structure_UnderSide_Flight_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Structure_UnderSide_Flight_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Structure_UnderSide_Flight_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Structure_UnderSide_Flight_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Structure_UnderSide_Landing_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Structure_UnderSide_Landing_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Structure_UnderSide_Landing_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Structure_UnderSide_Landing_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Structure_UnderSide_Landing_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Structure_UnderSide_Landing_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Tread_Param_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Tread_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Tread_Param_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Tread_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Tread_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Tread_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Tread_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Tread_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Tread_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Tread_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Type_Description {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Settings_Stair_Type_Name {
            get {
                return ResourceManager.GetString("AC_Settings_Stair_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Base_Error_Curve1 {
            get {
                return ResourceManager.GetString("AC_Stair_Base_Error_Curve1", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Base_Error_Curve2 {
            get {
                return ResourceManager.GetString("AC_Stair_Base_Error_Curve2", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Base_Error_Curve3 {
            get {
                return ResourceManager.GetString("AC_Stair_Base_Error_Curve3", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Base_Error_Segments {
            get {
                return ResourceManager.GetString("AC_Stair_Base_Error_Segments", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Comp_Html_Remark {
            get {
                return ResourceManager.GetString("AC_Stair_Comp_Html_Remark", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Comp_IParam1_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Comp_IParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Comp_IParam1_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Comp_IParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Comp_IParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Stair_Comp_IParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Comp_IParam2_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Comp_IParam2_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Comp_IParam2_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Comp_IParam2_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Comp_IParam2_NickName {
            get {
                return ResourceManager.GetString("AC_Stair_Comp_IParam2_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Comp_IParam3_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Comp_IParam3_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Comp_IParam3_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Comp_IParam3_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Comp_IParam3_NickName {
            get {
                return ResourceManager.GetString("AC_Stair_Comp_IParam3_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Stair_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Stair_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Stair_PersistentParam_Description {
            get {
                return ResourceManager.GetString("AC_Stair_PersistentParam_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_PersistentParam_Html_Description {
            get {
                return ResourceManager.GetString("AC_Stair_PersistentParam_Html_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_PersistentParam_Html_Remark1 {
            get {
                return ResourceManager.GetString("AC_Stair_PersistentParam_Html_Remark1", resourceCulture);
            }
        }
        
        internal static string AC_Stair_PersistentParam_Html_Remark2 {
            get {
                return ResourceManager.GetString("AC_Stair_PersistentParam_Html_Remark2", resourceCulture);
            }
        }
        
        internal static string AC_Stair_PersistentParam_Html_Title {
            get {
                return ResourceManager.GetString("AC_Stair_PersistentParam_Html_Title", resourceCulture);
            }
        }
        
        internal static string AC_Stair_PersistentParam_Name {
            get {
                return ResourceManager.GetString("AC_Stair_PersistentParam_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_PersistentParam_NickName {
            get {
                return ResourceManager.GetString("AC_Stair_PersistentParam_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Stair_PersistentParam_Set_Multiple {
            get {
                return ResourceManager.GetString("AC_Stair_PersistentParam_Set_Multiple", resourceCulture);
            }
        }
        
        internal static string AC_Stair_PersistentParam_Set_One {
            get {
                return ResourceManager.GetString("AC_Stair_PersistentParam_Set_One", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Base_BaselinePosition_Error1 {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Base_BaselinePosition_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Base_RiserSlanting_Error1 {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Base_RiserSlanting_Error1", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_BaselineOffset_Param_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_BaselineOffset_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_BaselineOffset_Param_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_BaselineOffset_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_BaselineOffset_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_BaselineOffset_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_BaselinePosition_Param_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_BaselinePosition_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_BaselinePosition_Param_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_BaselinePosition_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_BaselinePosition_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_BaselinePosition_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_End_Param_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_End_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_End_Param_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_End_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_End_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_End_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Flight_Riser_Param_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Flight_Riser_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Flight_Riser_Param_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Flight_Riser_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Flight_Riser_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Flight_Riser_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Flight_Tread_Param_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Flight_Tread_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Flight_Tread_Param_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Flight_Tread_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Flight_Tread_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Flight_Tread_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_GoingDepth_Param_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_GoingDepth_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_GoingDepth_Param_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_GoingDepth_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_GoingDepth_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_GoingDepth_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_ID_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_ID_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Landing_Riser_Param_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Landing_Riser_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Landing_Riser_Param_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Landing_Riser_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Landing_Riser_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Landing_Riser_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Landing_Tread_Param_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Landing_Tread_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Landing_Tread_Param_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Landing_Tread_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Landing_Tread_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Landing_Tread_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Layer_Param_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Layer_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Layer_Param_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Layer_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Layer_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Layer_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_OParam1_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_OParam1_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_OParam1_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_OParam1_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_OParam1_NickName {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_OParam1_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Position_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Position_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_RenovationStatus_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_RenovationStatus_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_RiserSlanting_Param_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_RiserSlanting_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_RiserSlanting_Param_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_RiserSlanting_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_RiserSlanting_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_RiserSlanting_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Start_Param_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Start_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Start_Param_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Start_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Start_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Start_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Stringers_Flight_Left_Param_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Stringers_Flight_Left_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Stringers_Flight_Left_Param_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Stringers_Flight_Left_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Stringers_Flight_Left_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Stringers_Flight_Left_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Stringers_Flight_Right_Param_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Stringers_Flight_Right_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Stringers_Flight_Right_Param_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Stringers_Flight_Right_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Stringers_Flight_Right_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Stringers_Flight_Right_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Stringers_Landing_Left_Param_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Stringers_Landing_Left_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Stringers_Landing_Left_Param_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Stringers_Landing_Left_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Stringers_Landing_Left_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Stringers_Landing_Left_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Stringers_Landing_Right_Param_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Stringers_Landing_Right_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Stringers_Landing_Right_Param_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Stringers_Landing_Right_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Stringers_Landing_Right_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Stringers_Landing_Right_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_StructuralFunction_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_StructuralFunction_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_UnderSide_Flight_Param_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_UnderSide_Flight_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_UnderSide_Flight_Param_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_UnderSide_Flight_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_UnderSide_Flight_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_UnderSide_Flight_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_UnderSide_Landing_Param_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_UnderSide_Landing_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_UnderSide_Landing_Param_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_UnderSide_Landing_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_UnderSide_Landing_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_UnderSide_Landing_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Width_Param_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Width_Param_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Width_Param_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Width_Param_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Settings_Comp_Width_Param_Nickname {
            get {
                return ResourceManager.GetString("AC_Stair_Settings_Comp_Width_Param_Nickname", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Structure_Settings_Type_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Structure_Settings_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Structure_Settings_Type_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Structure_Settings_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Structure_Stringers_Flight_Type_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Structure_Stringers_Flight_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Structure_Stringers_Flight_Type_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Structure_Stringers_Flight_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Structure_Stringers_Landing_Type_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Structure_Stringers_Landing_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Structure_Stringers_Landing_Type_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Structure_Stringers_Landing_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Structure_UnderSide_Flight_Type_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Structure_UnderSide_Flight_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Structure_UnderSide_Flight_Type_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Structure_UnderSide_Flight_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Structure_UnderSide_Landing_Type_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Structure_UnderSide_Landing_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Structure_UnderSide_Landing_Type_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Structure_UnderSide_Landing_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Type_Description {
            get {
                return ResourceManager.GetString("AC_Stair_Type_Description", resourceCulture);
            }
        }
        
        internal static string AC_Stair_Type_Name {
            get {
                return ResourceManager.GetString("AC_Stair_Type_Name", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_BasicSlanted_Description {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_BasicSlanted_Description", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_BasicSlanted_Name {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_BasicSlanted_Name", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_BasicSlanted_NickName {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_BasicSlanted_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_BasicTrapezoid_Description {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_BasicTrapezoid_Description", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_BasicTrapezoid_Name {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_BasicTrapezoid_Name", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_BasicTrapezoid_NickName {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_BasicTrapezoid_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_CompositeSlanted_Description {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_CompositeSlanted_Description", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_CompositeSlanted_Name {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_CompositeSlanted_Name", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_CompositeSlanted_NickName {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_CompositeSlanted_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_CompositeTrapezoid_Description {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_CompositeTrapezoid_Description", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_CompositeTrapezoid_Name {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_CompositeTrapezoid_Name", resourceCulture);
            }
        }
        
        internal static string AC_Wall_Settings_Comp_CompositeTrapezoid_NickName {
            get {
                return ResourceManager.GetString("AC_Wall_Settings_Comp_CompositeTrapezoid_NickName", resourceCulture);
            }
        }
        
        internal static string AC_Window_Comp_Description {
            get {
                return ResourceManager.GetString("AC_Window_Comp_Description", resourceCulture);
            }
        }
        
        internal static string AC_Window_Comp_Name {
            get {
                return ResourceManager.GetString("AC_Window_Comp_Name", resourceCulture);
            }
        }
        
        internal static string AC_Window_Comp_NickName {
            get {
                return ResourceManager.GetString("AC_Window_Comp_NickName", resourceCulture);
            }
        }
    }
}
