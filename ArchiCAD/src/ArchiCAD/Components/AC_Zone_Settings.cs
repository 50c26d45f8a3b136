/*
 * Collects zone settings from ten optional inputs and outputs them as one Model.Settings.Zone on
 * output 0. RegisterInputParams fixes the order: zone category, room name, room number, height,
 * subfloor thickness, layer, home story, ID, renovation status and property settings.
 * SolveInstance reads the same positions 0 to 9 by index, so reordering inputs in one method means
 * reordering them in the other. Write stores a version under AC_ZoneSettingsComponent, but Read
 * never branches on it.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using System;
using System.Drawing;
using ArchiCADModel = ArchiCAD;

namespace ArchiCAD.Components
{
    /// <summary>
    /// Derives from AC_SettingsComponent, and its solve never calls a base solve, so the output
    /// depends only on this component's own inputs.
    /// </summary>
    public sealed class AC_Zone_Settings : AC_SettingsComponent
    {
        /// <summary>
        /// Written by Write, but Read discards the value it looks up, so this version changes
        /// nothing about how zone components load.
        /// </summary>
        private readonly GH_IO.Types.GH_Version mVersion;

        #region AC_Settings Components Methods

        protected override System.Drawing.Bitmap Icon
            => ArchiCAD.Resources.ImageResources.Settings_Zone;

        public override Guid ComponentGuid => new Guid("8E88B19E-83F5-4E1D-9D29-8958EE930BE8");

        public AC_Zone_Settings() :
            base(ArchiCAD.Resources.Resources.AC_Zone_Settings_Comp_Name,
                ArchiCAD.Resources.Resources.AC_Zone_Settings_Comp_NickName,
                ArchiCAD.Resources.Resources.AC_Zone_Settings_Comp_Description,
                ArchiCAD.Resources.Resources.AC_ARCHICAD,
                ArchiCAD.Resources.Resources.AC_Settings)
        {
            // Version
            mVersion = new GH_IO.Types.GH_Version(2, 0, 0);
        }

        /// <summary>
        /// Resource numbers do not follow input positions. The IParam3 resources describe input 0,
        /// the zone category, while IParam1 and IParam2 describe inputs 1 and 2. Match inputs to
        /// SolveInstance by position, not by resource number.
        /// </summary>
        protected override void RegisterInputParams(Grasshopper.Kernel.GH_Component.GH_InputParamManager pManager)
        {
            // PersistentParameters
            pManager.AddParameter(new PersistentParameters.Attributes.ZoneCategory()
            {
                Name = ArchiCAD.Resources.Resources.AC_Zone_Settings_Comp_IParam3_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Zone_Settings_Comp_IParam3_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Zone_Settings_Comp_IParam3_Description,
                Optional = true
            }
            );

            // Grasshopper.Kernel.Parameters
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_String()
            {
                Name = ArchiCAD.Resources.Resources.AC_Zone_Settings_Comp_IParam1_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Zone_Settings_Comp_IParam1_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Zone_Settings_Comp_IParam1_Description,
                Optional = true
            });

            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_String()
            {
                Name = ArchiCAD.Resources.Resources.AC_Zone_Settings_Comp_IParam2_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Zone_Settings_Comp_IParam2_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Zone_Settings_Comp_IParam2_Description,
                Optional = true
            });

            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Number()
            {
                Name = ArchiCAD.Resources.Resources.AC_Zone_Settings_Comp_IParam4_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Zone_Settings_Comp_IParam4_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Zone_Settings_Comp_IParam4_Description,
                Optional = true
            });

            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Number()
            {
                Name = ArchiCAD.Resources.Resources.AC_Zone_Settings_Comp_IParam5_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Zone_Settings_Comp_IParam5_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Zone_Settings_Comp_IParam5_Description,
                Optional = true
            });

            // PersistentParameters
            pManager.AddParameter(new PersistentParameters.Attributes.Layer()
            {
                Name = ArchiCAD.Resources.Resources.AC_Zone_Settings_Comp_IParam6_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Zone_Settings_Comp_IParam6_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Zone_Settings_Comp_IParam6_Description,
                Optional = true
            });

            pManager.AddParameter(new PersistentParameters.Story()
            {
                Name = ArchiCAD.Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Zone_Description,
                Optional = true
            });

            // Grasshopper.Kernel.Parameters
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_String()
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_ID_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_ID_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Zone_Settings_Comp_ID_Description,
                Optional = true
            });

            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer()
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Zone_Settings_Comp_RenovationStatus_Description,
                Optional = true
            });

            pManager.AddParameter(new PersistentParams.AC_Property_Settings()
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                Optional = true
            });
        }

        /// <summary>
        /// Registers one output, at index 0, and does not call base.RegisterOutputParams, so the
        /// zone settings are the component's only output.
        /// </summary>
        protected override void RegisterOutputParams(Grasshopper.Kernel.GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new PersistentParameters.Settings.Zone()
            {
                Name = ArchiCAD.Resources.Resources.AC_Zone_Settings_Comp_OParam1_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Zone_Settings_Comp_OParam1_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Zone_Settings_Comp_OParam1_Description
            });
        }

        /// <summary>
        /// Copies each input onto a new Zone settings object only when GetData returns true, so
        /// unconnected inputs keep the object's defaults. Category, layer and home story arrive
        /// wrapped in Types.Ref, and only their Value is stored.
        /// </summary>
        protected override void SolveInstance(Grasshopper.Kernel.IGH_DataAccess dataAccess)
        {
            try
            {
                ArchiCAD.Model.Settings.Zone zone_settings = new Model.Settings.Zone();

                Types.Ref<Model.Attributes.ZoneCategory> zone_category = null;
                if (dataAccess.GetData(0, ref zone_category))
                    zone_settings.Category = zone_category.Value;
                // Room name and number are fetched as plain strings. The string.Empty start value
                // never reaches the settings, because RoomName is assigned only when GetData
                // succeeds.
                string room_name = string.Empty;
                if (dataAccess.GetData(1, ref room_name))
                    zone_settings.RoomName = room_name;
                string room_number = string.Empty;
                if (dataAccess.GetData(2, ref room_number))
                    zone_settings.RoomNumber = room_number;
                GH_Number room_height = null;
                if (dataAccess.GetData(3, ref room_height))
                    zone_settings.Height = room_height.Value;
                GH_Number subfloor_thickness = null;
                if (dataAccess.GetData(4, ref subfloor_thickness))
                    zone_settings.SubfloorThickness = subfloor_thickness.Value;
                Types.Ref<Model.Attributes.Layer> layer = null;
                if (dataAccess.GetData(5, ref layer))
                    zone_settings.Layer = layer.Value;
                Types.Ref<Model.Viewpoints.Story> home_story = null;
                if (dataAccess.GetData(6, ref home_story))
                    zone_settings.HomeStory = home_story.Value;
                GH_String id = null;
                if (dataAccess.GetData(7, ref id))
                    zone_settings.Id = id.Value;
                GH_Integer renovationStatus = null;
                if (dataAccess.GetData(8, ref renovationStatus))
                    zone_settings.RenovationStatus = renovationStatus.Value;
                Types.AC_PropertySettings propertySettings = null;
                if (dataAccess.GetData(9, ref propertySettings))
                    zone_settings.PropertySettings = propertySettings.Value;

                dataAccess.SetData(0, zone_settings);
            }
            catch (Exception e)
            {
                // Any exception is reported as a runtime error and the output is set to null
                // rather than a partly filled object.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
                dataAccess.SetData(0, null);
            }
        }

        /// <summary>
        /// A NullReferenceException from the version lookup is tolerated; base data is read either
        /// way.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // No code depends on the returned version, so zone files load the same way
                // whatever version they store.
                reader.GetVersion("AC_ZoneSettingsComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // Stored before the base data, under the same key that Read probes for.
            writer.SetVersion("AC_ZoneSettingsComponent", mVersion);

            return base.Write(writer);
        }

        #endregion
    }
}
