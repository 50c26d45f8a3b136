/*
 * Builds ArchiCAD column settings for a rectangular column from Grasshopper inputs. The nested
 * Rectangular sub-component registers fourteen optional inputs and one Column settings output in
 * its constructor. SolveInstance starts from a new Column settings object fixed to a basic
 * structure and a non-circular base. It copies each supplied input into that object by index and
 * leaves the others at the values the new object already holds. It then writes the object to the
 * single output. The input indices read in SolveInstance must match the order of registration in
 * the constructor, so adding, removing or reordering an input means changing both places.
 */
#region Imports

using System;

using ArchiCAD.Base;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Settings;
using ArchiCAD.Model.Viewpoints;
using ArchiCAD.Types;
using ArchiCAD.PersistentParams;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;

using GH_IO.Serialization;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

using Rhino;

#endregion

namespace ArchiCAD.Components
{
    using Resources = ArchiCAD.Resources.Resources;

    /// <summary>
    /// Outer component whose shown content is the Rectangular sub-component; the base type it
    /// derives from is AC_StructuralSettingsComponent.
    /// </summary>
    public sealed class AC_Column_Settings : AC_StructuralSettingsComponent
    {
        #region Subtypes

        /// <summary>
        /// Sub-component that yields settings for a rectangular column; the parent's guid is handed
        /// to AC_SubComponent through the constructor.
        /// </summary>
        private sealed class Rectangular : AC_SubComponent
        {
            #region Properties

            public override string Description => Resources.AC_Column_Settings_Comp_Rectangular_Description;
            /// <summary>
            /// Builds a new Guid from the same literal on every call, so the sub-component's
            /// identity never changes between calls.
            /// </summary>
            public override Guid Guid => new Guid("0ef07817-7ac9-457e-869d-e17fba83c36a");
            public override string Name => Resources.AC_Column_Settings_Comp_Rectangular_Name;
            public override string NickName => Resources.AC_Column_Settings_Comp_Rectangular_NickName;

            #endregion Properties

            #region Constructor

