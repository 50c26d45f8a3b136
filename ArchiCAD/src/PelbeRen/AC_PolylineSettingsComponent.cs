/*
 * Builds polyline settings from five optional inputs: line type, pen, layer, line category and
 * renovation status. It outputs them wrapped as AC_PolylineSettings. SolveInstance reads each
 * input by index, checks the values that have rules, and throws on the first bad one. The catch
 * turns that into an error message and a null output, so a partly filled result is never emitted.
 * The component also saves its own version tag and reads it back, though version 1 has no extra
 * fields.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using GrassHopperConnection;
using GH_IO.Serialization;
using GH_IO.Types;

namespace PelbeRen
{
    public sealed class AC_PolylineSettingsComponent : AC_SettingsComponent
    {
        // Protected Methods.
        protected override Bitmap Icon => Resources.Resources.Settings_PolyLine_General;

        // Properties.
        public override Guid ComponentGuid => new Guid("{A1DE8B0B-6C6D-41AB-BA77-50B84224019F}");
        /// <summary>
        /// Version tag that Write stores under the component's key; Read only looks at its major
        /// number.
        /// </summary>
        GH_Version mVersion = new GH_Version(1, 0, 0);

        // Methods.
        public AC_PolylineSettingsComponent()
            : base(Resources.Resources.AC_PolylineSettings_TypeDescription_Polyline_Settings, Resources.Resources.AC_PolylineSettingsComponent_AC_PolylineSettingsComponent_PlineSet, Resources.Resources.AC_PolylineSettingsComponent_AC_PolylineSettingsComponent_Define_Settings_of_ARCHICAD_Polyline, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Settings)
        {
        }

        /// <summary>
        /// The order here fixes the indices SolveInstance reads: 0 line type, 1 pen, 2 layer, 3
        /// line category and 4 renovation. All are optional, so an unconnected input leaves that
        /// setting at its default.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new ArchiCADAttributes.AC_LineTypePersistentParam { Name = Resources.Resources.AC_PolylineSettingsComponent_RegisterInputParams_Line_Type, NickName = Resources.Resources.AC_PolylineSettingsComponent_RegisterInputParams_LT, Description = Resources.Resources.AC_PolylineSettingsComponent_RegisterInputParams_Line_Type_of_ARCHICAD_Polyline_, Optional = true });
            pManager.AddParameter(new ArchiCADAttributes.AC_PenPersistentParam { Name = Resources.Resources.AC_PolylineSettingsComponent_RegisterInputParams_Line_Pen, NickName = Resources.Resources.AC_PolylineSettingsComponent_RegisterInputParams_LP, Description = Resources.Resources.AC_PolylineSettingsComponent_RegisterInputParams_Pen_of_ARCHICAD_Polyline_, Optional = true });
            pManager.AddParameter(new ArchiCADAttributes.AC_LayerPersistentParam { Name = Resources.Resources.AC_PolylineSettingsComponent_RegisterInputParams_Layer, NickName = Resources.Resources.AC_PolylineSettingsComponent_RegisterInputParams_Ly, Description = Resources.Resources.AC_PolylineSettingsComponent_RegisterInputParams_The_resulting_ARCHICAD_Polyline_will_be_generated_onto_this_Layer, Optional = true });
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer { Name = Resources.Resources.PropertySettings_InputParam_LineCategory_Name, NickName = Resources.Resources.PropertySettings_InputParam_LineCategory_NickName, Description = Resources.Resources.PropertySettings_InputParam_LineCategory_Description, Optional = true });
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer { Name = Resources.Resources.PropertySettings_InputParam_Renovation_Name, NickName = Resources.Resources.PropertySettings_InputParam_Renovation_NickName, Description = Resources.Resources.PropertySettings_InputParam_Renovation_Description, Optional = true });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new AC_PolylineSettingsParam { Name = Resources.Resources.AC_PolylineSettings_TypeDescription_Polyline_Settings, NickName = Resources.Resources.AC_PolylineSettingsParam_AC_PolylineSettingsParam_S, Description = Resources.Resources.AC_PolylineSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Polyline_Settings });
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            try
            {
                var polyLineSettings = new PolylineSettings();

                ArchiCADAttributes.AC_LineType lineType = null;
                // GetData returns false when the input has no data, so each block only applies a
                // value that was actually supplied.
                if (DA.GetData(0, ref lineType))
                {
                    if (lineType.Value.IsValid)
                        polyLineSettings.LineType = lineType.Value;
                    else
                        throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Line_Type);
                }

                ArchiCADAttributes.AC_Pen pen = null;
                // The pen is used as given, with no validity check like the ones on the line type
                // and layer.
                if (DA.GetData(1, ref pen))
                    polyLineSettings.Pen = pen.Value;

                ArchiCADAttributes.AC_Layer layer = null;
                if (DA.GetData(2, ref layer))
                {
                    // A layer must be valid, visible and unlocked, checked in that order, so a
                    // layer that is both hidden and locked reports the hidden message.
                    if (layer.Value.IsValid)
                    {
                        if (layer.Value.IsHidden)
                            throw new Exception(Resources.Resources.AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_);
                        if (layer.Value.IsLocked)
                            throw new Exception(Resources.Resources.AC_Selected_Layer_is_currently_locked_in_ARCHICAD_);

                        polyLineSettings.Layer = layer.Value;
                    }
                    else
                        throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Layer);
                }

                Grasshopper.Kernel.Types.GH_Integer pLineCategory = null;
                if (DA.GetData(3, ref pLineCategory))
                {
                    // Only 0, 1 and 2 pass; for example, 3 throws before anything is stored, and
                    // an accepted value is narrowed to short.
                    if (pLineCategory.Value != 0 && pLineCategory.Value != 1 && pLineCategory.Value != 2)
                        throw new Exception(Resources.Resources.PropertySettings_Error_Invalid_Line_Category_Value);
                    polyLineSettings.LineCategory = (short)pLineCategory.Value;
                }

                // A new PropertySettingsManaged is attached even when no renovation input is
                // given, so the output always carries property settings.
                polyLineSettings.PropertySettings = new PropertySettingsManaged();
                Grasshopper.Kernel.Types.GH_Integer pRenovation = null;
                if (DA.GetData(4, ref pRenovation))
                {
                    // Renovation status is held to the same 0 to 2 range, checked as a lower and
                    // an upper bound.
                    if (((int)pRenovation.Value < 0) || ((int)pRenovation.Value > 2))
                        throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
                    polyLineSettings.PropertySettings.Renovation = (short)pRenovation.Value;
                }

                DA.SetData(0, new AC_PolylineSettings(polyLineSettings));

            }
            catch (System.Exception ex)
            {
                // Every exception thrown above ends here: the message is shown on the component
                // and output 0 is set to null.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
                DA.SetData(0, null);
            }
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // Version 1 has no fields of its own to read, so this only checks that the tag can
                // be fetched.
                var pGHVersion = reader.GetVersion("AC_PolylineSettingsComponent");

                switch (pGHVersion.major)
                {
                    case 1:
                        break;
                }
            }
            catch (System.Exception e)
            {
                // Only a NullReferenceException is ignored so the base read still runs; other
                // exceptions propagate.
                if (e.GetType() != typeof(System.NullReferenceException))
                    throw;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            writer.SetVersion("AC_PolylineSettingsComponent", mVersion);
            return base.Write(writer);
        }
    }
}
