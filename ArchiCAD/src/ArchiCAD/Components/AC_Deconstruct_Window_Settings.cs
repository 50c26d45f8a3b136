/*
 * A Grasshopper component that takes one window settings value and splits it into seven outputs:
 * library part name, sill height, anchor point, ID, structural function, position category and
 * renovation status. RegisterOutputParams fixes the order of the outputs, and SolveInstance writes
 * each field to the matching index, so the two methods must change together. Empty or invalid
 * input ends the solve with nothing set, and any exception thrown while reading fields becomes a
 * warning on the component. Write stores version 1.0.0 under a key of this component, and Read
 * looks that key up before handing off to the base class.
 */
using ArchiCAD.PersistentParameters;
using Grasshopper.Kernel.Parameters;
using System;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;
using Window = ArchiCAD.PersistentParameters.Settings.Window;

namespace ArchiCAD.Components
{
    using Resources = ArchiCAD.Resources.Resources;

    public class AC_Deconstruct_Window_Settings : AC_Deconstruct_SettingsComponent
    {
        /// <summary>
        /// Set once in the constructor. Only Write uses it, to stamp saved files; Read never
        /// compares against it.
        /// </summary>
        private readonly GH_Version mVersion;

        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return ArchiCAD.Resources.ImageResources.Settings_Window_extract;
            }
        }
        public override Guid ComponentGuid
        {
            get
            {
                // This fixed identity is how Grasshopper matches saved definitions to this
                // component. Changing it would stop existing files from finding the component.
                return new Guid("{8F632F78-3B05-4B93-9807-6EB84D1048B4}");
            }
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Window
            {
                Name = Resources.AC_Window_Settings_Comp_OParam1_Name,
                NickName = Resources.AC_Window_Settings_Comp_OParam1_NickName,
                Description = Resources.AC_Decons_Window_Settings_Comp_IParams1_Description
            });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Each AddParameter takes the next output index, which SolveInstance relies on: 0
            // library part name, 1 sill height, 2 anchor point, 3 ID, 4 structural function, 5
            // position category, 6 renovation status.
            pManager.AddParameter(new Param_String
            {
                Name = Resources.AC_GDL_Settings_Comp_OParam1_Name,
                NickName = Resources.AC_GDL_Settings_Comp_OParam1_NickName,
                Description = Resources.AC_Decons_GDL_Settings_Comp_OParam1_Description
            });

            pManager.AddParameter(new Param_Number
            {
                Name = Resources.AC_Window_Settings_Comp_IParam1_Name,
                NickName = Resources.AC_Window_Settings_Comp_IParam1_NickName,
                Description = Resources.AC_Window_Settings_Comp_IParam1_Description
            });

            pManager.AddParameter(new Param_Integer
            {
                Name = Resources.AC_Window_Settings_Comp_IParam2_Name,
                NickName = Resources.AC_Window_Settings_Comp_IParam2_NickName,
                Description = Resources.AC_Window_Settings_Comp_IParam2_Description
            });

            pManager.AddParameter(new Param_String
            {
                Name = Resources.AC_Settings_Comp_ID_Name,
                NickName = Resources.AC_Settings_Comp_ID_NickName,
                Description = Resources.AC_Window_Settings_Comp_ID_Description
            });

            pManager.AddParameter(new Param_Integer
            {
                Name = Resources.AC_Settings_Comp_StructuralFunction_Name,
                NickName = Resources.AC_Settings_Comp_StructuralFunction_NickName,
                Description = Resources.AC_Window_Settings_Comp_StructuralFunction_Description
            });

            pManager.AddParameter(new Param_Integer
            {
                Name = Resources.AC_Settings_Comp_Position_Name,
                NickName = Resources.AC_Settings_Comp_Position_NickName,
                Description = Resources.AC_Window_Settings_Comp_Position_Description
            });
            pManager.AddParameter(new Param_Integer
            {
                Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
                NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
                Description = Resources.AC_Window_Settings_Comp_RenovationStatus_Description
            });
        }

        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {
            try
            {
                Settings<Model.Settings.Window> windowSettings = null;
                // GetData returns false when the input holds no usable item, so the solve stops
                // with all outputs empty and no message.
                if (!dataAccess.GetData(0, ref windowSettings)) return;
                // An invalid settings value is skipped silently, with no warning, unlike errors
                // thrown further down.
                if (!windowSettings.IsValid) return;

                // The null-conditional operator means that settings without a library part give a
                // null name here rather than throwing.
                dataAccess.SetData(0, windowSettings.Value.LibPart?.Name);
                dataAccess.SetData(1, windowSettings.Value.SillHeight);
                dataAccess.SetData(2, windowSettings.Value.AnchorPoint);
                dataAccess.SetData(3, windowSettings.Value.Id);
                dataAccess.SetData(4, windowSettings.Value.StructuralFunction);
                dataAccess.SetData(5, windowSettings.Value.PositionCategory);
                dataAccess.SetData(6, windowSettings.Value.RenovationStatus);
            }
            catch (Exception error)
            {
                // Any exception from a field read turns into a warning carrying its message.
                // SetData calls after the failing one are skipped for this run.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, error.Message);
            }
        }

        public AC_Deconstruct_Window_Settings() : base(Resources.AC_Decons_Window_Settings_Comp_Name, Resources.AC_Decons_Window_Settings_Comp_NickName, Resources.AC_Decons_Window_Settings_Comp_Description, Resources.AC_ARCHICAD, Resources.AC_Deconstruct_Settings)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // A NullReferenceException from reading the version is tolerated; the version value
                // itself is not used.
                reader.GetVersion("AC_WindowSettingsDeconstructComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The version written is the 1.0.0 set in the constructor. The key string must stay
            // identical to the one Read looks up.
            writer.SetVersion("AC_WindowSettingsDeconstructComponent", mVersion);
            return base.Write(writer);
        }
    }
}
