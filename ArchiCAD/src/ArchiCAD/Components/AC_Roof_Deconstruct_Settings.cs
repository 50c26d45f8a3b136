/*
 * Grasshopper component that takes one roof settings value on its single input and splits it into
 * eleven outputs: type name, building material, composite, thickness, edge angle, layer, home
 * story, ID, structural function, position category and renovation status. RegisterOutputParams
 * fixes the output order, and SolveInstance writes each field to the matching index, so the two
 * lists must change together. The edge angle output is an angle parameter that defaults to
 * degrees, and SolveInstance reads that flag on every solve. Write stamps a version under a key
 * for this component before handing off to the base class, and Read looks up the same key before
 * handing off.
 */
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using AC_Utility = ArchiCAD.AC_Utility;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;

namespace ArchiCAD.Components
{
    /// <summary>
    /// Deconstruct_Settings grasshopper component class for roof elements
    /// </summary>
    public sealed class AC_Roof_Deconstruct_Settings : AC_Deconstruct_SettingsComponent
    {
        /// <summary>
        /// Version stamped into saved files by Write. The constructor fixes it at 1.0.0, and Read
        /// never compares against it.
        /// </summary>
        private readonly GH_Version mVersion;

        protected override System.Drawing.Bitmap Icon => ImageResources.Settings_Roof_extract;

        /// <summary>
        /// Grasshopper matches placed components in saved definitions to this class through this
        /// GUID, so changing it would orphan existing instances.
        /// </summary>
        public override System.Guid ComponentGuid => new System.Guid("{8AD94E46-F827-46FD-AA51-B578CD9CB467}");

