/*
 * Builds an ARCHICAD object settings value in Grasshopper from optional inputs: rotation angle,
 * layer, element ID, structural function, position, renovation status and a property settings
 * collection. SolveInstance runs the inherited solve first, then clones mLibPart into a fresh
 * ObjectSettings. It checks each supplied input, copies it in and emits the result wrapped as
 * AC_ObjectSettings on output 0. A failed check throws an exception, which is turned into an error
 * message and a null output. The input indices in SolveInstance follow the registration order in
 * RegisterInputParams, so the two must change together.
 */
#region Using Directives
using Grasshopper.Kernel;
using PelbeRen.ArchiCADAttributes;
using System;
using System.Drawing;
using Rhino;
using GH_IO.Serialization;
using GH_IO.Types;
using GrassHopperConnection;
using PelbeRen.ArchiCADSettings;
using PelbeRen.Resources;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

#endregion

namespace PelbeRen
{
	public class AC_ObjectSettingsComponent : AC_GDLSettingsComponent
    {
        protected override Bitmap Icon
        {
            get
            {
                return Resources.Resources.Settings_Object_General;
            }
        }

        public override Guid ComponentGuid
        {
            get
            {
                return new Guid("{585F77E2-6AEC-4EF1-8357-638D701EBA3E}");
            }
        }

        /// <summary>
        /// Tells the inherited GDL settings logic that this component works with ARCHICAD objects
        /// rather than another library part element type.
        /// </summary>
        protected override API_ElemTypeID LibPartType
        {
            get
            {
                return API_ElemTypeID.API_ObjectID;
            }
        }

        protected override int ParamOffsetToBottom
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Version that Write stores under the AC_ObjectSettingsComponent key next to the inherited
        /// data.
        /// </summary>
        private readonly GH_Version mVersion = new GH_Version(1, 0, 0);

        public AC_ObjectSettingsComponent()
		  : base(Resources.Resources.AC_ObjectSettings_TypeDescription_Object_Settings,
            Resources.Resources.AC_ObjectSettingsComponent_AC_ObjectSettingsComponent_ObjectSet,
            Resources.Resources.AC_ObjectSettingsComponent_AC_ObjectSettingsComponent_Define_Settings_of_ARCHICAD_Object,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Settings)
        {
        }

        /// <summary>
        /// Registers seven optional inputs in a fixed order: 0 angle, 1 layer, 2 ID, 3 structural
        /// function, 4 position, 5 renovation, 6 property settings. SolveInstance reads them by
        /// these indices, so inserting or reordering an input shifts every later index there.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Starts as a degree-based angle input, but SolveInstance still checks UseDegrees
            // before interpreting the number, and VariableParameterMaintenance restores the angle
            // flag.
            pManager.AddParameter(new Param_Number()
            {
                Name = Resources.Resources.AC_ObjectSettingsComponent_RegisterInputParams_Angle,
                NickName = Resources.Resources.AC_ObjectSettingsComponent_RegisterInputParams_A,
                Description = Resources.Resources.AC_ObjectSettingsComponent_RegisterInputParams_Rotation_Angle__around_a_vertical_axis_placed_at_the_Anchor_Point__of_ARCHICAD_Object,
                AngleParameter = true,
                UseDegrees = true,
                Optional = true
            });
            pManager.AddParameter(new AC_LayerPersistentParam()
            {
                Name = Resources.Resources.AC_ObjectSettingsComponent_RegisterInputParams_Layer,
                NickName = Resources.Resources.AC_ObjectSettingsComponent_RegisterInputParams_Ly,
                Description = Resources.Resources.AC_ObjectSettingsComponent_RegisterInputParams_The_resulting_ARCHICAD_Object_will_be_generated_onto_this_Layer,
                Optional = true
            });

            pManager.AddParameter(new Param_String
            {
                Name = Resources.Resources.PropertySettings_InputParam_ID_Name,
                NickName = Resources.Resources.PropertySettings_InputParam_ID_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_ID_Description,
                Optional = true
            });
            pManager.AddParameter(new Param_Integer
            {
                Name = Resources.Resources.PropertySettings_InputParam_Structural_Name,
                NickName = Resources.Resources.PropertySettings_InputParam_Structural_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_Structural_Description,
                Optional = true
            });
            pManager.AddParameter(new Param_Integer
            {
                Name = Resources.Resources.PropertySettings_InputParam_Position_Name,
                NickName = Resources.Resources.PropertySettings_InputParam_Position_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_Position_Description,
                Optional = true
            });
            pManager.AddParameter(new Param_Integer
            {
                Name = Resources.Resources.PropertySettings_InputParam_Renovation_Name,
                NickName = Resources.Resources.PropertySettings_InputParam_Renovation_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_Renovation_Description,
                Optional = true
            });
            pManager.AddParameter(new PropertySettingsParameter()
            {
                Name = Resources.Resources.PropertySettingsParameter_Name,
                NickName = Resources.Resources.PropertySettings_InputParam_Property_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_Property_Description,
                Optional = true
            });
        }

