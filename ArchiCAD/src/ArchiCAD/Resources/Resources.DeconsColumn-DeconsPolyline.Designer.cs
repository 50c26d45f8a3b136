namespace ArchiCAD.Resources
{
    using System;

    internal partial class Resources
    {

        /// <summary>
        ///   Looks up a localized string similar to Use this option to specify a list of potential assignment values. You may supply one or more numbers, separated by spaces or commas..
        /// </summary>
        internal static string AC_Decons_Column_Settings_Comp_Rectangular_OParam8_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Column_Settings_Comp_Rectangular_OParam8_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Structure position influences the position of a Column perpendicularly to its principal direction of extrusion. With Center Line, Left or Right limits are not limits of the element, but border lines of the structure..
        /// </summary>
        internal static string AC_Decons_Column_Settings_Comp_Structure_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Column_Settings_Comp_Structure_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Returns all data of a Curtain Wall..
        /// </summary>
        internal static string AC_Decons_CurtainWall_Comp_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CurtainWall_Comp_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input Curtain Wall..
        /// </summary>
        internal static string AC_Decons_CurtainWall_Comp_IParam1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CurtainWall_Comp_IParam1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Curtain Wall.
        /// </summary>
        internal static string AC_Decons_CurtainWall_Comp_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CurtainWall_Comp_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CW.
        /// </summary>
        internal static string AC_Decons_CurtainWall_Comp_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CurtainWall_Comp_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input Curtain Wall..
        /// </summary>
        internal static string AC_Decons_CurtainWall_Frame_Settings_Comp_IParams1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CurtainWall_Frame_Settings_Comp_IParams1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Output Curtain Wall..
        /// </summary>
        internal static string AC_Decons_CurtainWall_Frame_Settings_Comp_OParams1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CurtainWall_Frame_Settings_Comp_OParams1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Curtain Wall.
        /// </summary>
        internal static string AC_Decons_CurtainWall_Frame_Settings_Comp_OParams1_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CurtainWall_Frame_Settings_Comp_OParams1_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CW.
        /// </summary>
        internal static string AC_Decons_CurtainWall_Frame_Settings_Comp_OParams1_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CurtainWall_Frame_Settings_Comp_OParams1_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input Curtain Wall..
        /// </summary>
        internal static string AC_Decons_CurtainWall_Panel_Settings_Comp_IParams1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CurtainWall_Panel_Settings_Comp_IParams1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Output Curtain Wall..
        /// </summary>
        internal static string AC_Decons_CurtainWall_Panel_Settings_Comp_OParams1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CurtainWall_Panel_Settings_Comp_OParams1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Curtain Wall.
        /// </summary>
        internal static string AC_Decons_CurtainWall_Panel_Settings_Comp_OParams1_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CurtainWall_Panel_Settings_Comp_OParams1_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CW.
        /// </summary>
        internal static string AC_Decons_CurtainWall_Panel_Settings_Comp_OParams1_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CurtainWall_Panel_Settings_Comp_OParams1_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Curtain Wall Polyline..
        /// </summary>
        internal static string AC_Decons_CurtainWall_Polyline_Comp_OParam1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CurtainWall_Polyline_Comp_OParam1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Polyline.
        /// </summary>
        internal static string AC_Decons_CurtainWall_Polyline_Comp_OParam1_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CurtainWall_Polyline_Comp_OParam1_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Polyline.
        /// </summary>
        internal static string AC_Decons_CurtainWall_Polyline_Comp_OParam1_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CurtainWall_Polyline_Comp_OParam1_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Nested modifier..
        /// </summary>
        internal static string AC_Decons_CurtainWall_Polyline_Comp_OParam2_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CurtainWall_Polyline_Comp_OParam2_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input Curtain Wall..
        /// </summary>
        internal static string AC_Decons_CurtainWall_Scheme_Settings_Comp_IParams1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CurtainWall_Scheme_Settings_Comp_IParams1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input Curtain Wall..
        /// </summary>
        internal static string AC_Decons_CurtainWall_Settings_Comp_IParam1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CurtainWall_Settings_Comp_IParam1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to  Returns all data of a given Curtain Wall..
        /// </summary>
        internal static string AC_Decons_CurtainWallSettings_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CurtainWallSettings_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Curtain Wall Settings.
        /// </summary>
        internal static string AC_Decons_CurtainWallSettings_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CurtainWallSettings_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CW Settings.
        /// </summary>
        internal static string AC_Decons_CurtainWallSettings_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CurtainWallSettings_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Curtain Wall Polyline..
        /// </summary>
        internal static string AC_Decons_CW_Comp_OParam5_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CW_Comp_OParam5_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Polyline.
        /// </summary>
        internal static string AC_Decons_CW_Comp_OParam5_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CW_Comp_OParam5_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Polyline.
        /// </summary>
        internal static string AC_Decons_CW_Comp_OParam5_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CW_Comp_OParam5_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input Curtain Wall Segment..
        /// </summary>
        internal static string AC_Decons_CW_Settings_Comp_Layer_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CW_Settings_Comp_Layer_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Returns all data of a given Curtain Wall Frame.
        /// </summary>
        internal static string AC_Decons_CWFrame_Settings_Comp_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CWFrame_Settings_Comp_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Curtain Wall Frame Settings.
        /// </summary>
        internal static string AC_Decons_CWFrame_Settings_Comp_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CWFrame_Settings_Comp_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CWF Settings.
        /// </summary>
        internal static string AC_Decons_CWFrame_Settings_Comp_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CWFrame_Settings_Comp_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Returns all data of a given Curtain Wall Panel..
        /// </summary>
        internal static string AC_Decons_CWPanel_Settings_Comp_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CWPanel_Settings_Comp_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CW Seg Settings.
        /// </summary>
        internal static string AC_Decons_CWPanel_Settings_Comp_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CWPanel_Settings_Comp_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CWP Settings.
        /// </summary>
        internal static string AC_Decons_CWPanel_Settings_Comp_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CWPanel_Settings_Comp_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Returns all data of a given Curtain Wall Frame Scheme..
        /// </summary>
        internal static string AC_Decons_CWScheme_Settings_Comp_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CWScheme_Settings_Comp_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Curtain Wall Scheme Settings.
        /// </summary>
        internal static string AC_Decons_CWScheme_Settings_Comp_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CWScheme_Settings_Comp_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CWS Settings.
        /// </summary>
        internal static string AC_Decons_CWScheme_Settings_Comp_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_CWScheme_Settings_Comp_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Returns all data of a Door.
        /// </summary>
        internal static string AC_Decons_Door_Comp_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Door_Comp_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input Door..
        /// </summary>
        internal static string AC_Decons_Door_Comp_IParam1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Door_Comp_IParam1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door.
        /// </summary>
        internal static string AC_Decons_Door_Comp_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Door_Comp_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door.
        /// </summary>
        internal static string AC_Decons_Door_Comp_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Door_Comp_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Modified Drawing parameters..
        /// </summary>
        internal static string AC_Decons_Door_Comp_OParam1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Door_Comp_OParam1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door polylines..
        /// </summary>
        internal static string AC_Decons_Door_Comp_OParam3_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Door_Comp_OParam3_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door fills..
        /// </summary>
        internal static string AC_Decons_Door_Comp_OParam4_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Door_Comp_OParam4_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door polygons..
        /// </summary>
        internal static string AC_Decons_Door_Comp_OParam5_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Door_Comp_OParam5_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Nested modifier..
        /// </summary>
        internal static string AC_Decons_Door_Comp_OParam6_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Door_Comp_OParam6_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door.
        /// </summary>
        internal static string AC_Decons_Door_Comp_OParam6_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Door_Comp_OParam6_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door.
        /// </summary>
        internal static string AC_Decons_Door_Comp_OParam6_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Door_Comp_OParam6_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Returns all data of a given Door.
        /// </summary>
        internal static string AC_Decons_Door_Settings_Comp_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Door_Settings_Comp_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input element..
        /// </summary>
        internal static string AC_Decons_Door_Settings_Comp_IParams1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Door_Settings_Comp_IParams1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door Settings.
        /// </summary>
        internal static string AC_Decons_Door_Settings_Comp_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Door_Settings_Comp_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door Settings.
        /// </summary>
        internal static string AC_Decons_Door_Settings_Comp_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Door_Settings_Comp_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Returned value of processing the element.
        /// </summary>
        internal static string AC_Decons_GDL_Settings_Comp_OParam1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_GDL_Settings_Comp_OParam1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Returns all data of a given Hatch..
        /// </summary>
        internal static string AC_Decons_Hatch_Comp_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hatch_Comp_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input Hatch..
        /// </summary>
        internal static string AC_Decons_Hatch_Comp_IParam1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hatch_Comp_IParam1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hatch.
        /// </summary>
        internal static string AC_Decons_Hatch_Comp_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hatch_Comp_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hatch.
        /// </summary>
        internal static string AC_Decons_Hatch_Comp_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hatch_Comp_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Actual Hatch.
        /// </summary>
        internal static string AC_Decons_Hatch_Comp_OParam1_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hatch_Comp_OParam1_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to [TRegion].
        /// </summary>
        internal static string AC_Decons_Hatch_Comp_OParam2_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hatch_Comp_OParam2_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Polygon.
        /// </summary>
        internal static string AC_Decons_Hatch_Comp_OParam3_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hatch_Comp_OParam3_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Polygon.
        /// </summary>
        internal static string AC_Decons_Hatch_Comp_OParam3_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hatch_Comp_OParam3_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Polygon.
        /// </summary>
        internal static string AC_Decons_Hatch_Comp_OParam3_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hatch_Comp_OParam3_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Included Settings.
        /// </summary>
        internal static string AC_Decons_Hatch_Settings_Comp_Category_Cover
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hatch_Settings_Comp_Category_Cover", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Included Settings.
        /// </summary>
        internal static string AC_Decons_Hatch_Settings_Comp_Category_Cut
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hatch_Settings_Comp_Category_Cut", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Included Settings.
        /// </summary>
        internal static string AC_Decons_Hatch_Settings_Comp_Category_Cut_Material
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hatch_Settings_Comp_Category_Cut_Material", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Included Settings.
        /// </summary>
        internal static string AC_Decons_Hatch_Settings_Comp_Category_Drafting
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hatch_Settings_Comp_Category_Drafting", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to A few parameters available when the Element Category for cover fill is set to Drawing. The Planar Hatch tool enables you to make an assignment to this category for new drawings.
        /// </summary>
        internal static string AC_Decons_Hatch_Settings_Comp_Cover_IParam8_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hatch_Settings_Comp_Cover_IParam8_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Returns all data of a given Hatch.
        /// </summary>
        internal static string AC_Decons_Hatch_Settings_Comp_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hatch_Settings_Comp_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input Hatch..
        /// </summary>
        internal static string AC_Decons_Hatch_Settings_Comp_IParams1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hatch_Settings_Comp_IParams1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hatch Settings.
        /// </summary>
        internal static string AC_Decons_Hatch_Settings_Comp_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hatch_Settings_Comp_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hatch Settings.
        /// </summary>
        internal static string AC_Decons_Hatch_Settings_Comp_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hatch_Settings_Comp_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Actual Hatch..
        /// </summary>
        internal static string AC_Decons_Hatch_Settings_Comp_OParams1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hatch_Settings_Comp_OParams1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hatch.
        /// </summary>
        internal static string AC_Decons_Hatch_Settings_Comp_OParams1_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hatch_Settings_Comp_OParams1_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hatch.
        /// </summary>
        internal static string AC_Decons_Hatch_Settings_Comp_OParams1_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hatch_Settings_Comp_OParams1_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Returns all data of a given Linked element..
        /// </summary>
        internal static string AC_Decons_Hotlink_Comp_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Comp_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hotlink Output.
        /// </summary>
        internal static string AC_Decons_Hotlink_Comp_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Comp_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hotlink.
        /// </summary>
        internal static string AC_Decons_Hotlink_Comp_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Comp_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input Hotlink.
        /// </summary>
        internal static string AC_Decons_Hotlink_Comp_IParam1_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Comp_IParam1_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hotlink.
        /// </summary>
        internal static string AC_Decons_Hotlink_Comp_IParam1_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Comp_IParam1_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input Hotlink..
        /// </summary>
        internal static string AC_Decons_Hotlink_Comp_IParam1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Comp_IParam1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Modified Drawing Parameters.
        /// </summary>
        internal static string AC_Decons_Hotlink_Comp_OParam1_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Comp_OParam1_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Modified.
        /// </summary>
        internal static string AC_Decons_Hotlink_Comp_OParam1_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Comp_OParam1_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Modified Drawing parameters..
        /// </summary>
        internal static string AC_Decons_Hotlink_Comp_OParam1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Comp_OParam1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Element Polylines.
        /// </summary>
        internal static string AC_Decons_Hotlink_Comp_OParam2_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Comp_OParam2_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Polyline.
        /// </summary>
        internal static string AC_Decons_Hotlink_Comp_OParam2_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Comp_OParam2_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Intersection polylines..
        /// </summary>
        internal static string AC_Decons_Hotlink_Comp_OParam2_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Comp_OParam2_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Element Fills.
        /// </summary>
        internal static string AC_Decons_Hotlink_Comp_OParam3_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Comp_OParam3_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Fill.
        /// </summary>
        internal static string AC_Decons_Hotlink_Comp_OParam3_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Comp_OParam3_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hatchings that are more than a single line..
        /// </summary>
        internal static string AC_Decons_Hotlink_Comp_OParam3_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Comp_OParam3_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Returns all data of a given Linked element..
        /// </summary>
        internal static string AC_Decons_Hotlink_Settings_Comp_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Settings_Comp_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hotlink Output.
        /// </summary>
        internal static string AC_Decons_Hotlink_Settings_Comp_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Settings_Comp_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hotlink.
        /// </summary>
        internal static string AC_Decons_Hotlink_Settings_Comp_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Settings_Comp_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input Hotlink.
        /// </summary>
        internal static string AC_Decons_Hotlink_Settings_Comp_IParam1_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Settings_Comp_IParam1_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input Hotlink.
        /// </summary>
        internal static string AC_Decons_Hotlink_Settings_Comp_IParam1_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Settings_Comp_IParam1_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input Hotlink..
        /// </summary>
        internal static string AC_Decons_Hotlink_Settings_Comp_IParam1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Settings_Comp_IParam1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Modified Drawing Parameters.
        /// </summary>
        internal static string AC_Decons_Hotlink_Settings_Comp_OParam1_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Settings_Comp_OParam1_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Modified.
        /// </summary>
        internal static string AC_Decons_Hotlink_Settings_Comp_OParam1_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Settings_Comp_OParam1_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Modified Drawing parameters..
        /// </summary>
        internal static string AC_Decons_Hotlink_Settings_Comp_OParam1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Settings_Comp_OParam1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Element Polylines.
        /// </summary>
        internal static string AC_Decons_Hotlink_Settings_Comp_OParam2_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Settings_Comp_OParam2_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Polyline.
        /// </summary>
        internal static string AC_Decons_Hotlink_Settings_Comp_OParam2_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Settings_Comp_OParam2_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Intersection polylines..
        /// </summary>
        internal static string AC_Decons_Hotlink_Settings_Comp_OParam2_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Settings_Comp_OParam2_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Element Fills.
        /// </summary>
        internal static string AC_Decons_Hotlink_Settings_Comp_OParam3_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Settings_Comp_OParam3_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Fill.
        /// </summary>
        internal static string AC_Decons_Hotlink_Settings_Comp_OParam3_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Settings_Comp_OParam3_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hatchings that are more than a single line..
        /// </summary>
        internal static string AC_Decons_Hotlink_Settings_Comp_OParam3_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Settings_Comp_OParam3_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bones.
        /// </summary>
        internal static string AC_Decons_Hotlink_Settings_Comp_OParam4_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Settings_Comp_OParam4_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bone.
        /// </summary>
        internal static string AC_Decons_Hotlink_Settings_Comp_OParam4_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Settings_Comp_OParam4_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Outline of the hotlink&apos;s structure..
        /// </summary>
        internal static string AC_Decons_Hotlink_Settings_Comp_OParam4_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Hotlink_Settings_Comp_OParam4_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Polygon-Form..
        /// </summary>
        internal static string AC_Decons_Mesh_Comp_OParam1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Mesh_Comp_OParam1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 3D-Form..
        /// </summary>
        internal static string AC_Decons_Mesh_Comp_OParam3_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Mesh_Comp_OParam3_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 3D.
        /// </summary>
        internal static string AC_Decons_Mesh_Comp_OParam3_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Mesh_Comp_OParam3_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 3D.
        /// </summary>
        internal static string AC_Decons_Mesh_Comp_OParam3_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Mesh_Comp_OParam3_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Returns all data of a given 3D Mesh..
        /// </summary>
        internal static string AC_Decons_Mesh_Settings_Comp_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Mesh_Settings_Comp_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input 3D Mesh..
        /// </summary>
        internal static string AC_Decons_Mesh_Settings_Comp_IParams1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Mesh_Settings_Comp_IParams1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 3D Mesh Settings.
        /// </summary>
        internal static string AC_Decons_Mesh_Settings_Comp_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Mesh_Settings_Comp_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 3D Settings.
        /// </summary>
        internal static string AC_Decons_Mesh_Settings_Comp_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Mesh_Settings_Comp_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 3D Form as a  Mesh Object..
        /// </summary>
        internal static string AC_Decons_Mesh_Settings_Comp_OParam4_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Mesh_Settings_Comp_OParam4_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input Morph..
        /// </summary>
        internal static string AC_Decons_Morph_Comp_IParam1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Morph_Comp_IParam1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Morph.
        /// </summary>
        internal static string AC_Decons_Morph_Comp_IParam1_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Morph_Comp_IParam1_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Morph.
        /// </summary>
        internal static string AC_Decons_Morph_Comp_IParam1_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Morph_Comp_IParam1_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Polyline: 2D border of the morph element. This is what is drawn in the floor plan..
        /// </summary>
        internal static string AC_Decons_Morph_Comp_OParam1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Morph_Comp_OParam1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mesh-Object of the Morph element.
        /// </summary>
        internal static string AC_Decons_Morph_Comp_OParam2_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Morph_Comp_OParam2_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 3D.
        /// </summary>
        internal static string AC_Decons_Morph_Comp_OParam2_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Morph_Comp_OParam2_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 3D.
        /// </summary>
        internal static string AC_Decons_Morph_Comp_OParam2_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Morph_Comp_OParam2_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Returns all data of a given Morph..
        /// </summary>
        internal static string AC_Decons_Morph_Settings_Comp_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Morph_Settings_Comp_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input Morph..
        /// </summary>
        internal static string AC_Decons_Morph_Settings_Comp_IParams1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Morph_Settings_Comp_IParams1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set layer of passed morph..
        /// </summary>
        internal static string AC_Decons_Morph_Settings_Comp_Layer_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Morph_Settings_Comp_Layer_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Morph Settings.
        /// </summary>
        internal static string AC_Decons_Morph_Settings_Comp_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Morph_Settings_Comp_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mrp Settings.
        /// </summary>
        internal static string AC_Decons_Morph_Settings_Comp_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Morph_Settings_Comp_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Returns all data of a given Object.
        /// </summary>
        internal static string AC_Decons_Object_Comp_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Object_Comp_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input Object..
        /// </summary>
        internal static string AC_Decons_Object_Comp_IParam1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Object_Comp_IParam1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Object.
        /// </summary>
        internal static string AC_Decons_Object_Comp_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Object_Comp_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Object.
        /// </summary>
        internal static string AC_Decons_Object_Comp_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Object_Comp_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Object polylines..
        /// </summary>
        internal static string AC_Decons_Object_Comp_OParam2_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Object_Comp_OParam2_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Polyline.
        /// </summary>
        internal static string AC_Decons_Object_Comp_OParam2_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Object_Comp_OParam2_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Polyline.
        /// </summary>
        internal static string AC_Decons_Object_Comp_OParam2_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Object_Comp_OParam2_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Returns all data of a given Object.
        /// </summary>
        internal static string AC_Decons_Object_Settings_Comp_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Object_Settings_Comp_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Flip Master Side..
        /// </summary>
        internal static string AC_Decons_Object_Settings_Comp_IParam2_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Object_Settings_Comp_IParam2_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input Object..
        /// </summary>
        internal static string AC_Decons_Object_Settings_Comp_IParams1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Object_Settings_Comp_IParams1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Object Settings.
        /// </summary>
        internal static string AC_Decons_Object_Settings_Comp_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Object_Settings_Comp_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Obj Settings.
        /// </summary>
        internal static string AC_Decons_Object_Settings_Comp_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Object_Settings_Comp_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Returns all data of a Polyline.
        /// </summary>
        internal static string AC_Decons_Polyline_Comp_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Polyline_Comp_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input Line..
        /// </summary>
        internal static string AC_Decons_Polyline_Comp_IParam1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Polyline_Comp_IParam1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input Line.
        /// </summary>
        internal static string AC_Decons_Polyline_Comp_IParam1_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Polyline_Comp_IParam1_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Line.
        /// </summary>
        internal static string AC_Decons_Polyline_Comp_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Polyline_Comp_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Line.
        /// </summary>
        internal static string AC_Decons_Polyline_Comp_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Polyline_Comp_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Polygon Shape..
        /// </summary>
        internal static string AC_Decons_Polyline_Comp_OParam2_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Polyline_Comp_OParam2_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Fill Object.
        /// </summary>
        internal static string AC_Decons_Polyline_Comp_OParam3_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Polyline_Comp_OParam3_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 3D.
        /// </summary>
        internal static string AC_Decons_Polyline_Comp_OParam3_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Polyline_Comp_OParam3_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 3D.
        /// </summary>
        internal static string AC_Decons_Polyline_Comp_OParam3_NickName
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Polyline_Comp_OParam3_NickName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Returns all data of a given Polyline.
        /// </summary>
        internal static string AC_Decons_Polyline_Settings_Comp_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Polyline_Settings_Comp_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input Line..
        /// </summary>
        internal static string AC_Decons_Polyline_Settings_Comp_IParams1_Description
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Polyline_Settings_Comp_IParams1_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Line Settings.
        /// </summary>
        internal static string AC_Decons_Polyline_Settings_Comp_Name
        {
            get
            {
                return ResourceManager.GetString("AC_Decons_Polyline_Settings_Comp_Name", resourceCulture);
            }
        }
    }
}
