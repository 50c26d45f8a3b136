/*
 * Cut state of the hatch settings component: a single fill whose determination is by surface and
 * internal path edges. It is reached from the submenu entry labelled CoverFill, and its parameter
 * labels come from the CoverFill resources. The constructor registers ten optional inputs in a
 * fixed order, and SolveInstance reads them back by those same indices. Each input that carries
 * data overwrites one field of a freshly made Hatch, which is then written to output 0.
 */
#region using directives

using System;
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;

using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Settings;
using PPA = ArchiCAD.PersistentParameters.Attributes;
using PPSettings = ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using ArchiCAD.Types;

using Hatch = ArchiCAD.Model.Settings.Hatch;
using Pen = ArchiCAD.Model.Pen;

#endregion

namespace ArchiCAD.Components
{
    using Resources = ArchiCAD.Resources.Resources;

    public sealed partial class AC_Hatch_Settings : AC_StructuralSettingsComponent
    {
        #region Subcomponent definition

        /// <summary>
        /// State entered through OnCutHatchClicked; it has no fields, so every solve is independent
        /// of the previous one.
        /// </summary>
        sealed class Cut : AC_SubComponent
        {
            #region Subcomponent Specs

            public override string Description {
                get { return Resources.AC_Hatch_Settings_Comp_Cut_Description; }
            }

            public override Guid Guid {
                // Differs from the Guids of the Cover, CutMaterial and Drafting states; the same
                // literal is parsed on every call.
                get { return new Guid ("{3AB0C3A9-88A0-4FDE-BB28-988534E6B971}"); }
            }

            public override Bitmap Icon {
                get { return ImageResources.Settings_Hatch_Cut; }
            }

            public override string Name {
                get { return Resources.AC_Hatch_Settings_Comp_Cut_Name; }
            }

            public override string NickName {
                get { return Resources.AC_Hatch_Settings_Comp_Cut_NickName; }
            }

            #endregion

            #region Construction & Destruction

            /// <summary>
            /// Inputs are registered in the same order as in the Cover and Drafting states: 0 fill
            /// pattern, 1 show outline, 2 outline line type, 3 outline pen, 4 foreground pen, 5
            /// background pen, 6 show area, 7 layer, 8 id, 9 renovation status. Inserting or moving
            /// one shifts every later index that SolveInstance reads.
            /// </summary>
            public Cut (Guid parentGuid) : base (parentGuid)
            {
                //Inputs
                RegisterInputParam (new PPA.FillPattern {
                    Name = Resources.AC_Hatch_Settings_Comp_CoverFill_IParam1_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_CoverFill_IParam1_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_CoverFill_IParam1_Description,
                    Optional = true
                });
                // Index 1; the boolean read here becomes Hatch.ShowOutline.
                Param_Boolean showOutline = new Param_Boolean {
                    Name = Resources.AC_Hatch_Settings_Comp_CoverFill_IParam2_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_CoverFill_IParam2_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_CoverFill_IParam2_Description,
                    Optional = true
                };
                RegisterInputParam (showOutline);
                RegisterInputParam (new PPA.LineType {
                    Name = Resources.AC_Hatch_Settings_Comp_CoverFill_IParam3_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_CoverFill_IParam3_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_CoverFill_IParam3_Description,
                    Optional = true
                });
                // Indices 3, 4 and 5 are all pen parameters, so only their position tells
                // SolveInstance which is the outline, foreground or background pen.
                RegisterInputParam (new PersistentParameters.Pen {
                    Name = Resources.AC_Hatch_Settings_Comp_CoverFill_IParam4_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_CoverFill_IParam4_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_CoverFill_IParam4_Description,
                    Optional = true
                });
                RegisterInputParam (new PersistentParameters.Pen {
                    Name = Resources.AC_Hatch_Settings_Comp_CoverFill_IParam5_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_CoverFill_IParam5_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_CoverFill_IParam5_Description,
                    Optional = true
                });
                RegisterInputParam (new PersistentParameters.Pen {
                    Name = Resources.AC_Hatch_Settings_Comp_CoverFill_IParam6_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_CoverFill_IParam6_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_CoverFill_IParam6_Description,
                    Optional = true
                });
                // Index 6; the boolean read here becomes Hatch.ShowAreaText.
                Param_Boolean showArea = new Param_Boolean {
                    Name = Resources.AC_Hatch_Settings_Comp_CoverFill_IParam7_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_CoverFill_IParam7_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_CoverFill_IParam7_Description,
                    Optional = true
                };
                RegisterInputParam (showArea);
                RegisterInputParam (new PPA.Layer {
                    Name = Resources.AC_Hatch_Settings_Comp_CoverFill_IParam8_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_CoverFill_IParam8_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_CoverFill_IParam8_Description,
                    Optional = true
                });
                // The id and renovation status labels come from the shared settings and
                // fill-settings resources rather than from the CoverFill set.
                Param_String id = new Param_String {
                    Name = Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.AC_Fill_Settings_Comp_ID_Description,
                    Optional = true
                };
                RegisterInputParam (id);
                Param_Integer renovationStatus = new Param_Integer {
                    Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.AC_Fill_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                };
                // Index 9, the last input; the output is registered after all inputs.
                RegisterInputParam (renovationStatus);
                //Outputs
                RegisterOutputParam (new PPSettings.Hatch {
                    Name = Resources.AC_Hatch_Settings_Comp_CoverFill_OParam1_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_CoverFill_OParam1_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_CoverFill_OParam1_Description
                });
            }

