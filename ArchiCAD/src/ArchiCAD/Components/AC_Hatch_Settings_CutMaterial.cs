/*
 * CutMaterial state of the hatch settings component: a building material cut fill instead of a
 * pattern fill. Its first input is a building material attribute where the other three states take
 * a fill pattern. The remaining nine inputs are the same in type and position as in those states.
 * SolveInstance makes a new Hatch with the BuildingMaterialCutFill fill type and copies in each
 * input that carries data. It then writes the Hatch to output 0, so the constructor's registration
 * order and the indices read in SolveInstance must stay aligned.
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
        /// State entered through OnCutMatHatchClicked, which is reached from the submenu entry
        /// labelled CutFill; the class holds no state between solves.
        /// </summary>
        sealed class CutMaterial : AC_SubComponent
        {
            #region Subcomponent Specs

            public override string Description {
                get { return Resources.AC_Hatch_Settings_Comp_CutFill_Description; }
            }

            public override Guid Guid {
                // Differs from the Guids of the Cover, Cut and Drafting states; a new Guid is
                // parsed from the same literal on each call.
                get { return new Guid ("{76390289-6204-4B89-916D-065980BB539D}"); }
            }

            public override Bitmap Icon {
                get { return ImageResources.Settings_Hatch_CutBuildingMaterial; }
            }

            public override string Name {
                get { return Resources.AC_Hatch_Settings_Comp_CutFill_Name; }
            }

            public override string NickName {
                get { return Resources.AC_Hatch_Settings_Comp_CutFill_NickName; }
            }

            #endregion

            #region Construction & Destruction

            /// <summary>
            /// Index 0 is a building material rather than a fill pattern. Indices 1 to 9 follow the
            /// shared order: show outline, outline line type, outline, foreground and background
            /// pens, show area, layer, id, renovation status. All inputs are optional.
            /// </summary>
            public CutMaterial (Guid parentGuid) : base (parentGuid)
            {
                //Inputs
                RegisterInputParam (new PPA.BuildingMaterial {
                    Name = Resources.AC_Hatch_Settings_Comp_CutFill_IParam1_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_CutFill_IParam1_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_CutFill_IParam1_Description,
                    Optional = true
                });
                // Index 1; the boolean read here becomes Hatch.ShowOutline, as in the other hatch
                // states.
                Param_Boolean showOutline = new Param_Boolean {
                    Name = Resources.AC_Hatch_Settings_Comp_CutFill_IParam2_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_CutFill_IParam2_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_CutFill_IParam2_Description,
                    Optional = true
                };
                RegisterInputParam (showOutline);
                RegisterInputParam (new PPA.LineType {
                    Name = Resources.AC_Hatch_Settings_Comp_CutFill_IParam3_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_CutFill_IParam3_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_CutFill_IParam3_Description,
                    Optional = true
                });
                // The three pen parameters are identical apart from their labels, so their
                // positions 3, 4 and 5 decide which pen id each sets.
                RegisterInputParam (new PersistentParameters.Pen {
                    Name = Resources.AC_Hatch_Settings_Comp_CutFill_IParam4_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_CutFill_IParam4_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_CutFill_IParam4_Description,
                    Optional = true
                });
                RegisterInputParam (new PersistentParameters.Pen {
                    Name = Resources.AC_Hatch_Settings_Comp_CutFill_IParam5_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_CutFill_IParam5_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_CutFill_IParam5_Description,
                    Optional = true
                });
                RegisterInputParam (new PersistentParameters.Pen {
                    Name = Resources.AC_Hatch_Settings_Comp_CutFill_IParam6_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_CutFill_IParam6_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_CutFill_IParam6_Description,
                    Optional = true
                });
                Param_Boolean showArea = new Param_Boolean {
                    Name = Resources.AC_Hatch_Settings_Comp_CutFill_IParam7_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_CutFill_IParam7_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_CutFill_IParam7_Description,
                    Optional = true
                };
                RegisterInputParam (showArea);
                RegisterInputParam (new PPA.Layer {
                    Name = Resources.AC_Hatch_Settings_Comp_CutFill_IParam8_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_CutFill_IParam8_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_CutFill_IParam8_Description,
                    Optional = true
                });
                // The id and renovation status inputs use the generic settings name and nickname
                // with the fill-settings descriptions, the same as in the other states.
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
                // Index 9; the single Hatch output is registered after it.
                RegisterInputParam (renovationStatus);
                //Outputs
                RegisterOutputParam (new PPSettings.Hatch {
                    Name = Resources.AC_Hatch_Settings_Comp_CutFill_OParam1_Name,
                    NickName = Resources.AC_Hatch_Settings_Comp_CutFill_OParam1_NickName,
                    Description = Resources.AC_Hatch_Settings_Comp_CutFill_OParam1_Description
                });
            }

            #endregion

            #region Overrides

            /// <summary>
            /// Fills a new Hatch from the inputs that carry data. For example, a building material
            /// at index 0 and true at index 6 give a Hatch with FillType BuildingMaterialCutFill,
            /// that BuildingMaterial and ShowAreaText true; every other field, Determination
            /// included, stays at the Hatch default.
            /// </summary>
            public override void SolveInstance (IGH_DataAccess dataAccess)
            {
                // Only FillType is preset here; unlike the three single-fill states, Determination
                // is not assigned, so it keeps whatever value Hatch starts with.
                var hatchSettings = new Hatch {
                    FillType = (int) Hatch.HatchType.BuildingMaterialCutFill
                };
                Ref<BuildingMaterial> buildingMaterialRef = null;
                // GetData returns false when index 0 has no item, so the BuildingMaterial field is
                // set only when a building material reference is supplied; the value stored is the
                // Ref wrapper's Value.
                if (dataAccess.GetData<Types.Ref<ArchiCAD.Model.Attributes.BuildingMaterial>>(0, ref buildingMaterialRef))
                {
                    hatchSettings.BuildingMaterial = buildingMaterialRef.Value;
                }
                Grasshopper.Kernel.Types.GH_Boolean showOutline = null;
                if (dataAccess.GetData(1, ref showOutline))
                {
                    hatchSettings.ShowOutline = showOutline.Value;
                }
                Ref<LineType> outlineTypeRef = null;
                // Index 2; the line type reference is unwrapped before being stored as the outline
                // type.
                if (dataAccess.GetData<Types.Ref<ArchiCAD.Model.Attributes.LineType>>(2, ref outlineTypeRef))
                {
                    hatchSettings.OutlineType = outlineTypeRef.Value;
                }
                GeneralData<Pen> outlinePenData = null;
                if (dataAccess.GetData<GeneralData<Pen>>(3, ref outlinePenData))
                {
                    // The pen's Index becomes the outline pen id; the same Index lookup applies to
                    // the foreground and background pens below.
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
                    // Index 6; the boolean controls ShowAreaText.
                    hatchSettings.ShowAreaText = showArea.Value;
                }
                Ref<Layer> layerRef = null;
                if (dataAccess.GetData<Types.Ref<ArchiCAD.Model.Attributes.Layer>>(7, ref layerRef))
                {
                    // Index 7; the layer attribute comes from the Ref wrapper's Value.
                    hatchSettings.Layer = layerRef.Value;
                }
                Grasshopper.Kernel.Types.GH_String id = null;
                if (dataAccess.GetData(8, ref id))
                {
                    // Index 8; the text is copied directly into Id.
                    hatchSettings.Id = id.Value;
                }
                Grasshopper.Kernel.Types.GH_Integer renovationStatus = null;
                if (dataAccess.GetData(9, ref renovationStatus))
                {
                    // Index 9; the integer goes in unchanged, after which the Hatch is written to
                    // output 0.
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
