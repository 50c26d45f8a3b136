using System;
using ArchiCAD.Model;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using GH_IO.Types;
using GH_IO.Serialization;
using ArchiCAD.Model.Settings;

namespace ArchiCAD.Components
{
    /// <summary>
    /// Component is responsible for retrieving Zone settings from elements,
    /// which are present in model.
    /// </summary>
    public sealed class AC_Zone_Deconstruct_Settings : AC_Deconstruct_SettingsComponent
    {
        #region Properties

        /// <summary>
        /// Icon which represents this type of component
        /// </summary>
        protected override System.Drawing.Bitmap Icon => ImageResources.Settings_Zone_extract;

        /// <summary>
        /// Component unique identifier
        /// </summary>
        public override System.Guid ComponentGuid => new System.Guid("{8FA97D41-3A0A-4B45-BA45-EAFBD9460183}");
        #endregion

        /// <summary>
        /// Component version number
        /// </summary>
        private readonly GH_Version mVersion;

        #region Constructors

        /// <summary>
        /// Component category 
        /// </summary>
        public AC_Zone_Deconstruct_Settings()
          : base(Resources.Resources.AC_Decons_Zone_Settings_Comp_Name,
                Resources.Resources.AC_Decons_Zone_Settings_Comp_NickName,
                Resources.Resources.AC_Decons_Zone_Settings_Comp_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Deconstruct_Settings)
        {
            // Written into the file by Write under the key read back in Read; raise it only when
            // the stored layout changes, since older files keep the older number.
            mVersion = new GH_Version(1, 0, 0);
        }
        #endregion

        #region Grasshopper methods

        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Zone settings
            pManager.AddParameter(new PersistentParameters.Settings.Zone()
            {
                Name = Resources.Resources.AC_Zone_Settings_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Zone_Settings_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Zone_Settings_Comp_IParams1_Description
            });
        }

        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Category
            // Parameter to set category of Zone object.
            pManager.AddParameter(new PersistentParameters.Attributes.ZoneCategory() { Name = Resources.Resources.AC_Zone_Settings_Comp_IParam3_Name, NickName = Resources.Resources.AC_Zone_Settings_Comp_IParam3_NickName, Description = Resources.Resources.AC_Zone_Settings_Comp_IParam3_Description, Optional = true });

            // Room name
            // Parameter to set name of the room.
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_String() { Name = Resources.Resources.AC_Zone_Settings_Comp_IParam1_Name, NickName = Resources.Resources.AC_Zone_Settings_Comp_IParam1_NickName, Description = Resources.Resources.AC_Zone_Settings_Comp_IParam1_Description });

            // Room number
            // Parameter to set ID in name of the room.
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_String() { Name = Resources.Resources.AC_Zone_Settings_Comp_IParam2_Name, NickName = Resources.Resources.AC_Zone_Settings_Comp_IParam2_NickName, Description = Resources.Resources.AC_Zone_Settings_Comp_IParam2_Description, Optional = true });

            // Height
            // Parameter to set height of the room.
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Number() { Name = Resources.Resources.AC_Zone_Settings_Comp_IParam4_Name, NickName = Resources.Resources.AC_Zone_Settings_Comp_IParam4_NickName, Description = Resources.Resources.AC_Zone_Settings_Comp_IParam4_Description });

            // SubfloorThickness
            // Parameter to set subfloor thickness of the room.
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Number() { Name = Resources.Resources.AC_Zone_Settings_Comp_IParam5_Name, NickName = Resources.Resources.AC_Zone_Settings_Comp_IParam5_NickName, Description = Resources.Resources.AC_Zone_Settings_Comp_IParam5_Description });

            // Layer
            pManager.AddParameter(new ArchiCAD.PersistentParameters.Attributes.Layer() { Name = Resources.Resources.AC_Zone_Settings_Comp_IParam6_Name, NickName = Resources.Resources.AC_Zone_Settings_Comp_IParam6_NickName, Description = Resources.Resources.AC_Decons_Zone_Settings_Comp_OParam6_Description });

            // Story Param
            pManager.AddParameter(new PersistentParameters.Story() { Name = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name, NickName = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName, Description = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Zone_Description });

            // Matchable ID
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_String() { Name = Resources.Resources.AC_Settings_Comp_ID_Name, NickName = Resources.Resources.AC_Settings_Comp_ID_NickName, Description = Resources.Resources.AC_Zone_Settings_Comp_ID_Description });

            // Renovation status
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer() { Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name, NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName, Description = Resources.Resources.AC_Zone_Settings_Comp_RenovationStatus_Description });

        }

        /// <summary>
        /// The method that actually performs the work.
        /// Takes one input parameter ( _Zone) and sets the other parameters
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {
            // Any failure while unpacking settings becomes a component error message instead of
            // leaving the exception to the host.
            try
            {
                Types.Settings<Model.Settings.Zone> settingsParam = null;
                // GetData is checked first, so IsValid is only read when an item was actually
                // supplied; an absent or invalid input returns early and leaves all nine outputs
                // empty.
                if (!dataAccess.GetData(0, ref settingsParam) || !settingsParam.IsValid)
                {
                    return;
                }

                // The nine SetData calls below follow the order of RegisterOutputParams: 0
                // category, 1 room name, 2 room number, 3 height, 4 subfloor thickness, 5 layer, 6
                // story, 7 ID, 8 renovation status. Reordering or inserting an output means
                // renumbering every index here.
                var settings = settingsParam.Value;

                dataAccess.SetData(0, settings.Category);
                dataAccess.SetData(1, settings.RoomName);
                dataAccess.SetData(2, settings.RoomNumber);
                dataAccess.SetData(3, settings.Height);
                dataAccess.SetData(4, settings.SubfloorThickness);
                dataAccess.SetData(5, settings.Layer);
                dataAccess.SetData(6, settings.HomeStory);
                dataAccess.SetData(7, settings.Id);
                dataAccess.SetData(8, settings.RenovationStatus);
            }
            catch (Exception ex)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
            }
        }
        #endregion

        #region Serialization

        /// <summary>
        /// Method responsible for reading settings.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            // GetVersion is only used to detect whether this component's version entry exists; the
            // returned version is not compared to anything.
            try
            {
                // Get values written in previous version
                reader.GetVersion("AC_ZoneDeconstructSettingsComponent");
            }
            catch (NullReferenceException)
            {
                // This is to allow backwards compatibility
                return base.Read(reader);
            }
            // The base class reads its own data whether or not the version entry was found.
            return base.Read(reader);
        }

        /// <summary>
        /// Method responsible for writing settings.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // Set component version
            writer.SetVersion("AC_ZoneDeconstructSettingsComponent", mVersion);
            // The version is set before the base writes, so Read finds it under the same key.
            return base.Write(writer);
        }
        #endregion
    }
}