        /// <summary>
        /// Initializes a new instance of the <see cref="AC_Roof_Deconstruct_Settings" /> class.
        /// </summary>
        public AC_Roof_Deconstruct_Settings() : base(Resources.Resources.AC_Decons_Roof_Settings_Comp_Name, Resources.Resources.AC_Decons_Roof_Settings_Comp_NickName, Resources.Resources.AC_Decons_Roof_Settings_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct_Settings)
        {
            // The field is readonly and set only here, so every instance writes the same 1.0.0
            // stamp.
            mVersion = new GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // This is the only input, at index 0, and SolveInstance reads it. It carries a whole
            // roof settings object, not separate values.
            pManager.AddParameter(new Roof()
            {
                Name = Resources.Resources.AC_Roof_Settings_Comp_Basic_OParam1_Name,
                NickName = Resources.Resources.AC_Roof_Settings_Comp_Basic_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Roof_Settings_Comp_IParams1_Description,
            });
        }

        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // 0
            pManager.AddParameter(new Param_String()
            {
                Name = Resources.Resources.AC_Decons_Settings_Comp_Structure_Name,
                NickName = Resources.Resources.AC_Decons_Settings_Comp_Structure_NickName,
                Description = Resources.Resources.AC_Decons_Roof_Settings_Comp_Structure_Description,
            });
            // 1
            pManager.AddParameter(new PersistentParameters.Attributes.BuildingMaterial()
            {
                Name = Resources.Resources.AC_Roof_Settings_Comp_Basic_IParam1_Name,
                NickName = Resources.Resources.AC_Roof_Settings_Comp_Basic_IParam1_NickName,
                Description = Resources.Resources.AC_Roof_Settings_Comp_Basic_IParam1_Description
            });
            // 2
            pManager.AddParameter(new PersistentParameters.Attributes.Composite()
            {
                Name = Resources.Resources.AC_Roof_Settings_Comp_Composite_IParam1_Name,
                NickName = Resources.Resources.AC_Roof_Settings_Comp_Composite_IParam1_NickName,
                Description = Resources.Resources.AC_Roof_Settings_Comp_Composite_IParam1_Description
            });
            // 3
            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.Resources.AC_Roof_Settings_Comp_Basic_IParam2_Name,
                NickName = Resources.Resources.AC_Roof_Settings_Comp_Basic_IParam2_NickName,
                Description = Resources.Resources.AC_Roof_Settings_Comp_Basic_IParam2_Description
            });
            // 4
            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.Resources.AC_Roof_Settings_Comp_Basic_IParam3_Name,
                NickName = Resources.Resources.AC_Roof_Settings_Comp_Basic_IParam3_NickName,
                Description = Resources.Resources.AC_Roof_Settings_Comp_Basic_IParam3_Description,
                AngleParameter = true,
                UseDegrees = true
            });
            // 5
            pManager.AddParameter(new ArchiCAD.PersistentParameters.Attributes.Layer()
            {
                Name = Resources.Resources.AC_Roof_Settings_Comp_Basic_IParam4_Name,
                NickName = Resources.Resources.AC_Roof_Settings_Comp_Basic_IParam4_NickName,
                Description = Resources.Resources.AC_Decons_Roof_Settings_Comp_Basic_OParam4_Description,
            });
            // 6
            pManager.AddParameter(new ArchiCAD.PersistentParameters.Story()
            {
                Name = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                NickName = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                Description = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Roof_Description
            });
            // 7
            pManager.AddParameter(new Param_String()
            {
                Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                Description = Resources.Resources.AC_Roof_Settings_Comp_ID_Description
            });
            // 8
            pManager.AddParameter(new Param_Integer()
            {
                Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                Description = Resources.Resources.AC_Roof_Settings_Comp_StructuralFunction_Description
            });
            // 9
            pManager.AddParameter(new Param_Integer()
            {
                Name = Resources.Resources.AC_Settings_Comp_Position_Name,
                NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
                Description = Resources.Resources.AC_Roof_Settings_Comp_Position_Description
            });
            // 10
            pManager.AddParameter(new Param_Integer()
            {
                Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                Description = Resources.Resources.AC_Roof_Settings_Comp_RenovationStatus_Description
            });
        }

        /// <summary>
        /// For internal use
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {
            try
            {
                // Starts as null. When GetData reports no data, the value is never dereferenced,
                // because the if below guards every use.
                ArchiCAD.Types.Settings<Model.Settings.Roof> settings = null;
                bool getSettings = dataAccess.GetData(0, ref settings);
                // If no settings arrive, no SetData call runs, so all outputs stay empty for this
                // solve.
                if (getSettings)
                {
                    // Each index must equal the position of the matching parameter in
                    // RegisterOutputParams. If the registration order changes without updating
                    // these calls, values go to the wrong outputs or fail type conversion.
                    dataAccess.SetData(0, settings.Value.RoofTypeName);
                    dataAccess.SetData(1, settings.Value.BuildingMaterial);
                    dataAccess.SetData(2, settings.Value.Composite);
                    dataAccess.SetData(3, settings.Value.Thickness);
                    // UseDegrees is read at solve time. When the user switches this output to
                    // radians, EdgeAngle passes through unchanged. In the default degree mode it
                    // goes through AC_Utility.Math.ToDegrees. The cast assumes output 4 is still a
                    // Param_Number. If it is not, the InvalidCastException ends up in the catch
                    // below.
                    dataAccess.SetData(4, ((Param_Number)Params.Output[4]).UseDegrees ? AC_Utility.Math.ToDegrees(settings.Value.EdgeAngle) : settings.Value.EdgeAngle);
                    dataAccess.SetData(5, settings.Value.Layer);
                    dataAccess.SetData(6, settings.Value.HomeStory);
                    dataAccess.SetData(7, settings.Value.Id);
                    dataAccess.SetData(8, settings.Value.StructuralFunction);
                    dataAccess.SetData(9, settings.Value.PositionCategory);
                    dataAccess.SetData(10, settings.Value.RenovationStatus);
                }
            }
            catch (System.Exception e)
            {
                // Any exception from reading the settings or setting outputs becomes an error
                // message on the component instead of propagating out of the solve.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
            }
        }

        /// <summary>
        /// For internal use
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The returned version is discarded, so any stored version value is accepted. This
                // call only acts as a gate before base.Read.
                reader.GetVersion("AC_RoofDeconsSettingsComponent");
            }
            catch (System.NullReferenceException)
            {
                // Returning false here skips base.Read entirely, so none of the base class state
                // is restored for this instance.
                return false;
            }

            return base.Read(reader);
        }

        /// <summary>
        /// For internal use
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // The key must match the one Read looks up exactly, or every load of a saved component
            // would take the failure path. The version is written before base.Write adds its own
            // data to the same writer.
            writer.SetVersion("AC_RoofDeconsSettingsComponent", mVersion);
            return base.Write(writer);
        }
    }
}