            /// <summary>
            /// Registers the inputs in a fixed order whose positions are the indices used in
            /// SolveInstance: 0 building material, 1 depth, 2 width, 3 veneer thickness, 4 veneer
            /// material, 5 anchor point, 6 rotation angle, 7 layer, 8 home story, 9 ID, 10
            /// structural function, 11 position category, 12 renovation status, 13 property
            /// settings.
            /// </summary>
            public Rectangular(Guid parentGuid) : base(parentGuid)
            {
                #region Inputs

                // Index 0, the column's building material, copied into settings.BuildingMaterial.
                RegisterInputParam(new PersistentParameters.Attributes.BuildingMaterial()
                {
                    Name        = Resources.AC_Column_Settings_Comp_Rectangular_IParam1_Name,
                    NickName    = Resources.AC_Column_Settings_Comp_Rectangular_IParam1_NickName,
                    Description = Resources.AC_Column_Settings_Comp_Rectangular_IParam1_Description,
                    Optional    = true
                });

                // Index 1, read as the column depth.
                Param_Number param2 = new Param_Number()
                {
                    Name        = Resources.AC_Column_Settings_Comp_Rectangular_IParam2_Name,
                    NickName    = Resources.AC_Column_Settings_Comp_Rectangular_IParam2_NickName,
                    Description = Resources.AC_Column_Settings_Comp_Rectangular_IParam2_Description
                };
                // Every input is optional, so an unconnected input only skips its assignment in
                // SolveInstance instead of stopping the solve.
                param2.Optional = true;
                RegisterInputParam(param2);

                // Index 2, read as the column width.
                Param_Number param3 = new Param_Number()
                {
                    Name        = Resources.AC_Column_Settings_Comp_Rectangular_IParam3_Name,
                    NickName    = Resources.AC_Column_Settings_Comp_Rectangular_IParam3_NickName,
                    Description = Resources.AC_Column_Settings_Comp_Rectangular_IParam3_Description
                };
                param3.Optional = true;
                RegisterInputParam(param3);

                // Index 3, read as the veneer thickness.
                Param_Number param4 = new Param_Number()
                {
                    Name        = Resources.AC_Column_Settings_Comp_Rectangular_IParam4_Name,
                    NickName    = Resources.AC_Column_Settings_Comp_Rectangular_IParam4_NickName,
                    Description = Resources.AC_Column_Settings_Comp_Rectangular_IParam4_Description
                };
                param4.Optional = true;
                RegisterInputParam(param4);

                // Index 4, a second building material, used for the veneer rather than the core.
                RegisterInputParam(new PersistentParameters.Attributes.BuildingMaterial()
                {
                    Name        = Resources.AC_Column_Settings_Comp_Rectangular_IParam5_Name,
                    NickName    = Resources.AC_Column_Settings_Comp_Rectangular_IParam5_NickName,
                    Description = Resources.AC_Column_Settings_Comp_Rectangular_IParam5_Description,
                    Optional    = true
                });

                // Index 5, an integer passed straight into settings.AnchorPoint with no range
                // check.
                Param_Integer param6 = new Param_Integer()
                {
                    Name        = Resources.AC_Column_Settings_Comp_Rectangular_IParam6_Name,
                    NickName    = Resources.AC_Column_Settings_Comp_Rectangular_IParam6_NickName,
                    Description = Resources.AC_Column_Settings_Comp_Rectangular_IParam6_Description
                };
                param6.Optional = true;
                RegisterInputParam(param6);

                // Index 6, the rotation angle; it is flagged as an angle in degrees, and
                // SolveInstance converts it to radians while UseDegrees stays true.
                Param_Number param7 = new Param_Number()
                {
                    Name          = Resources.AC_Column_Settings_Comp_Rectangular_IParam7_Name,
                    NickName      = Resources.AC_Column_Settings_Comp_Rectangular_IParam7_NickName,
                    Description   = Resources.AC_Column_Settings_Comp_Rectangular_IParam7_Description,
                    AngleParameter = true,
                    UseDegrees    = true
                };
                param7.Optional = true;
                RegisterInputParam(param7);

                // Index 7, the layer the column is placed on.
                RegisterInputParam(new PersistentParameters.Attributes.Layer()
                {
                    Name        = Resources.AC_Column_Settings_Comp_Rectangular_IParam8_Name,
                    NickName    = Resources.AC_Column_Settings_Comp_Rectangular_IParam8_NickName,
                    Description = Resources.AC_Column_Settings_Comp_Rectangular_IParam8_Description,
                    Optional    = true
                });

                // Index 8, the home story; its name and nickname come from the resource strings
                // shared by element settings, and only the description is column-specific.
                RegisterInputParam(new PersistentParameters.Story()
                {
                    Name        = Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                    NickName    = Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                    Description = Resources.AC_Elem_Settings_Comp_StoryItem_Column_Description,
                    Optional    = true
                });

                // Index 9, a string copied as-is into settings.Id.
                Param_String param10 = new Param_String()
                {
                    Name        = Resources.AC_Settings_Comp_ID_Name,
                    NickName    = Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.AC_Column_Settings_Comp_ID_Description
                };
                param10.Optional = true;
                RegisterInputParam(param10);

                // Indices 10 to 12 are integers for structural function, position category and
                // renovation status, each stored unchanged with no check on its range.
                Param_Integer param11 = new Param_Integer()
                {
                    Name        = Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName    = Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = Resources.AC_Column_Settings_Comp_StructuralFunction_Description
                };
                param11.Optional = true;
                RegisterInputParam(param11);

                Param_Integer param12 = new Param_Integer()
                {
                    Name        = Resources.AC_Settings_Comp_Position_Name,
                    NickName    = Resources.AC_Settings_Comp_Position_NickName,
                    Description = Resources.AC_Column_Settings_Comp_Position_Description
                };
                param12.Optional = true;
                RegisterInputParam(param12);

                Param_Integer param13 = new Param_Integer()
                {
                    Name        = Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName    = Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.AC_Column_Settings_Comp_RenovationStatus_Description
                };
                param13.Optional = true;
                RegisterInputParam(param13);

                // Index 13, the property settings attached to the column.
                RegisterInputParam(new AC_Property_Settings()
                {
                    Name        = Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName    = Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional    = true
                });

                #endregion

                #region Outputs

                // The only output, at index 0, carrying the filled Column settings object.
                RegisterOutputParam(new PersistentParameters.Settings.Column()
                {
                    Name        = Resources.AC_Column_Settings_Comp_Rectangular_OParam1_Name,
                    NickName    = Resources.AC_Column_Settings_Comp_Rectangular_OParam1_NickName,
                    Description = Resources.AC_Column_Settings_Comp_Rectangular_OParam1_Description
                });

                #endregion
            }