            #endregion

            #region Overrides

            /// <summary>
            /// Starts from a single-fill Hatch on every call and overwrites only fields whose
            /// inputs hold data. For example, a fill pattern at index 0 and a pen at index 4
            /// produce a Hatch with FillType SingleFill, Determination
            /// BySurfaceAndInternalPathEdges, that fill pattern and ForegroundPenId equal to the
            /// pen's Index, with everything else at the Hatch defaults.
            /// </summary>
            public override void SolveInstance (IGH_DataAccess dataAccess)
            {
                // The Determination value is the only thing that separates this state's result
                // from Cover and Drafting; FillType is the same SingleFill in all three.
                var hatchSettings = new Hatch {
                    FillType = (int) Hatch.HatchType.SingleFill,
                    Determination = (int) Hatch.FillTypeDetermination.BySurfaceAndInternalPathEdges
                };
                Ref<FillPattern> fillPatternRef = null;
                // GetData returns false for an empty optional input, so the FillPattern field is
                // only set when a fill pattern reference arrives.
                if (dataAccess.GetData<Types.Ref<ArchiCAD.Model.Attributes.FillPattern>>(0, ref fillPatternRef))
                {
                    hatchSettings.FillPattern = fillPatternRef.Value;
                }
                Grasshopper.Kernel.Types.GH_Boolean showOutline = null;
                if (dataAccess.GetData(1, ref showOutline))
                {
                    hatchSettings.ShowOutline = showOutline.Value;
                }
                Ref<LineType> outlineTypeRef = null;
                // Index 2; the line type attribute is unwrapped from its Ref before being stored
                // as the outline type.
                if (dataAccess.GetData<Types.Ref<ArchiCAD.Model.Attributes.LineType>>(2, ref outlineTypeRef))
                {
                    hatchSettings.OutlineType = outlineTypeRef.Value;
                }
                GeneralData<Pen> outlinePenData = null;
                if (dataAccess.GetData<GeneralData<Pen>>(3, ref outlinePenData))
                {
                    // The pen's Index is stored as an integer id; the pen itself is not kept on
                    // the Hatch.
                    hatchSettings.OutlinePenId = outlinePenData.Value.Index;
                }
                GeneralData<Pen> foregroundPenData = null;
                if (dataAccess.GetData<GeneralData<Pen>>(4, ref foregroundPenData))
                {
                    hatchSettings.ForegroundPenId = foregroundPenData.Value.Index;
                }
                GeneralData<Pen> backgroundPenData = null;
                if (dataAccess.GetData<GeneralData<Pen>>(5, ref backgroundPenData))
                {
                    // Index 5, the third pen input, always feeds the background pen id.
                    hatchSettings.BackgroundPenId = backgroundPenData.Value.Index;
                }
                Grasshopper.Kernel.Types.GH_Boolean showArea = null;
                if (dataAccess.GetData(6, ref showArea))
                {
                    hatchSettings.ShowAreaText = showArea.Value;
                }
                Ref<Layer> layerRef = null;
                if (dataAccess.GetData<Types.Ref<ArchiCAD.Model.Attributes.Layer>>(7, ref layerRef))
                {
                    // Index 7; the layer attribute is taken from the Ref wrapper's Value.
                    hatchSettings.Layer = layerRef.Value;
                }
                Grasshopper.Kernel.Types.GH_String id = null;
                if (dataAccess.GetData(8, ref id))
                {
                    // Index 8; the text is copied as is into Id.
                    hatchSettings.Id = id.Value;
                }
                Grasshopper.Kernel.Types.GH_Integer renovationStatus = null;
                if (dataAccess.GetData(9, ref renovationStatus))
                {
                    // Index 9; the integer is copied unchanged, after which the Hatch is written
                    // to output 0.
                    hatchSettings.RenovationStatus = renovationStatus.Value;
                }
                //Output
                dataAccess.SetData(0, hatchSettings);
            }

            #endregion
        }

        #endregion
    }
}
