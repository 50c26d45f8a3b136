/*
 * Builds a zone settings object in Grasshopper from up to nine optional inputs and outputs it on a
 * single parameter. SolveInstance starts from a default zone and copies in each input that has
 * data, unwrapping the Grasshopper wrapper types, so inputs left empty keep the zone's defaults.
 * Any exception raised along the way is shown as an error on the component, and the output is set
 * to null. Write stores a version under a fixed key ahead of the base data, and Read reads that
 * key back.
 */
using System;
using System.Drawing;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Settings;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParams;
using ArchiCAD.Types;
using AC_Resources = ArchiCAD.Resources.Resources;

namespace ArchiCAD.Components
{
    [Obsolete]
    public sealed class AC_Zone_Settings_V1 : AC_SettingsComponent
    {
        /// <summary>
        /// Version 1.0.0, written by Write under "AC_ZoneSettingsComponent"; Read does not compare
        /// against it.
        /// </summary>
        private readonly GH_IO.Types.GH_Version mVersion;

        #region GH_Component Overrides
        protected override Bitmap Icon
        {
            get
            {
                return Resources.ImageResources.Settings_Zone;
            }
        }

        public override Guid ComponentGuid
        {
            get
            {
                // Grasshopper matches saved components to classes by ComponentGuid, so changing
                // this value would stop existing documents from finding this component.
                return new Guid("{A8ABF4D4-AC58-4EDB-B4D8-386169D60CF7}");
            }
        }

        public override GH_Exposure Exposure
        {
            get
            {
                // Hidden exposure keeps the component off the toolbar, while documents that
                // already contain it can still use it.
                return GH_Exposure.hidden;
            }
        }
        #endregion GH_Component Overrides

