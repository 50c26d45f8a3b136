/*
 * Cover state of the hatch settings component: ten optional inputs and one hatch output. Each
 * solve builds a Hatch preset to a single fill whose determination is by attributes. SolveInstance
 * reads the inputs by position and copies only those that carry data into the new Hatch. It then
 * writes the Hatch to output 0. The order in which the constructor registers the inputs is the
 * index contract SolveInstance depends on, so both must be changed together.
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
        /// State entered through OnCoverHatchClicked; it keeps no fields, so every solve starts
        /// from the same preset values.
        /// </summary>
        sealed class Cover : AC_SubComponent
        {
            #region Subcomponent Specs

            public override string Description {
                get { return Resources.AC_Hatch_Settings_Comp_Cover_Description; }
            }

            /// <summary>
            /// Differs from the Guids of the Cut, CutMaterial and Drafting states; a fresh Guid is
            /// parsed from the same literal on every call.
            /// </summary>
            public override Guid Guid {
                get { return new Guid ("{9FD38F88-457C-4771-991D-D181CC9E0AB6}"); }
            }

            public override Bitmap Icon {
                get { return ImageResources.Settings_Hatch_Cover; }
            }

            public override string Name {
                get { return Resources.AC_Hatch_Settings_Comp_Cover_Name; }
            }

            public override string NickName {
                get { return Resources.AC_Hatch_Settings_Comp_Cover_NickName; }
            }

            #endregion

            #region Construction & Destruction

            /// <summary>
            /// Registration order fixes the indices SolveInstance reads: 0 fill pattern, 1 show
            /// outline, 2 outline line type, 3 to 5 the three pens, 6 show area, 7 layer, 8 id, 9
            /// renovation status. Every input is optional, so the state can solve with any of them
            /// unconnected.
            /// </summary>
            public Cover (Guid parentGuid) : base (parentGuid)
            {
                //Inputs
                RegisterInputParam (new PPA.FillPattern {
                    Name = Resources.AC_Hatch_Settings_Comp_Cover_IParam1_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_Cover_IParam1_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_Cover_IParam1_Description,
                    Optional = true
                });
                // Index 1; its boolean ends up in Hatch.ShowOutline.
                Param_Boolean showOutline = new Param_Boolean {
                    Name = Resources.AC_Hatch_Settings_Comp_Cover_IParam2_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_Cover_IParam2_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_Cover_IParam2_Description,
                    Optional = true
                };
                RegisterInputParam (showOutline);
                RegisterInputParam (new PPA.LineType {
                    Name = Resources.AC_Hatch_Settings_Comp_Cover_IParam3_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_Cover_IParam3_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_Cover_IParam3_Description,
                    Optional = true
                });
                // The three pen inputs share one parameter type and differ only in their resource
                // labels; SolveInstance maps indices 3, 4 and 5 to the outline, foreground and
                // background pen ids in that order.
                RegisterInputParam (new PersistentParameters.Pen {
                    Name = Resources.AC_Hatch_Settings_Comp_Cover_IParam4_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_Cover_IParam4_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_Cover_IParam4_Description,
                    Optional = true
                });
                RegisterInputParam (new PersistentParameters.Pen {
                    Name = Resources.AC_Hatch_Settings_Comp_Cover_IParam5_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_Cover_IParam5_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_Cover_IParam5_Description,
                    Optional = true
                });
                RegisterInputParam (new PersistentParameters.Pen {
                    Name = Resources.AC_Hatch_Settings_Comp_Cover_IParam6_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_Cover_IParam6_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_Cover_IParam6_Description,
                    Optional = true
                });
                Param_Boolean showArea = new Param_Boolean {
                    Name = Resources.AC_Hatch_Settings_Comp_Cover_IParam7_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_Cover_IParam7_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_Cover_IParam7_Description,
                    Optional = true
                };
                RegisterInputParam (showArea);
                RegisterInputParam (new PPA.Layer {
                    Name = Resources.AC_Hatch_Settings_Comp_Cover_IParam8_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_Cover_IParam8_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_Cover_IParam8_Description,
                    Optional = true
                });
                // The id and renovation status inputs take the generic settings name and nickname
                // resources with the fill-settings descriptions, the same as in the other three
                // hatch states.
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
                // Index 9; SolveInstance copies the integer unchanged into RenovationStatus, and
                // no range check happens here.
                RegisterInputParam (renovationStatus);
                //Outputs
                RegisterOutputParam (new PPSettings.Hatch {
                    Name = Resources.AC_Hatch_Settings_Comp_Cover_OParam1_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_Cover_OParam1_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_Cover_OParam1_Description
                });
            }

            #endregion

            #region Overrides

            /// <summary>
            /// Builds a new Hatch on every call and fills it from whichever inputs hold data. For
            /// example, with only index 1 set to true and index 8 set to a text, the output has
            /// FillType SingleFill, Determination ByAttributes, ShowOutline true and Id equal to
            /// that text, while every other field keeps the Hatch default.
            /// </summary>
            public override void SolveInstance (IGH_DataAccess dataAccess)
            {
                // Both enums are stored as ints; ByAttributes is what sets this state apart from
                // Cut (BySurfaceAndInternalPathEdges) and Drafting (BySize), which share the same
                // inputs.
                var hatchSettings = new Hatch {
                    FillType = (int) Hatch.HatchType.SingleFill,
                    Determination = (int) Hatch.FillTypeDetermination.ByAttributes
                };
                Ref<FillPattern> fillPatternRef = null;
                // GetData returns false when the input has no item, and the matching Hatch field
                // is then left at its default; otherwise the attribute held by the Ref wrapper's
                // Value is stored.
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
                if (dataAccess.GetData<Types.Ref<ArchiCAD.Model.Attributes.LineType>>(2, ref outlineTypeRef))
                {
                    hatchSettings.OutlineType = outlineTypeRef.Value;
                }
                GeneralData<Pen> outlinePenData = null;
                if (dataAccess.GetData<GeneralData<Pen>>(3, ref outlinePenData))
                {
                    // Only the pen's Index is kept as the id, not the pen object; the same holds
                    // for the foreground and background pens below.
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
                    hatchSettings.BackgroundPenId = backgroundPenData.Value.Index;
                }
                Grasshopper.Kernel.Types.GH_Boolean showArea = null;
                if (dataAccess.GetData(6, ref showArea))
                {
                    hatchSettings.ShowAreaText = showArea.Value;
                }
                Ref<Layer> layerRef = null;
                // Index 7; the layer attribute is unwrapped from its Ref in the same way as the
                // fill pattern and line type.
                if (dataAccess.GetData<Types.Ref<ArchiCAD.Model.Attributes.Layer>>(7, ref layerRef))
                {
                    hatchSettings.Layer = layerRef.Value;
                }
                Grasshopper.Kernel.Types.GH_String id = null;
                if (dataAccess.GetData(8, ref id))
                {
                    hatchSettings.Id = id.Value;
                }
                Grasshopper.Kernel.Types.GH_Integer renovationStatus = null;
                if (dataAccess.GetData(9, ref renovationStatus))
                {
                    // Last field copied; the finished Hatch then goes to output 0.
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
