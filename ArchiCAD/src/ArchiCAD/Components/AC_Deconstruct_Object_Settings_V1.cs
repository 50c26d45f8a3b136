/*
 * Turns an object settings value into eight outputs: the library part name, the angle, layer, home
 * story, Id, StructuralFunction, PositionCategory and RenovationStatus. SolveInstance writes
 * outputs by index, relying on RegisterOutputParams to add them in that same sequence. The angle
 * output is the one value computed rather than copied: it depends on the current UseDegrees flag
 * of the second output parameter. Write stores a fixed 1.0.0 version under a chunk name before the
 * base data, and Read requests that chunk before calling the base reader.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using ArchiCAD.Model.Settings;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.Components
{
    /// <summary>
    /// Obsolete together with hidden exposure keeps the component loadable from saved definitions
    /// while leaving it off the toolbar.
    /// </summary>
    [Obsolete]
    public class AC_Deconstruct_Object_Settings_V1 : AC_Deconstruct_SettingsComponent
    {
        /// <summary>
        /// Version value that Write records. It is assigned only in the constructor.
        /// </summary>
        readonly GH_IO.Types.GH_Version mVersion;

        protected override Bitmap Icon => ImageResources.Settings_Object_extract;

        /// <summary>
        /// Saved definitions resolve to this class through this GUID, so it must stay unchanged for
        /// them to keep loading.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{83A8B9A5-36EA-443D-98E3-50F37C5243CB}");

        public override GH_Exposure Exposure => GH_Exposure.hidden;

        public AC_Deconstruct_Object_Settings_V1()
            : base(
                Resources.Resources.AC_Decons_Object_Settings_Comp_Name,
                Resources.Resources.AC_Decons_Object_Settings_Comp_NickName,
                Resources.Resources.AC_Decons_Object_Settings_Comp_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Deconstruct_Settings)
        {
            // This is the version Write saves with the component.
            mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Adds the single object settings input read at index 0 by SolveInstance.
        /// </summary>
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddParameter(
                new ArchiCAD.PersistentParameters.Settings.Object
                {
                    Name = ArchiCAD.Resources.Resources.AC_Object_Settings_Comp_OParam1_Name,
                    NickName = ArchiCAD.Resources.Resources.AC_Object_Settings_Comp_OParam1_NickName,
                    Description = Resources.Resources.AC_Decons_Object_Settings_Comp_IParams1_Description
                }
            );
        }

        /// <summary>
        /// The order of these calls fixes the output indices 0 to 7 that SolveInstance writes to.
        /// Moving an entry shifts values onto the wrong outputs. Moving the angle entry can also
        /// break the Param_Number cast in SolveInstance.
        /// </summary>
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            // Index 0 receives LibPart.Name, or null when no library part is set.
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_String
            {
                Name = ArchiCAD.Resources.Resources.AC_GDL_Settings_Comp_OParam1_Name,
                NickName = ArchiCAD.Resources.Resources.AC_GDL_Settings_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_GDL_Settings_Comp_OParam1_Description
            });
            // Index 1. AngleParameter marks it as an angle, and UseDegrees starts it in degree
            // mode. SolveInstance reads the flag each time it runs rather than assuming it, so the
            // output follows the flag's current value.
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Number
            {
                Name = ArchiCAD.Resources.Resources.AC_Object_Settings_Comp_IParam1_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Object_Settings_Comp_IParam1_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Object_Settings_Comp_IParam1_Description,
                AngleParameter = true,
                UseDegrees = true
            });
            // Index 2, filled from Layer.
            pManager.AddParameter(new Layer
            {
                Name = ArchiCAD.Resources.Resources.AC_Object_Settings_Comp_IParam2_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Object_Settings_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Decons_Object_Settings_Comp_IParam2_Description
            });
            // Index 3, filled from HomeStory.
            pManager.AddParameter(new ArchiCAD.PersistentParameters.Story
            {
                Name = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                NickName = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                Description = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Object_Description
            });
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_String
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_ID_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_ID_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Object_Settings_Comp_ID_Description
            });
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Object_Settings_Comp_StructuralFunction_Description
            });
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_Position_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_Position_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Object_Settings_Comp_Position_Description
            });
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Object_Settings_Comp_RenovationStatus_Description
            });
            pManager.AddParameter(new PersistentParams.AC_Property_Settings
            {
                Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description
            });
        }

        /// <summary>
        /// Per solve it reads the settings, sets eight outputs and then adds a Remark. Any
        /// exception, including a failed cast on output 1, is caught and reported as an Error
        /// message.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {
            try {
                Settings<ArchiCAD.Model.Settings.Object> settings = null;

                // With short-circuit evaluation, IsValid is read only after GetData succeeds. An
                // empty or invalid input returns with nothing output and no message.
                if (!dataAccess.GetData(0, ref settings) || !settings.IsValid) {
                    return;
                }

                // Checking LibPart first means settings with no library part give a null output
                // instead of a NullReferenceException.
                dataAccess.SetData(0, settings.Value.LibPart != null ? settings.Value.LibPart.Name : null);
                // The cast assumes output 1 is the Param_Number added in RegisterOutputParams; if
                // a different parameter type sat there, InvalidCastException would be raised and
                // shown as an Error by the catch below. When UseDegrees is false, an Angle of 1.5
                // is output as 1.5; when true, the same value passes through
                // AC_Utility.Math.ToDegrees first.
                dataAccess.SetData(1, ((Grasshopper.Kernel.Parameters.Param_Number)Params.Output[1]).UseDegrees ? AC_Utility.Math.ToDegrees(settings.Value.Angle) : settings.Value.Angle);
                dataAccess.SetData(2, settings.Value.Layer);
                dataAccess.SetData(3, settings.Value.HomeStory);
                dataAccess.SetData(4, settings.Value.Id);
                dataAccess.SetData(5, settings.Value.StructuralFunction);
                dataAccess.SetData(6, settings.Value.PositionCategory);
                dataAccess.SetData(7, settings.Value.RenovationStatus);

                // Added only after all eight outputs are set, so the Remark shows on each
                // successful solve and never after the early return.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Remark, Resources.Resources.Warning_PropertySettingsOutputRemoved);
            } catch (Exception e) {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
            }
        }

        /// <summary>
        /// Both branches return base.Read's result. Exceptions from GetVersion other than
        /// NullReferenceException are not caught and escape Read.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try {
                // Must use the same chunk name as Write. If GetVersion throws
                // NullReferenceException, the base data is still read.
                reader.GetVersion("AC_ObjectSettingsDeconstructComponent");
            } catch (NullReferenceException) {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The version chunk is written before the base data, matching the order in which Read
            // consumes them.
            writer.SetVersion("AC_ObjectSettingsDeconstructComponent", mVersion);
            return base.Write(writer);
        }
    }
}
