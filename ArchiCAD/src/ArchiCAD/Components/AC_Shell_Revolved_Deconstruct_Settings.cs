/*
 * Grasshopper component that takes one revolved shell settings value on its single input and
 * splits it into twelve outputs: model type name, building material, composite, thickness,
 * revolution angle, distortion angle, layer, home story, ID, structural function, position
 * category and renovation status. The two angles, at outputs 4 and 5, are angle parameters
 * defaulting to degrees, and SolveInstance converts each one only when its own output is in degree
 * mode. Output registration order and the SolveInstance indices must stay in step. Write stamps a
 * version under a key for this component, and Read expects the same key before deferring to the
 * base class.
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
    /// Deconstruct_Settings grasshopper component class for revolved shell elements
    /// </summary>
    public sealed class AC_Shell_Revolved_Deconstruct_Settings : AC_Deconstruct_SettingsComponent
    {
        /// <summary>
        /// Version stamped into saved files by Write. The constructor fixes it at 1.0.0, and Read
        /// never checks it.
        /// </summary>
        private readonly GH_Version mVersion;

        protected override System.Drawing.Bitmap Icon => ImageResources.Settings_RevolvedShell_General_extract;

        /// <summary>
        /// This GUID is how saved definitions find this component class, so it must not change if
        /// existing documents are to load.
        /// </summary>
        public override System.Guid ComponentGuid => new System.Guid("{8B13DDB7-E08A-4C0F-9005-8F7A898A68FF}");

        /// <summary>
        /// Initializes a new instance of the <see cref="AC_Shell_Revolved_Deconstruct_Settings" /> class.
        /// </summary>
        public AC_Shell_Revolved_Deconstruct_Settings() : base(Resources.Resources.AC_Decons_Shell_Revolved_Settings_Comp_Name, Resources.Resources.AC_Decons_Shell_Revolved_Settings_Comp_NickName, Resources.Resources.AC_Decons_Shell_Revolved_Settings_Comp_General_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct_Settings)
        {
            // Readonly and assigned only here, so every instance writes the same 1.0.0 stamp.
            mVersion = new GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // The single input, at index 0, holds a whole revolved shell settings object, and
            // SolveInstance reads it.
            pManager.AddParameter(new Shell_Revolved()
            {
                Name = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_OParam1_Name,
                NickName = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Shell_Settings_Comp_IParams1_Description,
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
                Description = Resources.Resources.AC_Decons_Shell_Settings_Comp_Structure_Description,
            });
            // 1
            pManager.AddParameter(new PersistentParameters.Attributes.BuildingMaterial()
            {
                Name = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam1_Name,
                NickName = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam1_NickName,
                Description = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam1_Description
            });
            // 2
            pManager.AddParameter(new PersistentParameters.Attributes.Composite()
            {
                Name = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam1_Name,
                NickName = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam1_NickName,
                Description = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam1_Description
            });
            // 3
            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam2_Name,
                NickName = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam2_NickName,
                Description = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam2_Description
            });
            // 4
            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam4_Name,
                NickName = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam4_NickName,
                Description = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam4_Description,
                AngleParameter = true,
                UseDegrees = true
            });
            // 5
            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam5_Name,
                NickName = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam5_NickName,
                Description = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam5_Description,
                AngleParameter = true,
                UseDegrees = true
            });
            // 6
            pManager.AddParameter(new ArchiCAD.PersistentParameters.Attributes.Layer()
            {
                Name = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam6_Name,
                NickName = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam6_NickName,
                Description = Resources.Resources.AC_Decons_Shell_Revolved_Settings_Comp_Basic_OParam6_Description,
            });
            // 7
            pManager.AddParameter(new ArchiCAD.PersistentParameters.Story()
            {
                Name = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                NickName = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                Description = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_RevolvedShell_Description
            });
            // 8
            pManager.AddParameter(new Param_String()
            {
                Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                Description = Resources.Resources.AC_Shell_Settings_Comp_ID_Description
            });
            // 9
            pManager.AddParameter(new Param_Integer()
            {
                Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                Description = Resources.Resources.AC_Shell_Settings_Comp_StructuralFunction_Description
            });
            // 10
            pManager.AddParameter(new Param_Integer()
            {
                Name = Resources.Resources.AC_Settings_Comp_Position_Name,
                NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
                Description = Resources.Resources.AC_Shell_Settings_Comp_Position_Description
            });
            // 11
            pManager.AddParameter(new Param_Integer()
            {
                Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                Description = Resources.Resources.AC_Shell_Settings_Comp_RenovationStatus_Description
            });
        }

        /// <summary>
        /// For internal use
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {
            try
            {
                // Starts as null. It is dereferenced only after GetData succeeds and IsValid
                // holds.
                ArchiCAD.Types.Settings<Model.Settings.Shell_Revolved> settings = null;
                bool getSettings = dataAccess.GetData(0, ref settings);
                // Output is written only for a value that both arrives and reports itself valid.
                // Otherwise all twelve outputs stay empty for this solve.
                if (getSettings && settings.IsValid)
                {
                    // Each index here must match the registration position in
                    // RegisterOutputParams. Reordering outputs there without updating these calls
                    // would misroute values or fail conversion.
                    dataAccess.SetData(0, settings.Value.ModelTypeName);
                    dataAccess.SetData(1, settings.Value.BuildingMaterial);
                    dataAccess.SetData(2, settings.Value.Composite);
                    dataAccess.SetData(3, settings.Value.Thickness);
                    // The UseDegrees flag of output 4 is read on every solve. In radian mode
                    // RevAng is passed through unchanged; in degree mode it goes through
                    // AC_Utility.Math.ToDegrees. The cast assumes output 4 is still a
                    // Param_Number, and otherwise the exception reaches the catch below.
                    dataAccess.SetData(4, ((Param_Number)Params.Output[4]).UseDegrees ? AC_Utility.Math.ToDegrees(settings.Value.RevAng) : settings.Value.RevAng);
                    // Converted independently of output 4, so the two angle outputs can use
                    // different units at the same time.
                    dataAccess.SetData(5, ((Param_Number)Params.Output[5]).UseDegrees ? AC_Utility.Math.ToDegrees(settings.Value.DistortionAng) : settings.Value.DistortionAng);
                    // From here on, the indices are one higher than in the roof component because
                    // of the second angle output at 5.
                    dataAccess.SetData(6, settings.Value.Layer);
                    dataAccess.SetData(7, settings.Value.HomeStory);
                    dataAccess.SetData(8, settings.Value.Id);
                    dataAccess.SetData(9, settings.Value.StructuralFunction);
                    dataAccess.SetData(10, settings.Value.PositionCategory);
                    dataAccess.SetData(11, settings.Value.RenovationStatus);
                }
            }
            catch (System.Exception e)
            {
                // Any exception from reading the settings or setting outputs becomes an error
                // message on the component instead of propagating.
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
                // The version read here is discarded, so any stored value is accepted. The call
                // serves only as a gate before base.Read.
                reader.GetVersion("AC_Shell_RevolvedDeconsSettingsComponent");
            }
            catch (System.NullReferenceException)
            {
                // Returning false bypasses base.Read, so the base class restores nothing for this
                // instance.
                return false;
            }

            return base.Read(reader);
        }

        /// <summary>
        /// For internal use
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // The key must equal the one Read looks up, or saved components would fail to load.
            // The version is written before base.Write adds its own data to the same writer.
            writer.SetVersion("AC_Shell_RevolvedDeconsSettingsComponent", mVersion);
            return base.Write(writer);
        }
    }
}
