/*
 * Builds an ArchiCAD fill settings object for a Grasshopper definition from up to ten optional
 * inputs and emits it as a single output. The constructor registers the inputs in a fixed order,
 * and SolveInstance reads them back by the same zero-based positions. SolveInstance starts from a
 * HatchSettings with FillType 0 and Determination 2 and copies in each input that is supplied. A
 * pattern, outline type or layer that is not valid raises an exception, and so does a hidden or
 * locked layer or a renovation value outside 0 to 2. The finished settings are wrapped in
 * AC_HatchSettings on output 0.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Rhino.Geometry;

using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using Rhino;
using PelbeRen.ArchiCADAttributes;
using GrassHopperConnection;
using PelbeRen.Resources;
using Grasshopper.Kernel.Attributes;
using System.Windows.Forms;

namespace PelbeRen
{
    /// <summary>
    /// Grasshopper component that differs from AC_DraftingHatch only in its identity, icon, display
    /// strings and the Determination value it writes.
    /// </summary>
    internal sealed class AC_CoverHatch : AC_SubComponent
    {
        /// <summary>
        /// Grasshopper identifies the component by this GUID in saved definitions, so it must stay
        /// fixed and must not match the GUID of any other component.
        /// </summary>
        public override Guid Guid
        {
          get
          {
            return new Guid("{9FD38F88-457C-4771-991D-D181CC9E0AB6}");
          }
        }

        public override Bitmap Icon
        {
            get
            {
                return PelbeRen.Resources.Resources.Settings_Hatch_Cover;
            }
        }


        public override string Name { get { return PelbeRen.Resources.Resources.AC_CoverHatch_Name_Fill_Settings_Cover; } }

        public override string NickName { get { return PelbeRen.Resources.Resources.AC_CoverHatch_NickName_FillSetC; } }

        public override string Description { get { return PelbeRen.Resources.Resources.AC_CoverHatch_Description_Define_Settings_of_ARCHICAD_Cover_Fill; } }

        /// <summary>
        /// The registration order sets the input indices that SolveInstance reads, from Pattern at
        /// 0 to Renovation at 9. Inserting or reordering an input here without changing the GetData
        /// indices would send values into the wrong fields. Every input is optional, so the
        /// component can solve with nothing connected.
        /// </summary>
        public AC_CoverHatch() : base()
        {
            // Input Params
            RegisterInputParam(new AC_FillPatternPersistentParam() { 
                Name = PelbeRen.Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Pattern, 
                NickName = PelbeRen.Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_P, 
                Description = PelbeRen.Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Pattern_of_ARCHICAD_Fill_, 
                Optional = true 
            });

            // Index 1. The description shares its resource string with the Show Area Text input at
            // index 6.
            RegisterInputParam(new Param_Boolean() { 
                Name = PelbeRen.Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Show_Outline, 
                NickName = PelbeRen.Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_O_, 
                Description = PelbeRen.Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_, 
                Optional = true 
            });

            RegisterInputParam(new AC_LineTypePersistentParam() { 
                Name = PelbeRen.Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Outline_Type, 
                NickName = PelbeRen.Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_OT, 
                Description = PelbeRen.Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Outline_Type_of_ARCHICAD_Fill_, 
                Optional = true 
            });

            RegisterInputParam(new AC_PenPersistentParam(){ 
                Name = PelbeRen.Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Outline_Pen, 
                NickName = PelbeRen.Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_OP, 
                Description = PelbeRen.Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Outline_Pen_of_ARCHICAD_Fill_, 
                Optional = true 
            });

            RegisterInputParam(new AC_PenPersistentParam(){ 
                Name = PelbeRen.Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Foreground_Pen, 
                NickName = PelbeRen.Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_FP, 
                Description = PelbeRen.Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Foreground_Pen_of_ARCHICAD_Fill_, 
                Optional = true 
            });

            RegisterInputParam(new AC_PenPersistentParam(){ 
                Name = PelbeRen.Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Background_Pen, 
                NickName = PelbeRen.Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_BP, 
                Description = PelbeRen.Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Background_Pen_of_ARCHICAD_Fill_, 
                Optional = true 
            });

            // Index 6, read into ShowAreaText.
            RegisterInputParam(new Param_Boolean() { 
                Name = PelbeRen.Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Show_Area_Text, 
                NickName = PelbeRen.Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_A_, 
                Description = PelbeRen.Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_, 
                Optional = true 
            });

            // Index 7. Its description reuses a resource string from the rectangular column
            // component.
            RegisterInputParam(new AC_LayerPersistentParam() { 
                Name = PelbeRen.Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Layer, 
                NickName = PelbeRen.Resources.Resources.AC_DraftingHatch_AC_DraftingHatch_Ly, 
                Description = PelbeRen.Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_The_resulting_ARCHICAD_element_will_be_generated_onto_this_Layer, 
                Optional = true 
            });

            // Index 8, the ID placed into the property settings.
            RegisterInputParam(new Param_String() { 
                Name = PelbeRen.Resources.Resources.PropertySettings_InputParam_ID_Name, 
                NickName = PelbeRen.Resources.Resources.PropertySettings_InputParam_ID_NickName, 
                Description = PelbeRen.Resources.Resources.PropertySettings_InputParam_ID_Description, 
                Optional = true 
            });

            // Index 9. SolveInstance accepts only the values 0, 1 and 2 here.
            RegisterInputParam(new Param_Integer() { 
                Name = PelbeRen.Resources.Resources.PropertySettings_InputParam_Renovation_Name, 
                NickName = PelbeRen.Resources.Resources.PropertySettings_InputParam_Renovation_NickName, 
                Description = PelbeRen.Resources.Resources.PropertySettings_InputParam_Renovation_Description, 
                Optional = true 
            });

            // Output Params
            RegisterOutputParam(new AC_HatchSettingsParam() { 
                Name = PelbeRen.Resources.Resources.AC_HatchSettingsComponent_FullNamesChanged_Hatch_Settings, 
                NickName = PelbeRen.Resources.Resources.AC_HatchSettingsComponent_FullNamesChanged_S, 
                Description = PelbeRen.Resources.Resources.AC_HatchSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Hatch_Settings 
            });
        }

        /// <summary>
        /// Reads the inputs in index order and fills a fresh HatchSettings. The first invalid input
        /// stops the solve with an exception, so nothing is written to the output in that case.
        /// </summary>
        public override void SolveInstance(IGH_DataAccess DA)
        {
            HatchSettings settings = new HatchSettings();
            // FillType and Determination are set before any input is read and no input can change
            // them. Determination 2 is the only value that sets this component's output apart from
            // the drafting fill.
            settings.FillType = 0;
            settings.Determination = 2;

            AC_FillPattern iFillPattern = new AC_FillPattern();
            // GetData returns false when nothing is connected. The pattern field then keeps the
            // default from HatchSettings.
            if (DA.GetData(0, ref iFillPattern)) {
                // A pattern that is connected but not valid fails the solve rather than falling
                // back to a default.
                if (iFillPattern.Value.IsValid) {
                    settings.FillPattern = iFillPattern.Value;
                } else {
                    throw new Exception(PelbeRen.Resources.Resources.Missing_Attribute_Settings_Warning_Pattern);
                }
            }

            GH_Boolean iShowOutline = null;
            // If the input is absent, ShowOutline keeps the HatchSettings default and is not
            // forced to false.
            if (DA.GetData(1, ref iShowOutline)) {
                settings.ShowOutline = iShowOutline.Value;
            }

            AC_LineType iOutlineType = null;
            if (DA.GetData(2, ref iOutlineType)) {
                if (iOutlineType.Value.IsValid) {
                    settings.OutlineType = iOutlineType.Value;
                } else {
                    throw new Exception(PelbeRen.Resources.Resources.Missing_Attribute_Settings_Warning_Outline_Type);
                }
            }

            AC_Pen iOutlinePen = null;
            // The pens are copied without a validity check, unlike the pattern, outline type and
            // layer.
            if (DA.GetData(3, ref iOutlinePen)) {
                settings.OutlinePen = iOutlinePen.Value;
            }

            AC_Pen iForegroundPen = null;
            if (DA.GetData(4, ref iForegroundPen)) {
                settings.ForegroundPen = iForegroundPen.Value;
            }

            AC_Pen iBackgroundPen = null;
            if (DA.GetData(5, ref iBackgroundPen)) {
                settings.BackgroundPen = iBackgroundPen.Value;
            }

            GH_Boolean iShowAreaText = null;
            if (DA.GetData(6, ref iShowAreaText)) {
                settings.ShowAreaText = iShowAreaText.Value;
            }

            AC_Layer iLayer = null;
            if (DA.GetData(7, ref iLayer)) {
                // The validity check runs first and the hidden check comes before the locked
                // check. A valid layer that is both hidden and locked therefore reports the hidden
                // message.
                if (iLayer.Value.IsValid) {
                    if (iLayer.Value.IsHidden) {
                        throw new Exception(PelbeRen.Resources.Resources.AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_);
                    } else if (iLayer.Value.IsLocked) {
                        throw new Exception(PelbeRen.Resources.Resources.AC_Selected_Layer_is_currently_locked_in_ARCHICAD_);
                    }

                    settings.Layer = iLayer.Value;
                } else {
                    throw new Exception(PelbeRen.Resources.Resources.Missing_Attribute_Settings_Warning_Layer);
                }
            }

            // A new property settings object is created on every solve, so the output carries one
            // even when neither ID nor Renovation is connected.
            settings.PropertySettings = new PropertySettingsManaged();
            GH_String iId = null;
            if (DA.GetData(8, ref iId)) {
                settings.PropertySettings.ID = iId.Value;
            }

            GH_Integer iRenovation = null;
            if (DA.GetData(9, ref iRenovation)) {
                // The range check runs before the cast to short, so a value that fits is cast
                // without loss. For example, 2 is stored as (short)2 and 3 throws.
                if (iRenovation.Value < 0 || iRenovation.Value > 2) {
                    throw new Exception( PelbeRen.Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value );
                }

                settings.PropertySettings.Renovation = (short)iRenovation.Value;
            }

            // The settings object is wrapped and returned on the single output parameter.
            DA.SetData(0, new AC_HatchSettings(settings));
        }
    }
}
