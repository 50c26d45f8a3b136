/*
 * Splits a zone settings item into separate values for a hidden, deprecated Grasshopper component.
 * SolveInstance reads the settings from input 0 and returns with empty outputs when the item is
 * missing or invalid. Otherwise it writes category, room name, room number, height, subfloor
 * thickness, layer, home story, ID and renovation status to outputs 0 to 8, matching the order in
 * RegisterOutputParams. A blank-level note about the removed property settings output follows, and
 * exceptions become error messages. Read and Write wrap the base serialization with a version
 * entry keyed AC_ZoneDeconstructSettingsComponent.
 */
using ArchiCAD.Resources;
using ArchiCAD.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using System;
using System.Drawing;

namespace ArchiCAD.Components
{
    [Obsolete]
    public sealed class AC_Zone_Deconstruct_Settings_V1 : AC_Deconstruct_SettingsComponent
    {
        /// <summary>
        /// Version that Write stores under the AC_ZoneDeconstructSettingsComponent key; the
        /// constructor fixes it at 1.0.0.
        /// </summary>
        private readonly GH_Version mVersion;

        protected override Bitmap Icon => ImageResources.Settings_Zone_extract;

        /// <summary>
        /// Saved documents find this component by this GUID, so it has to stay the same for
        /// existing files to load.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{DA80886E-3CB8-4549-A4EF-CEFA9B9DE0DD}");
        /// <summary>
        /// Hidden exposure removes the component from the toolbar, while documents that already use
        /// it still open.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        public AC_Zone_Deconstruct_Settings_V1()
            : base(Resources.Resources.AC_Decons_Zone_Settings_Comp_Name,
                   Resources.Resources.AC_Decons_Zone_Settings_Comp_NickName,
                   Resources.Resources.AC_Decons_Zone_Settings_Comp_Description,
                   Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct_Settings)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // This is the only input, read at index 0 by SolveInstance. No base inputs are
            // registered here.
            pManager.AddParameter(new PersistentParameters.Settings.Zone
            {
                Name = Resources.Resources.AC_Zone_Settings_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Zone_Settings_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Zone_Settings_Comp_IParams1_Description
            });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Output indices follow registration order and must match the SetData calls: 0 zone
            // category, 1 room name, 2 room number, 3 height, 4 subfloor thickness, 5 layer, 6
            // home story, 7 ID, 8 renovation status.
            pManager.AddParameter(new PersistentParameters.Attributes.ZoneCategory
            {
                Name = Resources.Resources.AC_Zone_Settings_Comp_IParam3_Name,
                NickName = Resources.Resources.AC_Zone_Settings_Comp_IParam3_NickName,
                Description = Resources.Resources.AC_Zone_Settings_Comp_IParam3_Description,
                Optional = true
            });
            pManager.AddParameter(new Param_String
            {
                Name = Resources.Resources.AC_Zone_Settings_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Zone_Settings_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Zone_Settings_Comp_IParam1_Description
            });
            pManager.AddParameter(new Param_String
            {
                Name = Resources.Resources.AC_Zone_Settings_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Zone_Settings_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Zone_Settings_Comp_IParam2_Description,
                Optional = true
            });
            pManager.AddParameter(new Param_Number
            {
                Name = Resources.Resources.AC_Zone_Settings_Comp_IParam4_Name,
                NickName = Resources.Resources.AC_Zone_Settings_Comp_IParam4_NickName,
                Description = Resources.Resources.AC_Zone_Settings_Comp_IParam4_Description
            });
            pManager.AddParameter(new Param_Number
            {
                Name = Resources.Resources.AC_Zone_Settings_Comp_IParam5_Name,
                NickName = Resources.Resources.AC_Zone_Settings_Comp_IParam5_NickName,
                Description = Resources.Resources.AC_Zone_Settings_Comp_IParam5_Description
            });
            // Index 5 receives settings.Value.Layer and index 6 settings.Value.HomeStory through
            // these ARCHICAD-specific parameter types.
            pManager.AddParameter(new PersistentParameters.Attributes.Layer
            {
                Name = Resources.Resources.AC_Zone_Settings_Comp_IParam6_Name,
                NickName = Resources.Resources.AC_Zone_Settings_Comp_IParam6_NickName,
                Description = Resources.Resources.AC_Decons_Zone_Settings_Comp_OParam6_Description
            });
            pManager.AddParameter(new PersistentParameters.Story
            {
                Name = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                NickName = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                Description = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Zone_Description
            });
            pManager.AddParameter(new Param_String
            {
                Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                Description = Resources.Resources.AC_Zone_Settings_Comp_ID_Description
            });
            pManager.AddParameter(new Param_Integer
            {
                Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                Description = Resources.Resources.AC_Zone_Settings_Comp_RenovationStatus_Description
            });
            // This parameter sits at output index 9. SolveInstance writes only indices 0 to 8, so
            // it receives no data.
            pManager.AddParameter(new PersistentParams.AC_Property_Settings()
            {
                Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description
            });
        }

        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {
            try
            {
                // Remains null until GetData fills it. A false return leaves every output empty.
                Settings<Model.Settings.Zone> settings = null;
                if (!dataAccess.GetData(0, ref settings))
                    return;

                // An invalid item ends the solve before Value is read, so no partial output is
                // written.
                if (!settings.IsValid)
                    return;

                // Each index here must match a registration position above. For example, Height
                // goes to index 3, which is the number output registered fourth.
                dataAccess.SetData(0, settings.Value.Category);
                dataAccess.SetData(1, settings.Value.RoomName);
                dataAccess.SetData(2, settings.Value.RoomNumber);
                dataAccess.SetData(3, settings.Value.Height);
                dataAccess.SetData(4, settings.Value.SubfloorThickness);
                dataAccess.SetData(5, settings.Value.Layer);
                dataAccess.SetData(6, settings.Value.HomeStory);
                dataAccess.SetData(7, settings.Value.Id);
                dataAccess.SetData(8, settings.Value.RenovationStatus);
                // The Blank level shows the note without flagging a warning or error on the
                // component.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Blank, Resources.Resources.Warning_PropertySettingsOutputRemoved);
            }
            catch (Exception exc)
            {
                // Exceptions raised while reading the settings appear as an error message on the
                // component rather than propagating.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, exc.Message);
            }
        }

        /// <summary>
        /// A version entry that cannot be read (older files) is tolerated, and the base data is
        /// still read.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // Only a NullReferenceException is caught. base.Read runs on both paths, and other
                // exceptions propagate without reading the base data.
                GH_Version version = reader.GetVersion("AC_ZoneDeconstructSettingsComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The version entry is written before the base data, under the same key that Read
            // queries.
            writer.SetVersion("AC_ZoneDeconstructSettingsComponent", mVersion);

            return base.Write(writer);
        }
    }
}
