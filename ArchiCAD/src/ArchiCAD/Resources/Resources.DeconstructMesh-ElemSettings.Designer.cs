namespace ArchiCAD.Resources
{
    /// <summary>
    ///   Provides resources.
    /// </summary>
    internal partial class Resources
    {
        internal static string AC_Deconstruct_Mesh_Comp_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Mesh_Comp_Description", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Mesh_Comp_Menu_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Mesh_Comp_Menu_Name", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Mesh_Comp_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Mesh_Comp_Name", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Mesh_Comp_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Mesh_Comp_NickName", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Mesh_Comp_Selector_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Mesh_Comp_Selector_Name", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Morph_Comp_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Morph_Comp_Description", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Morph_Comp_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Morph_Comp_Name", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Morph_Comp_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Morph_Comp_NickName", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Rev_Shell_Comp_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Rev_Shell_Comp_Description", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Rev_Shell_Comp_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Rev_Shell_Comp_Name", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Rev_Shell_Comp_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Rev_Shell_Comp_NickName", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Roof_Comp_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Roof_Comp_Description", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Roof_Comp_Menu_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Roof_Comp_Menu_Name", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Roof_Comp_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Roof_Comp_Name", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Roof_Comp_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Roof_Comp_NickName", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Roof_Comp_Selector_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Roof_Comp_Selector_Name", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Rul_Shell_Comp_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Rul_Shell_Comp_Description", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Rul_Shell_Comp_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Rul_Shell_Comp_Name", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Rul_Shell_Comp_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Rul_Shell_Comp_NickName", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Settings
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Settings", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Shell_Comp_Menu_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Shell_Comp_Menu_Name", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Shell_Comp_Selector_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Shell_Comp_Selector_Name", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Slab_Comp_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Slab_Comp_Description", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Slab_Comp_Menu_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Slab_Comp_Menu_Name", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Slab_Comp_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Slab_Comp_Name", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Slab_Comp_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Slab_Comp_NickName", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Slab_Comp_Selector_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Slab_Comp_Selector_Name", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Wall_Comp_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Wall_Comp_Description", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Wall_Comp_Menu_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Wall_Comp_Menu_Name", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Wall_Comp_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Wall_Comp_Name", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Wall_Comp_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Wall_Comp_NickName", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Wall_Comp_Selector_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Wall_Comp_Selector_Name", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Zone_Comp_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Zone_Comp_Description", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Zone_Comp_Menu_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Zone_Comp_Menu_Name", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Zone_Comp_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Zone_Comp_Name", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Zone_Comp_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Zone_Comp_NickName", resourceCulture);
            }
        }

        internal static string AC_Deconstruct_Zone_Comp_Selector_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Deconstruct_Zone_Comp_Selector_Name", resourceCulture);
            }
        }

        internal static string AC_Design
        {
            get
            {
                return ResourceManager.GetString("AC_Design", resourceCulture);
            }
        }

        internal static string AC_Dialog_Favorites_Beam
        {
            get
            {
                return ResourceManager.GetString("AC_Dialog_Favorites_Beam", resourceCulture);
            }
        }

        internal static string AC_Dialog_Favorites_Column
        {
            get
            {
                return ResourceManager.GetString("AC_Dialog_Favorites_Column", resourceCulture);
            }
        }

        internal static string AC_Dialog_Favorites_CurtainWall
        {
            get
            {
                return ResourceManager.GetString("AC_Dialog_Favorites_CurtainWall", resourceCulture);
            }
        }

        internal static string AC_Dialog_Favorites_CurtainWall_Frame
        {
            get
            {
                return ResourceManager.GetString("AC_Dialog_Favorites_CurtainWall_Frame", resourceCulture);
            }
        }

        internal static string AC_Dialog_Favorites_CurtainWall_Panel
        {
            get
            {
                return ResourceManager.GetString("AC_Dialog_Favorites_CurtainWall_Panel", resourceCulture);
            }
        }

        internal static string AC_Dialog_Favorites_CurtainWall_Scheme
        {
            get
            {
                return ResourceManager.GetString("AC_Dialog_Favorites_CurtainWall_Scheme", resourceCulture);
            }
        }

        internal static string AC_Dialog_Favorites_Door
        {
            get
            {
                return ResourceManager.GetString("AC_Dialog_Favorites_Door", resourceCulture);
            }
        }

        internal static string AC_Dialog_Favorites_Fill
        {
            get
            {
                return ResourceManager.GetString("AC_Dialog_Favorites_Fill", resourceCulture);
            }
        }

        internal static string AC_Dialog_Favorites_Mesh
        {
            get
            {
                return ResourceManager.GetString("AC_Dialog_Favorites_Mesh", resourceCulture);
            }
        }

        internal static string AC_Dialog_Favorites_Morph
        {
            get
            {
                return ResourceManager.GetString("AC_Dialog_Favorites_Morph", resourceCulture);
            }
        }

        internal static string AC_Dialog_Favorites_Object
        {
            get
            {
                return ResourceManager.GetString("AC_Dialog_Favorites_Object", resourceCulture);
            }
        }

        internal static string AC_Dialog_Favorites_Polyline
        {
            get
            {
                return ResourceManager.GetString("AC_Dialog_Favorites_Polyline", resourceCulture);
            }
        }

        internal static string AC_Dialog_Favorites_Roof
        {
            get
            {
                return ResourceManager.GetString("AC_Dialog_Favorites_Roof", resourceCulture);
            }
        }

        internal static string AC_Dialog_Favorites_Shell
        {
            get
            {
                return ResourceManager.GetString("AC_Dialog_Favorites_Shell", resourceCulture);
            }
        }

        internal static string AC_Dialog_Favorites_Slab
        {
            get
            {
                return ResourceManager.GetString("AC_Dialog_Favorites_Slab", resourceCulture);
            }
        }

        internal static string AC_Dialog_Favorites_Spline
        {
            get
            {
                return ResourceManager.GetString("AC_Dialog_Favorites_Spline", resourceCulture);
            }
        }

        internal static string AC_Dialog_Favorites_Text
        {
            get
            {
                return ResourceManager.GetString("AC_Dialog_Favorites_Text", resourceCulture);
            }
        }

        internal static string AC_Dialog_Favorites_Wall
        {
            get
            {
                return ResourceManager.GetString("AC_Dialog_Favorites_Wall", resourceCulture);
            }
        }

        internal static string AC_Dialog_Favorites_Window
        {
            get
            {
                return ResourceManager.GetString("AC_Dialog_Favorites_Window", resourceCulture);
            }
        }

        internal static string AC_Dialog_Favorites_Zone
        {
            get
            {
                return ResourceManager.GetString("AC_Dialog_Favorites_Zone", resourceCulture);
            }
        }

        internal static string AC_Dialogs_DocumentSelector_Error1
        {
            get
            {
                return ResourceManager.GetString("AC_Dialogs_DocumentSelector_Error1", resourceCulture);
            }
        }

        internal static string AC_Dialogs_DocumentSelector_Warning1
        {
            get
            {
                return ResourceManager.GetString("AC_Dialogs_DocumentSelector_Warning1", resourceCulture);
            }
        }

        internal static string AC_Dialogs_DocumentSelector_Warning2
        {
            get
            {
                return ResourceManager.GetString("AC_Dialogs_DocumentSelector_Warning2", resourceCulture);
            }
        }

        internal static string AC_Document
        {
            get
            {
                return ResourceManager.GetString("AC_Document", resourceCulture);
            }
        }

        internal static string AC_Document_Selector_Menu
        {
            get
            {
                return ResourceManager.GetString("AC_Document_Selector_Menu", resourceCulture);
            }
        }

        internal static string AC_Door_Base_Orientation_Error1
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Base_Orientation_Error1", resourceCulture);
            }
        }

        internal static string AC_Door_Base_Orientation_Error2
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Base_Orientation_Error2", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_Description1
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_Description1", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_Description2
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_Description2", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_IParam1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_IParam1_Description", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_IParam1_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_IParam1_Name", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_IParam1_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_IParam1_NickName", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_IParam2_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_IParam2_Description", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_IParam2_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_IParam2_Name", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_IParam2_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_IParam2_NickName", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_IParam3_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_IParam3_Description", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_IParam3_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_IParam3_Name", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_IParam3_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_IParam3_NickName", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_IParam4_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_IParam4_Description", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_IParam4_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_IParam4_Name", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_IParam4_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_IParam4_NickName", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_IParam5_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_IParam5_Description", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_IParam5_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_IParam5_Name", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_IParam5_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_IParam5_NickName", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_IParam6_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_IParam6_Description", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_IParam6_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_IParam6_Name", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_IParam6_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_IParam6_NickName", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_Name1
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_Name1", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_Name2
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_Name2", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_NickName1
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_NickName1", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_NickName2
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_NickName2", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_OParam1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_OParam1_Description", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_OParam1_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_OParam1_Name", resourceCulture);
            }
        }

        internal static string AC_Door_Comp_OParam1_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Comp_OParam1_NickName", resourceCulture);
            }
        }

        internal static string AC_Door_PersistentParam_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Door_PersistentParam_Description", resourceCulture);
            }
        }

        internal static string AC_Door_PersistentParam_Html_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Door_PersistentParam_Html_Description", resourceCulture);
            }
        }

        internal static string AC_Door_PersistentParam_Html_Remark1
        {
            get
            {
                return ResourceManager.GetString("AC_Door_PersistentParam_Html_Remark1", resourceCulture);
            }
        }

        internal static string AC_Door_PersistentParam_Html_Remark2
        {
            get
            {
                return ResourceManager.GetString("AC_Door_PersistentParam_Html_Remark2", resourceCulture);
            }
        }

        internal static string AC_Door_PersistentParam_Html_Title
        {
            get
            {
                return ResourceManager.GetString("AC_Door_PersistentParam_Html_Title", resourceCulture);
            }
        }

        internal static string AC_Door_PersistentParam_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Door_PersistentParam_Name", resourceCulture);
            }
        }

        internal static string AC_Door_PersistentParam_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Door_PersistentParam_NickName", resourceCulture);
            }
        }

        internal static string AC_Door_PersistentParam_Set_Multiple
        {
            get
            {
                return ResourceManager.GetString("AC_Door_PersistentParam_Set_Multiple", resourceCulture);
            }
        }

        internal static string AC_Door_PersistentParam_Set_One
        {
            get
            {
                return ResourceManager.GetString("AC_Door_PersistentParam_Set_One", resourceCulture);
            }
        }

        internal static string AC_Door_Settings_Base_AnchorPoint_Error1
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Settings_Base_AnchorPoint_Error1", resourceCulture);
            }
        }

        internal static string AC_Door_Settings_Comp_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Settings_Comp_Description", resourceCulture);
            }
        }

        internal static string AC_Door_Settings_Comp_ID_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Settings_Comp_ID_Description", resourceCulture);
            }
        }

        internal static string AC_Door_Settings_Comp_IParam1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Settings_Comp_IParam1_Description", resourceCulture);
            }
        }

        internal static string AC_Door_Settings_Comp_IParam1_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Settings_Comp_IParam1_Name", resourceCulture);
            }
        }

        internal static string AC_Door_Settings_Comp_IParam1_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Settings_Comp_IParam1_NickName", resourceCulture);
            }
        }

        internal static string AC_Door_Settings_Comp_IParam2_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Settings_Comp_IParam2_Description", resourceCulture);
            }
        }

        internal static string AC_Door_Settings_Comp_IParam2_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Settings_Comp_IParam2_Name", resourceCulture);
            }
        }

        internal static string AC_Door_Settings_Comp_IParam2_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Settings_Comp_IParam2_NickName", resourceCulture);
            }
        }

        internal static string AC_Door_Settings_Comp_IParam3_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Settings_Comp_IParam3_Description", resourceCulture);
            }
        }

        internal static string AC_Door_Settings_Comp_IParam3_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Settings_Comp_IParam3_Name", resourceCulture);
            }
        }

        internal static string AC_Door_Settings_Comp_IParam3_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Settings_Comp_IParam3_NickName", resourceCulture);
            }
        }

        internal static string AC_Door_Settings_Comp_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Settings_Comp_Name", resourceCulture);
            }
        }

        internal static string AC_Door_Settings_Comp_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Settings_Comp_NickName", resourceCulture);
            }
        }

        internal static string AC_Door_Settings_Comp_OParam1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Settings_Comp_OParam1_Description", resourceCulture);
            }
        }

        internal static string AC_Door_Settings_Comp_OParam1_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Settings_Comp_OParam1_Name", resourceCulture);
            }
        }

        internal static string AC_Door_Settings_Comp_OParam1_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Settings_Comp_OParam1_NickName", resourceCulture);
            }
        }

        internal static string AC_Door_Settings_Comp_Position_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Settings_Comp_Position_Description", resourceCulture);
            }
        }

        internal static string AC_Door_Settings_Comp_RenovationStatus_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Settings_Comp_RenovationStatus_Description", resourceCulture);
            }
        }

        internal static string AC_Door_Settings_Comp_StructuralFunction_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Settings_Comp_StructuralFunction_Description", resourceCulture);
            }
        }

        internal static string AC_Door_ToString_Door
        {
            get
            {
                return ResourceManager.GetString("AC_Door_ToString_Door", resourceCulture);
            }
        }

        internal static string AC_Door_Type_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Type_Description", resourceCulture);
            }
        }

        internal static string AC_Door_Type_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Door_Type_Name", resourceCulture);
            }
        }

        internal static string AC_DoorSettingsParam_AC_DoorSettingsParam_Contains_a_collection_of_ARCHICAD_Door
        {
            get
            {
                return ResourceManager.GetString("AC_DoorSettingsParam_AC_DoorSettingsParam_Contains_a_collection_of_ARCHICAD_Door", resourceCulture);
            }
        }

        internal static string AC_DoorSettingsParam_AC_DoorSettingsParam_DoorSettings
        {
            get
            {
                return ResourceManager.GetString("AC_DoorSettingsParam_AC_DoorSettingsParam_DoorSettings", resourceCulture);
            }
        }

        internal static string AC_DraftingHatch_AC_DraftingHatch_
        {
            get
            {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_", resourceCulture);
            }
        }

        internal static string AC_DraftingHatch_AC_DraftingHatch_A_
        {
            get
            {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_A_", resourceCulture);
            }
        }

        internal static string AC_DraftingHatch_AC_DraftingHatch_Background_Pen
        {
            get
            {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Background_Pen", resourceCulture);
            }
        }

        internal static string AC_DraftingHatch_AC_DraftingHatch_Background_Pen_of_ARCHICAD_Fill_
        {
            get
            {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Background_Pen_of_ARCHICAD_Fill_", resourceCulture);
            }
        }

        internal static string AC_DraftingHatch_AC_DraftingHatch_BP
        {
            get
            {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_BP", resourceCulture);
            }
        }

        internal static string AC_DraftingHatch_AC_DraftingHatch_Foreground_Pen
        {
            get
            {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Foreground_Pen", resourceCulture);
            }
        }

        internal static string AC_DraftingHatch_AC_DraftingHatch_Foreground_Pen_of_ARCHICAD_Fill_
        {
            get
            {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Foreground_Pen_of_ARCHICAD_Fill_", resourceCulture);
            }
        }

        internal static string AC_DraftingHatch_AC_DraftingHatch_FP
        {
            get
            {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_FP", resourceCulture);
            }
        }

        internal static string AC_DraftingHatch_AC_DraftingHatch_Layer
        {
            get
            {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Layer", resourceCulture);
            }
        }

        internal static string AC_DraftingHatch_AC_DraftingHatch_Ly
        {
            get
            {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Ly", resourceCulture);
            }
        }

        internal static string AC_DraftingHatch_AC_DraftingHatch_O_
        {
            get
            {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_O_", resourceCulture);
            }
        }

        internal static string AC_DraftingHatch_AC_DraftingHatch_OP
        {
            get
            {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_OP", resourceCulture);
            }
        }

        internal static string AC_DraftingHatch_AC_DraftingHatch_OT
        {
            get
            {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_OT", resourceCulture);
            }
        }

        internal static string AC_DraftingHatch_AC_DraftingHatch_Outline_Pen
        {
            get
            {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Outline_Pen", resourceCulture);
            }
        }

        internal static string AC_DraftingHatch_AC_DraftingHatch_Outline_Pen_of_ARCHICAD_Fill_
        {
            get
            {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Outline_Pen_of_ARCHICAD_Fill_", resourceCulture);
            }
        }

        internal static string AC_DraftingHatch_AC_DraftingHatch_Outline_Type
        {
            get
            {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Outline_Type", resourceCulture);
            }
        }

        internal static string AC_DraftingHatch_AC_DraftingHatch_Outline_Type_of_ARCHICAD_Fill_
        {
            get
            {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Outline_Type_of_ARCHICAD_Fill_", resourceCulture);
            }
        }

        internal static string AC_DraftingHatch_AC_DraftingHatch_P
        {
            get
            {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_P", resourceCulture);
            }
        }

        internal static string AC_DraftingHatch_AC_DraftingHatch_Pattern
        {
            get
            {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Pattern", resourceCulture);
            }
        }

        internal static string AC_DraftingHatch_AC_DraftingHatch_Pattern_of_ARCHICAD_Fill_
        {
            get
            {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Pattern_of_ARCHICAD_Fill_", resourceCulture);
            }
        }

        internal static string AC_DraftingHatch_AC_DraftingHatch_Show_Area_Text
        {
            get
            {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Show_Area_Text", resourceCulture);
            }
        }

        internal static string AC_DraftingHatch_AC_DraftingHatch_Show_Outline
        {
            get
            {
                return ResourceManager.GetString("AC_DraftingHatch_AC_DraftingHatch_Show_Outline", resourceCulture);
            }
        }

        internal static string AC_Elem_Creation_Failed_Error
        {
            get
            {
                return ResourceManager.GetString("AC_Elem_Creation_Failed_Error", resourceCulture);
            }
        }

        internal static string AC_Elem_Settings_Comp_StoryItem_Beam_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Elem_Settings_Comp_StoryItem_Beam_Description", resourceCulture);
            }
        }

        internal static string AC_Elem_Settings_Comp_StoryItem_Column_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Elem_Settings_Comp_StoryItem_Column_Description", resourceCulture);
            }
        }

        internal static string AC_Elem_Settings_Comp_StoryItem_CurtainWall_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Elem_Settings_Comp_StoryItem_CurtainWall_Description", resourceCulture);
            }
        }

        internal static string AC_Elem_Settings_Comp_StoryItem_ExtrudedShell_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Elem_Settings_Comp_StoryItem_ExtrudedShell_Description", resourceCulture);
            }
        }

        internal static string AC_Elem_Settings_Comp_StoryItem_Mesh_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Elem_Settings_Comp_StoryItem_Mesh_Description", resourceCulture);
            }
        }

        internal static string AC_Elem_Settings_Comp_StoryItem_Morph_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Elem_Settings_Comp_StoryItem_Morph_Description", resourceCulture);
            }
        }

        internal static string AC_Elem_Settings_Comp_StoryItem_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Elem_Settings_Comp_StoryItem_Name", resourceCulture);
            }
        }

        internal static string AC_Elem_Settings_Comp_StoryItem_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Elem_Settings_Comp_StoryItem_NickName", resourceCulture);
            }
        }

        internal static string AC_Elem_Settings_Comp_StoryItem_Object_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Elem_Settings_Comp_StoryItem_Object_Description", resourceCulture);
            }
        }

        internal static string AC_Elem_Settings_Comp_StoryItem_RevolvedShell_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Elem_Settings_Comp_StoryItem_RevolvedShell_Description", resourceCulture);
            }
        }

        internal static string AC_Elem_Settings_Comp_StoryItem_Roof_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Elem_Settings_Comp_StoryItem_Roof_Description", resourceCulture);
            }
        }

        internal static string AC_Elem_Settings_Comp_StoryItem_RuledShell_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Elem_Settings_Comp_StoryItem_RuledShell_Description", resourceCulture);
            }
        }
    }
}
