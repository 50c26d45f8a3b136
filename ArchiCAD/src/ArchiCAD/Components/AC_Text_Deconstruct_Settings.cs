/*
 * A Grasshopper component that breaks one text settings value into eleven outputs: font name,
 * size, pen, style, alignment, leading, width scale, spacing scale, text block angle, layer and
 * renovation status. The outputs are registered in a fixed order and SolveInstance writes each
 * field to the same index, so adding or moving an output means editing both methods. The pen
 * output is found by looking up the stored pen ID in the active model's pens. The angle is
 * converted from radians to degrees whenever its output is set to degrees. Missing or invalid
 * input yields no outputs, exceptions become warnings, and Write stamps version 2.0.0 under the
 * key Read looks up.
 */
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParams;
using Grasshopper.Kernel.Parameters;
using System;
using ArchiCAD.PersistentParameters;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Components
{
    using Resources = ArchiCAD.Resources.Resources;

    public sealed class AC_Text_Deconstruct_Settings : AC_Deconstruct_SettingsComponent
    {
        private readonly GH_Version mVersion;

        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return ArchiCAD.Resources.ImageResources.Text_Extract_Settings;
            }
        }
        public override Guid ComponentGuid
        {
            get
            {
                return new Guid("{ECA93E20-29EF-4C8B-B8FA-E56A0A27C27D}");
            }
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // This is the single input at index 0. SolveInstance reads it as Settings of
            // Model.Settings.Text.
            pManager.AddParameter(new ArchiCAD.PersistentParameters.Settings.Text()
            {
                Name = Resources.AC_Text_Settings_Comp_OParam1_Name,
                NickName = Resources.AC_Text_Settings_Comp_OParam1_NickName,
                Description = Resources.AC_Decons_Text_Settings_Comp_IParam1_Description
            });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Indices 0 to 10 follow the order of these AddParameter calls and match the SetData
            // indices in SolveInstance. Index 2 receives a pen object rather than a number, and
            // index 8 receives the angle, converted or not according to that parameter's degree
            // flag.
            pManager.AddParameter(new PersistentParams.AC_Font
            {
                Name = Resources.AC_Text_Settings_Comp_IParam0_Name,
                NickName = Resources.AC_Text_Settings_Comp_IParam0_NickName,
                Description = Resources.AC_Text_Settings_Comp_IParam0_Description
            });

            pManager.AddParameter(new Param_Number
            {
                Name = Resources.AC_Text_Settings_Comp_IParam1_Name,
                NickName = Resources.AC_Text_Settings_Comp_IParam1_NickName,
                Description = Resources.AC_Text_Settings_Comp_IParam1_Description
            });

            pManager.AddParameter(new ArchiCAD.PersistentParameters.Pen()
            {
                Name = Resources.AC_Text_Settings_Comp_IParam2_Name,
                NickName = Resources.AC_Text_Settings_Comp_IParam2_NickName,
                Description = Resources.AC_Text_Settings_Comp_IParam2_Description
            });

            pManager.AddParameter(new Param_Integer
            {
                Name = Resources.AC_Text_Settings_Comp_IParam3_Name,
                NickName = Resources.AC_Text_Settings_Comp_IParam3_NickName,
                Description = Resources.AC_Decons_Text_Settings_Comp_OParam3_Description
            });

            pManager.AddParameter(new Param_Integer
            {
                Name = Resources.AC_Text_Settings_Comp_IParam4_Name,
                NickName = Resources.AC_Text_Settings_Comp_IParam4_NickName,
                Description = Resources.AC_Decons_Text_Settings_Comp_OParam4_Description
            });

            pManager.AddParameter(new Param_Number
            {
                Name = Resources.AC_Text_Settings_Comp_IParam5_Name,
                NickName = Resources.AC_Text_Settings_Comp_IParam5_NickName,
                Description = Resources.AC_Text_Settings_Comp_IParam5_Description
            });

            pManager.AddParameter(new Param_Number
            {
                Name = Resources.AC_Text_Settings_Comp_IParam6_Name,
                NickName = Resources.AC_Text_Settings_Comp_IParam6_NickName,
                Description = Resources.AC_Text_Settings_Comp_IParam6_Description
            });

            pManager.AddParameter(new Param_Number
            {
                Name = Resources.AC_Text_Settings_Comp_IParam7_Name,
                NickName = Resources.AC_Text_Settings_Comp_IParam7_NickName,
                Description = Resources.AC_Text_Settings_Comp_IParam7_Description
            });

            // The angle output starts in degrees. SolveInstance rereads UseDegrees on every solve,
            // so if a user switches this output to radians, the stored value passes through
            // unconverted.
            pManager.AddParameter(new Param_Number
            {
                Name = Resources.AC_Text_Settings_Comp_IParam8_Name,
                NickName = Resources.AC_Text_Settings_Comp_IParam8_NickName,
                Description = Resources.AC_Text_Settings_Comp_IParam8_Description,
                AngleParameter = true,
                UseDegrees = true
            });

            pManager.AddParameter(new Layer
            {
                Name = Resources.AC_Text_Settings_Comp_IParam9_Name,
                NickName = Resources.AC_Text_Settings_Comp_IParam9_NickName,
                Description = Resources.AC_Decons_Text_Settings_Comp_OParam9_Description
            });
            pManager.AddParameter(new Param_Integer
            {
                Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
                NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
                Description = Resources.AC_Decons_Text_Settings_Comp_OParam9_Description
            });
        }

        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {
            try
            {
                Settings<Model.Settings.Text> textSettings = null;
                // GetData returns false when the input is empty, so the solve ends with no outputs
                // set and no message.
                if (!dataAccess.GetData(0, ref textSettings)) return;
                // An invalid settings value is dropped without any warning.
                if (!textSettings.IsValid) return;

                dataAccess.SetData(0, textSettings.Value.FontName);
                dataAccess.SetData(1, textSettings.Value.FontSize);
                // The stored FontPenId serves as the key into the active model's pens, so the
                // output is the pen itself. If the lookup throws, the catch below reports it as a
                // warning and outputs 2 through 10 stay unset in this run.
                dataAccess.SetData(2, AttributeProvider.ActiveModelPens[textSettings.Value.FontPenId]);
                dataAccess.SetData(3, textSettings.Value.FontStyle);
                dataAccess.SetData(4, textSettings.Value.Alignment);
                dataAccess.SetData(5, textSettings.Value.Leading);
                dataAccess.SetData(6, textSettings.Value.WidthScale);
                dataAccess.SetData(7, textSettings.Value.SpacingScale);
                // For example, a stored angle of π/2 (about 1.5708) is output as 90 when output 8
                // uses degrees, and as 1.5708 otherwise. The cast depends on output 8 being the
                // Param_Number registered with AngleParameter.
                dataAccess.SetData(8, ((Param_Number)(Params.Output[8])).UseDegrees ? AC_Utility.Math.ToDegrees(textSettings.Value.TextBlockAngle) : textSettings.Value.TextBlockAngle);
                dataAccess.SetData(9, textSettings.Value.Layer);
                dataAccess.SetData(10, textSettings.Value.RenovationStatus);
            }
            catch (Exception error)
            {
                // An exception from any field or from the pen lookup is reduced to a warning with
                // its message, and no further outputs are written.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, error.Message);
            }
        }

        public AC_Text_Deconstruct_Settings() : base(Resources.AC_Decons_Text_Settings_Comp_Name, Resources.AC_Decons_Text_Settings_Comp_NickName, Resources.AC_Decons_Text_Settings_Comp_Description, Resources.AC_ARCHICAD, Resources.AC_Deconstruct_Settings)
        {
            // This 2.0.0 is what Write stamps into saved files. Read looks up the key but never
            // compares against this value.
            mVersion = new GH_Version(2, 0, 0);
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The version value is ignored; a throwing read (older files) is tolerated.
                reader.GetVersion("AC_TextDeconsSettingsComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // Uses the same key that Read looks up. The base data is written after it.
            writer.SetVersion("AC_TextDeconsSettingsComponent", mVersion);
            return base.Write(writer);
        }
    }
}