            #endregion

            #region Methods

            /// <summary>
            /// Each GetData call returns false when its input has no value, which skips that
            /// assignment, so only the supplied inputs override what the new object holds.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                // A fresh object on each solve keeps values from an earlier solve out of this one.
                Model.Settings.Column settings = new Model.Settings.Column();
                // The structure type and the base shape are set before any input is read and no
                // input can change them; this is what makes the result a basic rectangular column.
                settings.ColumnType     = AC_Elem_Structure.AC_Basic;
                settings.IsCircleBased  = false;
                 
                Ref<Model.Attributes.BuildingMaterial> buildingMaterial = null;
                // Material inputs arrive wrapped in Ref, and only the wrapped Value is stored.
                if (dataAccess.GetData(0, ref buildingMaterial))
                {
                    settings.BuildingMaterial = buildingMaterial.Value;
                }

                GH_Number gH_Number1 = null;
                if (dataAccess.GetData(1, ref gH_Number1))
                {
                    // Depth and width are stored as given, with no unit conversion or sign check.
                    settings.Depth = gH_Number1.Value;
                }

                GH_Number gH_Number2 = null;
                if (dataAccess.GetData(2, ref gH_Number2))
                {
                    settings.Width = gH_Number2.Value;
                }

                GH_Number gH_Number3 = null;
                if (dataAccess.GetData(3, ref gH_Number3))
                {
                    // The veneer thickness is stored independently of the veneer material at index
                    // 4, so either can be set without the other.
                    settings.VeneerThickness = gH_Number3.Value;
                }

                Ref<Model.Attributes.BuildingMaterial> veneerMaterial = null;
                if (dataAccess.GetData(4, ref veneerMaterial))
                {
                    settings.VeneerMaterial = veneerMaterial.Value;
                }

                GH_Integer gH_Integer = null;
                if (dataAccess.GetData(5, ref gH_Integer))
                {
                    // The anchor point integer is passed through without validation.
                    settings.AnchorPoint = gH_Integer.Value;
                }

                GH_Number gH_Number4 = null;
                if (dataAccess.GetData(6, ref gH_Number4))
                {
                    // Reads UseDegrees from the registered parameter at solve time, so the
                    // conversion follows the parameter's current setting. For example, an input of
                    // 90 becomes about 1.5708 radians when the flag is set and stays 90 when it is
                    // cleared. If input 6 is not a Param_Number, the value is also kept unchanged.
                    settings.RotationAngle = InputParams[6] is Param_Number param && param.UseDegrees ? RhinoMath.ToRadians(gH_Number4.Value) : gH_Number4.Value;
                }

                Ref<Model.Attributes.Layer> layer = null;
                if (dataAccess.GetData(7, ref layer))
                {
                    settings.Layer = layer.Value;
                }

                Ref<Story> homeStory = null;
                if (dataAccess.GetData(8, ref homeStory))
                {
                    // The story also arrives wrapped in Ref, and its Value is stored as the
                    // column's home story.
                    settings.HomeStory = homeStory.Value;
                }

                GH_String gH_String = null;
                if (dataAccess.GetData(9, ref gH_String))
                {
                    // The ID string is copied unchanged.
                    settings.Id = gH_String.Value;
                }

                GH_Integer gH_Integer_1 = null;
                if (dataAccess.GetData(10, ref gH_Integer_1))
                {
                    // Structural function, position category and renovation status are plain
                    // integer codes stored without mapping.
                    settings.StructuralFunction = gH_Integer_1.Value;
                }

                GH_Integer gH_Integer_2 = null;
                if (dataAccess.GetData(11, ref gH_Integer_2))
                {
                    settings.PositionCategory = gH_Integer_2.Value;
                }

                GH_Integer gH_Integer_3 = null;
                if (dataAccess.GetData(12, ref gH_Integer_3))
                {
                    settings.RenovationStatus = gH_Integer_3.Value;
                }

                AC_PropertySettings propertySettings = null;
                if (dataAccess.GetData(13, ref propertySettings))
                {
                    // The property settings are unwrapped and attached to the column settings.
                    settings.PropertySettings = propertySettings.Value;
                }

                // Output 0 receives the settings object even when no input was supplied, in which
                // case it holds only the fixed structure type, the base shape and the object's
                // initial values.
                dataAccess.SetData(0, settings);
            }

            #endregion
        }

        #endregion
    }
}
