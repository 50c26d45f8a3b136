/*
 * Splits a window settings item into separate values for a hidden, deprecated Grasshopper
 * component. SolveInstance reads the single settings input and stops with empty outputs when the
 * item is missing or invalid. Otherwise it writes the library part name, sill height, anchor
 * point, ID, structural function, position category and renovation status to outputs 0 to 6, in
 * registration order. It then adds a blank-level note about the removed property settings output,
 * and reports any exception as an error. Read and Write wrap the base serialization with a version
 * entry keyed AC_WindowSettingsDeconstructComponent.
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
    public class AC_Deconstruct_Window_Settings_V1 : AC_Deconstruct_SettingsComponent
    {
        /// <summary>
        /// Version that Write stores under the AC_WindowSettingsDeconstructComponent key; the
        /// constructor fixes it at 1.0.0.
        /// </summary>
        private readonly GH_Version mVersion;

        protected override Bitmap Icon => ImageResources.Settings_Window_extract;

        /// <summary>
        /// Saved documents locate this component by this GUID, so changing it would break loading
        /// of existing files.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{823E2A8C-55F8-4119-A159-80D54DDADA9A}");
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        public AC_Deconstruct_Window_Settings_V1() :
            base(Resources.Resources.AC_Decons_Window_Settings_Comp_Name,
                 Resources.Resources.AC_Decons_Window_Settings_Comp_NickName,
                 Resources.Resources.AC_Decons_Window_Settings_Comp_Description,
                 Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct_Settings)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // This is the only input, and SolveInstance reads it at index 0. No base inputs are
            // registered here.
            pManager.AddParameter(new PersistentParameters.Settings.Window
            {
                Name = Resources.Resources.AC_Window_Settings_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Window_Settings_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Window_Settings_Comp_IParams1_Description
            });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // SolveInstance writes outputs by index, so registration order matters: 0 library part
            // name, 1 sill height, 2 anchor point, 3 ID, 4 structural function, 5 position, 6
            // renovation status. Reordering these registrations requires the same change to the
            // SetData indices.
            pManager.AddParameter(new Param_String
            {
                Name = Resources.Resources.AC_GDL_Settings_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_GDL_Settings_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_GDL_Settings_Comp_OParam1_Description
            });
            pManager.AddParameter(new Param_Number
            {
                Name = Resources.Resources.AC_Window_Settings_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Window_Settings_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Window_Settings_Comp_IParam1_Description
            });
            pManager.AddParameter(new Param_Integer
            {
                Name = Resources.Resources.AC_Window_Settings_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Window_Settings_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Window_Settings_Comp_IParam2_Description
            });
            pManager.AddParameter(new Param_String
            {
                Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                Description = Resources.Resources.AC_Window_Settings_Comp_ID_Description
            });
            pManager.AddParameter(new Param_Integer
            {
                Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                Description = Resources.Resources.AC_Window_Settings_Comp_StructuralFunction_Description
            });
            pManager.AddParameter(new Param_Integer
            {
                Name = Resources.Resources.AC_Settings_Comp_Position_Name,
                NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
                Description = Resources.Resources.AC_Window_Settings_Comp_Position_Description
            });
            pManager.AddParameter(new Param_Integer
            {
                Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                Description = Resources.Resources.AC_Window_Settings_Comp_RenovationStatus_Description
            });
            // This parameter occupies output index 7. SolveInstance writes only indices 0 to 6, so
            // this output receives no data.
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
                // Stays null until GetData fills it. A false return means no usable item arrived,
                // and the method returns with every output empty.
                Settings<Model.Settings.Window> settings = null;
                if (!dataAccess.GetData(0, ref settings))
                    return;

                // An invalid settings item also ends the solve with no outputs, before Value is
                // read.
                if (!settings.IsValid)
                    return;

                // The null-conditional operator gives a null name output when no library part is
                // set, instead of throwing.
                dataAccess.SetData(0, settings.Value.LibPart?.Name);
                dataAccess.SetData(1, settings.Value.SillHeight);
                dataAccess.SetData(2, settings.Value.AnchorPoint);
                dataAccess.SetData(3, settings.Value.Id);
                dataAccess.SetData(4, settings.Value.StructuralFunction);
                dataAccess.SetData(5, settings.Value.PositionCategory);
                dataAccess.SetData(6, settings.Value.RenovationStatus);
                // The Blank level shows the note without putting the component into a warning or
                // error state.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Blank, Resources.Resources.Warning_PropertySettingsOutputRemoved);
            }
            catch (Exception exc)
            {
                // Any exception raised while reading the settings is shown as an error message on
                // the component instead of propagating.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, exc.Message);
            }
        }

        /// <summary>
        /// A version entry that cannot be read (an older file) is tolerated, and the base data is
        /// still read.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            // Only a NullReferenceException is caught, and base.Read runs on both paths. Other
            // exceptions propagate without the base data being read.
            try
            {
                // The version value is read but not compared.
                GH_Version version = reader.GetVersion("AC_WindowSettingsDeconstructComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The version entry is written ahead of the base data, using the key that Read
            // expects.
            writer.SetVersion("AC_WindowSettingsDeconstructComponent", mVersion);

            return base.Write(writer);
        }
    }
}
