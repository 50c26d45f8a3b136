/*
 * Grasshopper component that takes one beam settings item and spreads its fields over seventeen
 * outputs: structure name, building material, parametric profile, the profile and size values,
 * anchor point, axis offset, profile rotation, top and bottom cut angles, layer, home story, ID
 * and three integer categories. SolveInstance reads input 0 and stops with every output unset when
 * no valid settings arrive. Otherwise it writes each field to the output whose index matches its
 * position in RegisterOutputParams, so the two methods must keep the same order. The three angle
 * outputs are passed through ToDegrees only when their parameter is set to degrees. Write stores a
 * component version under a fixed key, and Read looks that key up before loading the base data.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using GH_IO.Serialization;
using GH_IO.Types;
using ArchiCAD.Base;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParameters;
using ArchiCAD.Resources;
using ArchiCAD.Types;

namespace ArchiCAD.Components {
    /// <summary>
    /// Represents the ArchiCAD Beam Deconstruct Settings elements for Grasshopper.
    /// </summary>
    public sealed class AC_Beam_Deconstruct_Settings : AC_Deconstruct_SettingsComponent {

        /// <summary>
        /// Version written by Write under the key AC_BeamDeconsSettingsComponent. Read fetches that
        /// key but never compares the value, so files with any stored version load the same way.
        /// </summary>
        private readonly GH_Version mVersion;

        /// <summary>
        /// Initializes a new instance of the <see cref="AC_Beam_Deconstruct_Settings"/> class.
        /// </summary>
        public AC_Beam_Deconstruct_Settings()
            : base(Resources.Resources.AC_Decons_Beam_Settings_Comp_Name,
                    Resources.Resources.AC_Decons_Beam_Settings_Comp_NickName,
                    Resources.Resources.AC_Decons_Beam_Settings_Comp_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Deconstruct_Settings) {
            mVersion = new GH_Version(1, 0, 0);
        }

        /// <inheritdoc/>
        protected override Bitmap Icon {
            get {
                return ImageResources.Settings_Beam_General_extract;
            }
        }


        /// <inheritdoc/>
        public override Guid ComponentGuid {
            // Grasshopper finds a component in saved documents by this GUID, so it must stay
            // constant or existing definitions lose the component.
            get {
                return new Guid("{817D3F59-0F68-4616-842D-A55E9B4A7D98}");
            }
        }

        /// <inheritdoc/>
        protected override void RegisterInputParams(GH_InputParamManager pManager) {
            // The single input. SolveInstance reads it at index 0 as a
            // Settings<Model.Settings.Beam> item.
            pManager.AddParameter(new Beam() {
                Name = Resources.Resources.AC_Beam_Settings_Comp_Profile_OParam1_Name,
                NickName = Resources.Resources.AC_Beam_Settings_Comp_Profile_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Beam_Settings_Comp_Profile_IParam1_Description
            });
        }

        /// <inheritdoc/>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
            // Type
            pManager.AddParameter(new Param_String() {
                Name = Resources.Resources.AC_Decons_Settings_Comp_Structure_Name,
                NickName = Resources.Resources.AC_Decons_Settings_Comp_Structure_NickName,
                Description = Resources.Resources.AC_Decons_Beam_Settings_Comp_Structure_Description
            });

            // General settings
            pManager.AddParameter(new BuildingMaterial() {
                Name = Resources.Resources.AC_Beam_Settings_Comp_Rectangular_IParam1_Name,
                NickName = Resources.Resources.AC_Beam_Settings_Comp_Rectangular_IParam1_NickName,
                Description = Resources.Resources.AC_Beam_Settings_Comp_Rectangular_IParam1_Description
            });

            // Output indices follow registration order, so this is index 2, after the structure
            // string at 0 and the building material at 1. SolveInstance writes by these numbers,
            // so inserting or moving a parameter here shifts every later index.
            pManager.AddParameter(new PersistentParameters.ParametricProfile() {
                Name = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam1_Name,
                NickName = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam1_NickName,
                Description = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam1_Description
            });

            pManager.AddParameter(new Param_Number() {
                Name = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam2_Name,
                NickName = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam2_NickName,
                Description = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam2_Description
            });

            pManager.AddParameter(new Param_Number() {
                Name = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam3_Name,
                NickName = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam3_NickName,
                Description = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam3_Description
            });

            pManager.AddParameter(new Param_Number() {
                Name = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam7_Name,
                NickName = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam7_NickName,
                Description = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam7_Description
            });

            // Index 6 is an integer output, and SolveInstance fills it with AnchorPoint.
            pManager.AddParameter(new Param_Integer() {
                Name = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam5_Name,
                NickName = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam5_NickName,
                Description = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam5_Description
            });

            //Anchor settngs
            pManager.AddParameter(new Param_Number() {
                Name = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam4_Name,
                NickName = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam4_NickName,
                Description = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam4_Description,
            });
            // Index 8 receives ProfileRotation. AngleParameter with UseDegrees makes it start in
            // degrees, but the degree setting can be toggled on the parameter, so SolveInstance
            // checks UseDegrees at solve time instead of assuming it.
            pManager.AddParameter(new Param_Number() {
                Name = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam6_Name,
                NickName = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam6_NickName,
                Description = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam6_Description,
                AngleParameter = true,
                UseDegrees = true
            });

            //Custom Cut
            pManager.AddParameter(new Param_Number() {
                Name = Resources.Resources.AC_Beam_Settings_Comp_IParam_CustomTopCut_Name,
                NickName = Resources.Resources.AC_Beam_Settings_Comp_IParam_CustomTopCut_NickName,
                Description = Resources.Resources.AC_Beam_Settings_Comp_IParam_CustomTopCut_Description,
                AngleParameter = true,
                UseDegrees = true
            });
            // Index 10. Together with index 9 these are the custom cut outputs, which
            // SolveInstance reports with a 90 degree shift added.
            pManager.AddParameter(new Param_Number() {
                Name = Resources.Resources.AC_Beam_Settings_Comp_IParam_CustomBottomCut_Name,
                NickName = Resources.Resources.AC_Beam_Settings_Comp_IParam_CustomBottomCut_NickName,
                Description = Resources.Resources.AC_Beam_Settings_Comp_IParam_CustomBottomCut_Description,
                AngleParameter = true,
                UseDegrees = true
            });

            // Index 11 is the layer. It is followed by the home story (12), the ID string (13) and
            // three integers (14 to 16): structural function, position category and renovation
            // status.
            pManager.AddParameter(new Layer() {
                Name = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam8_Name,
                NickName = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam8_NickName,
                Description = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam8_Description
            });

            pManager.AddParameter(new Story() {
                Name = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                NickName = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                Description = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Beam_Description
            });

            pManager.AddParameter(new Param_String() {
                Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                Description = Resources.Resources.AC_Beam_Settings_Comp_ID_Description
            });

            pManager.AddParameter(new Param_Integer() {
                Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                Description = Resources.Resources.AC_Beam_Settings_Comp_StructuralFunction_Description
            });

            pManager.AddParameter(new Param_Integer() {
                Name = Resources.Resources.AC_Settings_Comp_Position_Name,
                NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
                Description = Resources.Resources.AC_Beam_Settings_Comp_Position_Description
            });

            pManager.AddParameter(new Param_Integer() {
                Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                Description = Resources.Resources.AC_Beam_Settings_Comp_RenovationStatus_Description
            });
        }

        /// <inheritdoc/>
        protected override void SolveInstance(IGH_DataAccess dataAccess) {
            // Any exception raised here is turned into an error message on the component instead
            // of propagating. That includes an InvalidCastException from the output casts below.
            try {

                Settings<Model.Settings.Beam> settings = null;
                // Short-circuit order matters: IsValid is read only after GetData succeeded. On
                // failure or invalid settings the method returns before setting any output, so all
                // outputs stay empty.
                if (!dataAccess.GetData(0, ref settings) || !settings.IsValid) {
                    return;
                }

                dataAccess.SetData(0, settings.Value.StructureName);
                dataAccess.SetData(1, settings.Value.BuildingMaterial);
                dataAccess.SetData(2, settings.Value.ParametricProfile);
                dataAccess.SetData(3, settings.Value.Height);
                dataAccess.SetData(4, settings.Value.Width);
                dataAccess.SetData(5, settings.Value.VerticalCurveHeight);
                dataAccess.SetData(6, settings.Value.AnchorPoint);
                dataAccess.SetData(7, settings.Value.AxisOffset);

                // Params.Output[8] is cast to Param_Number, so index 8 must remain a number
                // parameter. With UseDegrees set, the value goes through ToDegrees; otherwise it
                // is passed unchanged.
                dataAccess.SetData(8, ((Param_Number)Params.Output[8]).UseDegrees ? AC_Utility.Math.ToDegrees(settings.Value.ProfileRotation) : settings.Value.ProfileRotation);
                // The cut angle is shifted by ToRadians(90.0) before the degree check. Example: a
                // stored TopCustomCutAngle of 0 outputs ToDegrees(ToRadians(90.0)) in degree mode,
                // or the bare ToRadians(90.0) value otherwise.
                dataAccess.SetData(9, ((Param_Number)Params.Output[9]).UseDegrees ? AC_Utility.Math.ToDegrees(settings.Value.TopCustomCutAngle + AC_Utility.Math.ToRadians(90.0)) : settings.Value.TopCustomCutAngle + AC_Utility.Math.ToRadians(90.0));
                // Same 90 degree shift and UseDegrees check as index 9, applied to the bottom cut
                // angle.
                dataAccess.SetData(10, ((Param_Number)Params.Output[10]).UseDegrees ? AC_Utility.Math.ToDegrees(settings.Value.BottomCustomCutAngle + AC_Utility.Math.ToRadians(90.0)) : settings.Value.BottomCustomCutAngle + AC_Utility.Math.ToRadians(90.0));
                dataAccess.SetData(11, settings.Value.Layer);
                dataAccess.SetData(12, settings.Value.HomeStory);
                dataAccess.SetData(13, settings.Value.Id);
                dataAccess.SetData(14, settings.Value.StructuralFunction);
                dataAccess.SetData(15, settings.Value.PositionCategory);
                dataAccess.SetData(16, settings.Value.RenovationStatus);
            } catch (Exception e) {
                // Only the exception's message text is shown, without its type or stack trace.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, $"{e.Message}");
            }
        }

        /// <inheritdoc/>
        public override bool Read(GH_IReader reader) {

            // A missing version key makes GetVersion throw a NullReferenceException; the file is
            // still accepted and the base data is read.
            try {
                // The returned version is discarded, so the call matters only for whether the key
                // is present.
                _ = reader.GetVersion("AC_BeamDeconsSettingsComponent");
            } catch (NullReferenceException) {
                return base.Read(reader);
            }

            // Both branches end in base.Read, so the result depends only on the base data, not on
            // the stored version.
            return base.Read(reader);
        }

        /// <inheritdoc/>
        public override bool Write(GH_IWriter writer) {
            // The key string must match the one Read looks up.
            writer.SetVersion("AC_BeamDeconsSettingsComponent", mVersion);

            return base.Write(writer);
        }
    }
}
