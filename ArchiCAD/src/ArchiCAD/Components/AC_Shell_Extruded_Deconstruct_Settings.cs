/*
 * Grasshopper component that takes one extruded shell settings value on its single input and
 * splits it into thirteen outputs: model type name, building material, composite, thickness, three
 * angles, layer, home story, ID, structural function, position category and renovation status. The
 * three angles are beginning plane tilt, distortion angle and end plane tilt, at outputs 4 to 6.
 * They are angle parameters defaulting to degrees, and each is converted only if its own output is
 * still in degree mode. RegisterOutputParams fixes the index of every output, and SolveInstance
 * writes to those same indices. Write and Read share a version key, so saving and loading
 * round-trip through the base class.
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
    /// Decontruct_Settings grasshopper component class for Extrude shell elements
    /// </summary>
    public sealed class AC_Shell_Extruded_Deconstruct_Settings : AC_Deconstruct_SettingsComponent
    {
        /// <summary>
        /// Version stamped into saved files by Write. The constructor fixes it at 1.0.0, and Read
        /// does not compare against it.
        /// </summary>
        private readonly GH_Version mVersion;

        protected override System.Drawing.Bitmap Icon => ImageResources.Settings_ExtrudedShell_extract;

        /// <summary>
        /// Saved definitions refer to this component by this GUID, so it must stay constant for
        /// existing documents to reload it.
        /// </summary>
        public override System.Guid ComponentGuid => new System.Guid("{8AE51644-EED9-4350-9977-B94A18A6BC62}");

        /// <summary>
        /// Initializes a new instance of the <see cref="AC_Shell_Extruded_Deconstruct_Settings" /> class.
        /// </summary>
        public AC_Shell_Extruded_Deconstruct_Settings() : base(Resources.Resources.AC_Decons_Shell_Extruded_Settings_Comp_Name, Resources.Resources.AC_Decons_Shell_Extruded_Settings_Comp_NickName, Resources.Resources.AC_Decons_Shell_Extruded_Settings_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct_Settings)
        {
            // Readonly and assigned only here, so every instance writes version 1.0.0.
            mVersion = new GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Single input at index 0 that SolveInstance reads. It holds an entire extruded shell
            // settings object.
            pManager.AddParameter(new Shell_Extruded()
            {
                Name = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_OParam1_Name,
                NickName = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_OParam1_NickName,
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
                Name = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam1_Name,
                NickName = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam1_NickName,
                Description = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam1_Description
            });
            // 2
            pManager.AddParameter(new PersistentParameters.Attributes.Composite()
            {
                Name = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam1_Name,
                NickName = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam1_NickName,
                Description = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam1_Description
            });
            // 3
            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam2_Name,
                NickName = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam2_NickName,
                Description = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam2_Description
            });
            // 4
            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam4_Name,
                NickName = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam4_NickName,
                Description = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam4_Description,
                AngleParameter = true,
                UseDegrees = true
            });
            // 5
            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam5_Name,
                NickName = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam5_NickName,
                Description = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam5_Description,
                AngleParameter = true,
                UseDegrees = true
            });
            // 6
            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam6_Name,
                NickName = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam6_NickName,
                Description = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam6_Description,
                AngleParameter = true,
                UseDegrees = true
            });
            // 7
            pManager.AddParameter(new ArchiCAD.PersistentParameters.Attributes.Layer()
            {
                Name = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam7_Name,
                NickName = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam7_NickName,
                Description = Resources.Resources.AC_Decons_Shell_Extruded_Settings_Comp_Basic_OParam7_Description,
            });
            // 8
            pManager.AddParameter(new ArchiCAD.PersistentParameters.Story()
            {
                Name = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                NickName = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                Description = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_ExtrudedShell_Description
            });
            // 9
            pManager.AddParameter(new Param_String()
            {
                Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                Description = Resources.Resources.AC_Shell_Settings_Comp_ID_Description
            });
            // 10
            pManager.AddParameter(new Param_Integer()
            {
                Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                Description = Resources.Resources.AC_Shell_Settings_Comp_StructuralFunction_Description
            });
            // 11
            pManager.AddParameter(new Param_Integer()
            {
                Name = Resources.Resources.AC_Settings_Comp_Position_Name,
                NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
                Description = Resources.Resources.AC_Shell_Settings_Comp_Position_Description
            });
            // 12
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
                ArchiCAD.Types.Settings<Model.Settings.Shell_Extruded> settings = null;
                bool getSettings = dataAccess.GetData(0, ref settings);
                // Both conditions must hold before any output is set. An empty input, or a
                // settings value that reports itself invalid, leaves all thirteen outputs empty
                // for this solve.
                if (getSettings && settings.IsValid)
                {
                    // Every SetData index must equal the position of the matching parameter in
                    // RegisterOutputParams. Inserting or reordering an output there requires
                    // shifting these calls too.
                    dataAccess.SetData(0, settings.Value.ModelTypeName);
                    dataAccess.SetData(1, settings.Value.BuildingMaterial);
                    dataAccess.SetData(2, settings.Value.Composite);
                    dataAccess.SetData(3, settings.Value.Thickness);
                    // Each angle output is checked on its own. If the user sets only output 4 to
                    // radians, BegPlaneTilt goes out raw while outputs 5 and 6 still pass through
                    // AC_Utility.Math.ToDegrees. The cast relies on output 4 staying a
                    // Param_Number, and a mismatch throws into the catch below.
                    dataAccess.SetData(4, ((Param_Number)Params.Output[4]).UseDegrees ? AC_Utility.Math.ToDegrees(settings.Value.BegPlaneTilt) : settings.Value.BegPlaneTilt);
                    // Same per-output degree check as the line above, applied to DistortionAng
                    // through output 5.
                    dataAccess.SetData(5, ((Param_Number)Params.Output[5]).UseDegrees ? AC_Utility.Math.ToDegrees(settings.Value.DistortionAng) : settings.Value.DistortionAng);
                    // Same check again for EndPlaneTilt through output 6. Adding another angle
                    // output means repeating this pattern with its own index.
                    dataAccess.SetData(6, ((Param_Number)Params.Output[6]).UseDegrees ? AC_Utility.Math.ToDegrees(settings.Value.EndPlaneTilt) : settings.Value.EndPlaneTilt);
                    // From here on, the indices are two higher than in the roof component because
                    // of the extra angle outputs at 5 and 6.
                    dataAccess.SetData(7, settings.Value.Layer);
                    dataAccess.SetData(8, settings.Value.HomeStory);
                    dataAccess.SetData(9, settings.Value.Id);
                    dataAccess.SetData(10, settings.Value.StructuralFunction);
                    dataAccess.SetData(11, settings.Value.PositionCategory);
                    dataAccess.SetData(12, settings.Value.RenovationStatus);
                }
            }
            catch (System.Exception e)
            {
                // Any exception from reading the settings or setting outputs is shown as an error
                // on the component instead of leaving the solve.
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
                // The returned version is ignored, so any stored value passes. Only an exception
                // stops the load.
                reader.GetVersion("AC_Shell_ExtrudedDeconsSettingsComponent");
            }
            catch (System.NullReferenceException)
            {
                // Returning false skips base.Read, so none of the base class state is restored
                // from the file.
                return false;
            }

            return base.Read(reader);
        }

        /// <summary>
        /// For internal use
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // The key must be the same string Read looks up. The version is written first, and
            // base.Write then adds its own data to the same writer.
            writer.SetVersion("AC_Shell_ExtrudedDeconsSettingsComponent", mVersion);
            return base.Write(writer);
        }
    }
}