        public AC_Zone_Settings_V1() :
            base
            (
                AC_Resources.AC_Zone_Settings_Comp_Name,
                AC_Resources.AC_Zone_Settings_Comp_NickName,
                AC_Resources.AC_Zone_Settings_Comp_Description,
                AC_Resources.AC_ARCHICAD,
                AC_Resources.AC_Settings
            )
        {
            mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        #region AC_SettingsComponent Implementations
        /// <summary>
        /// Registration order fixes the input indices that SolveInstance reads: 0 category, 1 and 2
        /// strings, 3 and 4 numbers, 5 layer, 6 ID, 7 renovation status, 8 property settings. The
        /// resource names are numbered differently from the indices (IParam3 is index 0), so
        /// reordering these lines and the reads below must be done together. Every input is
        /// optional, so a missing one only leaves a default.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new ArchiCAD.PersistentParameters.Attributes.ZoneCategory() { Name = AC_Resources.AC_Zone_Settings_Comp_IParam3_Name, NickName = AC_Resources.AC_Zone_Settings_Comp_IParam3_NickName, Description = AC_Resources.AC_Zone_Settings_Comp_IParam3_Description, Optional = true });
            pManager.AddParameter(new Param_String() { Name = AC_Resources.AC_Zone_Settings_Comp_IParam1_Name, NickName = AC_Resources.AC_Zone_Settings_Comp_IParam1_NickName, Description = AC_Resources.AC_Zone_Settings_Comp_IParam1_Description, Optional = true });
            pManager.AddParameter(new Param_String() { Name = AC_Resources.AC_Zone_Settings_Comp_IParam2_Name, NickName = AC_Resources.AC_Zone_Settings_Comp_IParam2_NickName, Description = AC_Resources.AC_Zone_Settings_Comp_IParam2_Description, Optional = true });
            pManager.AddParameter(new Param_Number() { Name = AC_Resources.AC_Zone_Settings_Comp_IParam4_Name, NickName = AC_Resources.AC_Zone_Settings_Comp_IParam4_NickName, Description = AC_Resources.AC_Zone_Settings_Comp_IParam4_Description, Optional = true });
            pManager.AddParameter(new Param_Number() { Name = AC_Resources.AC_Zone_Settings_Comp_IParam5_Name, NickName = AC_Resources.AC_Zone_Settings_Comp_IParam5_NickName, Description = AC_Resources.AC_Zone_Settings_Comp_IParam5_Description, Optional = true });
            pManager.AddParameter(new ArchiCAD.PersistentParameters.Attributes.Layer() { Name = AC_Resources.AC_Zone_Settings_Comp_IParam6_Name, NickName = AC_Resources.AC_Zone_Settings_Comp_IParam6_NickName, Description = AC_Resources.AC_Zone_Settings_Comp_IParam6_Description, Optional = true });
            pManager.AddParameter(new Param_String() { Name = AC_Resources.AC_Settings_Comp_ID_Name, NickName = AC_Resources.AC_Settings_Comp_ID_NickName, Description = AC_Resources.AC_Zone_Settings_Comp_ID_Description, Optional = true });
            pManager.AddParameter(new Param_Integer() { Name = AC_Resources.AC_Settings_Comp_RenovationStatus_Name, NickName = AC_Resources.AC_Settings_Comp_RenovationStatus_NickName, Description = AC_Resources.AC_Zone_Settings_Comp_RenovationStatus_Description, Optional = true });
            pManager.AddParameter(new PersistentParams.AC_Property_Settings() { Name = AC_Resources.AC_Settings_Comp_PropertySettings_IParam_Name, NickName = AC_Resources.AC_Settings_Comp_PropertySettings_IParam_NickName, Description = AC_Resources.AC_Settings_Comp_PropertySettings_IParam_Description, Optional = true });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // The single output at index 0 carries the built zone, or null after an error.
            pManager.AddParameter(new ArchiCAD.PersistentParameters.Settings.Zone() { Name = AC_Resources.AC_Zone_Settings_Comp_OParam1_Name, NickName = AC_Resources.AC_Zone_Settings_Comp_OParam1_NickName, Description = AC_Resources.AC_Zone_Settings_Comp_OParam1_Description });
        }

        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {
            try
            {
                // A new zone is made on each solve, so values from earlier solves never carry
                // over.
                ArchiCAD.Model.Settings.Zone zone = new ArchiCAD.Model.Settings.Zone();

                Ref<ArchiCAD.Model.Attributes.ZoneCategory> category = null;
                // GetData returns false for an empty optional input, which leaves the property at
                // the zone's default; the wrapper is unwrapped through Value only when data was
                // found.
                if (dataAccess.GetData(0, ref category))
                {
                    zone.Category = category.Value;
                }

                string number = string.Empty;
                if (dataAccess.GetData(1, ref number))
                {
                    zone.RoomName = number;
                }

                string name = string.Empty;
                if (dataAccess.GetData(2, ref name))
                {
                    zone.RoomNumber = name;
                }

                // Numbers arrive as GH_Number and are unwrapped through Value; the ID string and
                // the renovation-status integer below follow the same pattern.
                GH_Number height = null;
                if (dataAccess.GetData(3, ref height))
                {
                    zone.Height = height.Value;
                }

                GH_Number thickness = null;
                if (dataAccess.GetData(4, ref thickness))
                {
                    zone.SubfloorThickness = thickness.Value;
                }

                Ref<ArchiCAD.Model.Attributes.Layer> layer = null;
                if (dataAccess.GetData(5, ref layer))
                {
                    zone.Layer = layer.Value;
                }

                GH_String id = null;
                if (dataAccess.GetData(6, ref id))
                {
                    zone.Id = id.Value;
                }

                GH_Integer renovationStatus = null;
                if (dataAccess.GetData(7, ref renovationStatus))
                {
                    zone.RenovationStatus = renovationStatus.Value;
                }

                AC_PropertySettings propertySettings = null;
                if (dataAccess.GetData(8, ref propertySettings))
                {
                    zone.PropertySettings = propertySettings.Value;
                }

                // Reached only when every read completed without throwing.
                dataAccess.SetData(0, zone);
            }
            catch(Exception e)
            {
                // The exception message appears on the component and the output is cleared to
                // null, so downstream components receive no zone rather than a half-filled one.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
                dataAccess.SetData(0, null);
            }
        }
        #endregion AC_SettingsComponent Implementations

        #region (De)Serialization
        /// <summary>
        /// If reading the version throws a NullReferenceException, Read still reads the base
        /// component data.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // The returned version is neither stored nor compared with mVersion, and the
                // result of Read comes from base.Read on both paths.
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
            // The version goes under the same key that Read asks for, before the base component
            // data.
            writer.SetVersion("AC_ZoneSettingsComponent", mVersion);
            return base.Write(writer);
        }
        #endregion (De)Serialization
    }
}
