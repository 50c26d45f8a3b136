/*
 * Implements the window GDL settings component. It marks its element type as window and switches
 * its parameter nicknames between full and short forms when the canvas full-name setting changes.
 * It saves a version 2.0.0 entry. When reading, a file whose stored major version is 1 gets an
 * extra step through ReadVersion_1_0, and a NullReferenceException during reading is absorbed.
 */
using System;
using System.Runtime.CompilerServices;
using ArchiCAD.Base;
using ArchiCAD.Resources;
using GH_IO.Serialization;
using GH_IO.Types;
using System.Drawing;
using Grasshopper;
using Grasshopper.Kernel;

namespace ArchiCAD.Components
{
    public class AC_Window_Settings : AC_GDL_Settings
    {
        public AC_Window_Settings()
          : base(
            Resources.Resources.AC_Window_Settings_Comp_Name,
            Resources.Resources.AC_Window_Settings_Comp_NickName,
            Resources.Resources.AC_Window_Settings_Comp_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Settings)
        {
            mGDLType = AC_Elem_Type.AC_Window;
            // Write stores version 2.0.0. Read only branches on major 1, so a 2.0.0 file loads
            // with no extra step.
            mVersion = new GH_Version(2, 0, 0);
        }

        protected override Bitmap Icon => ImageResources.Settings_Window_General;

        public override Guid ComponentGuid => new Guid("{C1E22FE2-80EC-46A7-B81E-D50F2A1FF967}");

        protected override void FullNamesChanged()
        {
            base.FullNamesChanged();

            // Inputs 0 to 6 and output 0 must already exist when this runs; a shorter parameter
            // list throws ArgumentOutOfRangeException. Each line chooses the full name when
            // CanvasFullNames is true and the nickname otherwise. For example, with the setting
            // false, input 2 shows AC_Settings_Comp_ID_NickName.
            Params.Input[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Window_Settings_Comp_IParam1_Name : Resources.Resources.AC_Window_Settings_Comp_IParam1_NickName;
            Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Window_Settings_Comp_IParam2_Name : Resources.Resources.AC_Window_Settings_Comp_IParam2_NickName;
            Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_ID_Name : Resources.Resources.AC_Settings_Comp_ID_NickName;
            Params.Input[3].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_StructuralFunction_Name : Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName;
            Params.Input[4].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_Position_Name : Resources.Resources.AC_Settings_Comp_Position_NickName;
            Params.Input[5].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_RenovationStatus_Name : Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName;
            Params.Input[6].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name : Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName;

            Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Window_Settings_Comp_Name : Resources.Resources.AC_Window_Settings_Comp_OParam1_NickName;
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The base data is read before this component's key, the reverse of Write, which
                // sets the key first.
                base.Read(reader);

                GH_Version version = reader.GetVersion("AC_WindowSettingsComponent");

                // Example: a file saved at 1.x.x takes the case 1 branch, while a 2.0.0 file
                // matches no case and skips straight to the return.
                switch (version.major)
                {
                    case 1:
                        ReadVersion_1_0();
                        break;
                }
            }
            catch (Exception e)
            {
                // Only a NullReferenceException is absorbed; the bare throw rethrows anything else
                // with its original stack.
                if (e.GetType() != typeof(NullReferenceException))
                {
                    throw;
                }
            }

            // The method returns true whatever base.Read returned, including when an exception was
            // absorbed.
            return true;
        }

        public override bool Write(GH_IWriter writer)
        {
            writer.SetVersion("AC_WindowSettingsComponent", mVersion);

            return base.Write(writer);
        }

        public override void VariableParameterMaintenance()
        {
            // This override only forwards to the base call and adds nothing of its own.
            base.VariableParameterMaintenance();
        }
    }
}