        /// <summary>
        /// The object settings output is added before the base outputs so that it becomes output 0,
        /// the index SolveInstance writes.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new AC_ObjectSettingsParam()
            {
                Name = Resources.Resources.AC_ObjectSettings_TypeDescription_Object_Settings,
                NickName = Resources.Resources.AC_ObjectSettingsComponent_RegisterOutputParams_S,
                Description = Resources.Resources.AC_ObjectSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Object_Settings
            });
            base.RegisterOutputParams(pManager);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            try
            {
                ObjectSettings objectSettings = new ObjectSettings();
                // The inherited solve runs before mLibPart is cloned, so the clone reflects
                // whatever the base step leaves in that field.
                base.SolveInstance(DA);

                objectSettings.LibPart = mLibPart.Clone();

                GH_Number phi = null;

                if (DA.GetData(0, ref phi))
                {
                    double angleInDegree;
					// The unit is read from the parameter at solve time instead of being assumed
					// from registration, because UseDegrees can be toggled on the parameter.
					var angleParam = (Param_Number) Params.Input[0];
                    if (angleParam.UseDegrees)
                        angleInDegree = phi.Value;
                    else
                        angleInDegree = RhinoMath.ToDegrees(phi.Value);
                    // The check is inclusive and done in degrees: 360 passes and 361 throws. With
                    // UseDegrees off, an input of 7 radians is about 401 degrees and is rejected.
                    if (angleInDegree < -360 || angleInDegree > 360)
                    {
                        throw new Exception(Resources.Resources.AC_ObjectSettingsComponent_SolveInstance_Invalid_Angle_value__Value_must_be_within_the_range___360__360__);
                    }
                    else
                    {
                        // Stored in radians, so an input of 90 degrees becomes about 1.5708.
                        objectSettings.Angle = RhinoMath.ToRadians(angleInDegree);
                    }
                }

                AC_Layer ACLayer = null;
                if (DA.GetData(1, ref ACLayer))
                {
                    // A layer is accepted only when it is valid, visible and unlocked. Hidden is
                    // checked before locked, so a layer that is both reports the hidden message.
                    if (ACLayer.Value.IsValid)
                    {
                        if (ACLayer.Value.IsHidden)
                        {
                            throw new Exception(Resources.Resources.AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_);
                        }
                        else if (ACLayer.Value.IsLocked)
                        {
                            throw new Exception(Resources.Resources.AC_Selected_Layer_is_currently_locked_in_ARCHICAD_);
                        }
                        else
                        {
                            objectSettings.Layer = ACLayer.Value;
                        }
                    }
                    else
                    {
                        throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Layer);
                    }
                }

                // A default set is created first so the ID and integer inputs below have a target
                // even when input 6 is empty.
                objectSettings.PropertySettings = new PropertySettingsManaged();
                PropertySettingsParamType ACProperties = null;
                // Input 6 is read before inputs 2 to 5 because building from the collection
                // replaces the whole object. The individual inputs then override its ID,
                // structural function, position and renovation, and reversing the order would
                // discard them.
                if (DA.GetData(6, ref ACProperties))
                {
                    objectSettings.PropertySettings = new PropertySettingsManaged(ACProperties.Value);
                }

                GH_String ID = null;
                if (DA.GetData(2, ref ID))
                {
                    objectSettings.PropertySettings.ID = ID.Value;
                }
                GH_Integer structuralFunction = null;
                if (DA.GetData(3, ref structuralFunction))
                {
                    // Only codes 0, 1 and 2 pass; -1 or 3 throws. The check also keeps the short
                    // cast below from truncating large values.
                    if (structuralFunction.Value < 0 || structuralFunction.Value > 2)
                    {
                        throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value);
                    }
                    objectSettings.PropertySettings.StructuralFunction = (short)structuralFunction.Value;
                }
                GH_Integer position = null;
                if (DA.GetData(4, ref position))
                {
                    // Same inclusive 0 to 2 range as the structural function.
                    if (position.Value < 0 || position.Value > 2)
                    {
                        throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Position_Value);
                    }
                    objectSettings.PropertySettings.Position = (short)position.Value;
                }
                GH_Integer renovation = null;
                if (DA.GetData(5, ref renovation))
                {
                    if (renovation.Value < 0 || renovation.Value > 2)
                    {
                        throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
                    }
                    objectSettings.PropertySettings.Renovation = (short)renovation.Value;
                }

                DA.SetData(0, new AC_ObjectSettings(objectSettings));
            }
            catch (Exception e)
            {
                // Every exception from the steps above lands here. Its message becomes an error on
                // the component and output 0 is set to null, so partly filled settings are never
                // emitted.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
                DA.SetData(0, null);
            }
        }

        /// <summary>
        /// After the inherited names update, switches the nicknames of the angle input and the
        /// settings output between full and short forms according to the canvas setting.
        /// </summary>
        protected override void FullNamesChanged()
        {
            base.FullNamesChanged();
            Params.Input[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_ObjectSettingsComponent_RegisterInputParams_Angle : Resources.Resources.AC_ObjectSettingsComponent_RegisterInputParams_A;
            Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_ObjectSettings_TypeDescription_Object_Settings : Resources.Resources.AC_ObjectSettingsComponent_RegisterOutputParams_S;
        }

        /// <summary>
        /// Looks up the version key written by Write before delegating to the base. A
        /// NullReferenceException during that lookup is ignored so reading continues; any other
        /// exception propagates.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                GH_Version componentVersion = reader.GetVersion("AC_ObjectSettingsComponent");
                int componentMajorVersion = componentVersion.major;
            }
            catch(Exception ex)
            {
                if (ex.GetType() != typeof(NullReferenceException))
                    throw;
            }
            return base.Read(reader);
        }

        /// <summary>
        /// The version key is written before the base data under the same key name Read looks up.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            writer.SetVersion("AC_ObjectSettingsComponent", mVersion);
            return base.Write(writer);
        }

        /// <summary>
        /// Reasserts the angle flag on input 0; the cast assumes that input is still a
        /// Param_Number.
        /// </summary>
        public override void VariableParameterMaintenance()
        {
            ((Param_Number) Params.Input[0]).AngleParameter = true;
        }
    }
}
