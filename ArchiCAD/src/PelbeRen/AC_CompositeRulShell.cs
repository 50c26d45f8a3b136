/*
 * Builds a ruled shell settings object whose structure type is composite from up to nine optional
 * inputs and emits it on the single output. The constructor registers inputs in a fixed order, and
 * SolveInstance reads them back by those same indices, so the two must change together.
 * SolveInstance validates each supplied value and throws on the first bad one, so no output is set
 * for that solve. The property-settings input is read before the ID and the three integer inputs,
 * so those individual inputs override what the property settings carried.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PelbeRen.ArchiCADAttributes;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;

namespace PelbeRen
{
    /// <summary>
    /// One of the states the ruled shell settings component can switch to. It supplies its own
    /// identity, icon, texts and parameters, and fills the output in SolveInstance.
    /// </summary>
    internal sealed class AC_CompositeRulShell : AC_SubComponent
    {
        public override Guid Guid
        {
            get { return new Guid("{C91E9DC8-C7D1-4416-868F-CF1B6E4E3D35}"); }
        }

        public override Bitmap Icon
        {
            get { return PelbeRen.Resources.Resources.Settings_RuledShell_Composite; }
        }

        public override string Name
        {
            get { return PelbeRen.Resources.Resources.AC_CompositeRulShell_Name_Shell_Ruled_Settings_Composite; }
        }

        public override string NickName
        {
            get { return PelbeRen.Resources.Resources.AC_CompositeRulShell_NickName_ShellRuSetC; }
        }

        public override string Description
        {
            get { return PelbeRen.Resources.Resources.AC_CompositeRulShell_Description_Define_Settings_of_ARCHICAD_Composite_Ruled_Shell; }
        }

        public AC_CompositeRulShell()
        {
            // Input index 0. The registration order here fixes the indices used in SolveInstance:
            // 0 composite, 1 morphing rule, 2 flipped, 3 layer, 4 ID, 5 structural, 6 position, 7
            // renovation, 8 property settings.
            RegisterInputParam(new AC_CompositePersistentParam
            {
                Name = PelbeRen.Resources.Resources.AC_CompositeRulShell_AC_CompositeRulShell_Composite,
                NickName = PelbeRen.Resources.Resources.AC_CompositeRulShell_AC_CompositeRulShell_C,
                Description = PelbeRen.Resources.Resources.AC_CompositeRulShell_AC_CompositeRulShell_Composite_of_ARCHICAD_Shell,
                Optional = true
            });

            RegisterInputParam(new Param_Boolean
            {
                Name = PelbeRen.Resources.Resources.AC_BasicRulShell_AC_BasicRulShell_Morphing_Rule,
                NickName = PelbeRen.Resources.Resources.AC_BasicRulShell_AC_BasicRulShell_MR,
                Description = PelbeRen.Resources.Resources.AC_BasicRulShell_AC_BasicRulShell_,
                Optional = true
            });

            RegisterInputParam(new Param_Boolean
            {
                Name = PelbeRen.Resources.Resources.AC_BasicRulShell_AC_BasicRulShell_Flipped,
                NickName = PelbeRen.Resources.Resources.AC_BasicRulShell_AC_BasicRulShell_F,
                Description = PelbeRen.Resources.Resources.AC_BasicRulShell_AC_BasicRulShell_Flip_ARCHICAD_Shell__Reverse_Shell_Body___Membrane_,
                Optional = true
            });

            RegisterInputParam(new AC_LayerPersistentParam
            {
                Name = PelbeRen.Resources.Resources.AC_BasicRulShell_AC_BasicRulShell_Layer,
                NickName = PelbeRen.Resources.Resources.AC_BasicRulShell_AC_BasicRulShell_Ly,
                Description = PelbeRen.Resources.Resources.AC_BasicRulShell_AC_BasicRulShell_The_resulting_ARCHICAD_Ruled_Shell_will_be_generated_onto_this_Layer,
                Optional = true
            });

            // Index 4. This input and the three integer inputs after it overwrite single fields of
            // the property settings built from index 8.
            RegisterInputParam(new Param_String
            {
                Name = PelbeRen.Resources.Resources.PropertySettings_InputParam_ID_Name,
                NickName = PelbeRen.Resources.Resources.PropertySettings_InputParam_ID_NickName,
                Description = PelbeRen.Resources.Resources.PropertySettings_InputParam_ID_Description,
                Optional = true
            });

            RegisterInputParam(new Param_Integer
            {
                Name = PelbeRen.Resources.Resources.PropertySettings_InputParam_Structural_Name,
                NickName = PelbeRen.Resources.Resources.PropertySettings_InputParam_Structural_NickName,
                Description = PelbeRen.Resources.Resources.PropertySettings_InputParam_Structural_Description,
                Optional = true
            });

            RegisterInputParam(new Param_Integer
            {
                Name = PelbeRen.Resources.Resources.PropertySettings_InputParam_Position_Name,
                NickName = PelbeRen.Resources.Resources.PropertySettings_InputParam_Position_NickName,
                Description = PelbeRen.Resources.Resources.PropertySettings_InputParam_Position_Description,
                Optional = true
            });

            RegisterInputParam(new Param_Integer
            {
                Name = PelbeRen.Resources.Resources.PropertySettings_InputParam_Renovation_Name,
                NickName = PelbeRen.Resources.Resources.PropertySettings_InputParam_Renovation_NickName,
                Description = PelbeRen.Resources.Resources.PropertySettings_InputParam_Renovation_Description,
                Optional = true
            });

            // Index 8. It is registered last but read before indices 4 to 7 in SolveInstance.
            RegisterInputParam(new PropertySettingsParameter
            {
                Name = PelbeRen.Resources.Resources.PropertySettingsParameter_Name,
                NickName = PelbeRen.Resources.Resources.PropertySettings_InputParam_Property_NickName,
                Description = PelbeRen.Resources.Resources.PropertySettings_InputParam_Property_Description,
                Optional = true
            });

            RegisterOutputParam(new AC_RuledShellSettingsParam
            {
                Name = PelbeRen.Resources.Resources.AC_RuledShellSettingsComponent_AC_RuledShellSettingsComponent_Shell_Ruled_Settings,
                NickName = PelbeRen.Resources.Resources.AC_RuledShellSettingsComponent_FullNamesChanged_S,
                Description = PelbeRen.Resources.Resources.AC_RuledShellSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Shell_Settings,
            });
        }

        /// <summary>
        /// Each optional input that has no data makes DA.GetData return false, so the matching
        /// field keeps whatever RulShellSettings starts with. Only StructureType and
        /// PropertySettings are always assigned.
        /// </summary>
        public override void SolveInstance(IGH_DataAccess DA)
        {
            RulShellSettings settings = new RulShellSettings();
            // Set unconditionally, so the output is marked composite even when no composite is
            // connected.
            settings.StructureType = GrassHopperConnection.ModelElemStructureType.Composite;

            AC_Composite composite = null;
            if (DA.GetData(0, ref composite))
            {
                // An invalid composite throws, and so does a valid one whose UseForShell is false.
                // The field is assigned only when both checks pass.
                if (composite.Value.IsValid)
                {
                    if(!composite.Value.UseForShell)
                    {
                        throw new Exception(PelbeRen.Resources.Resources.AC_CompositeExtShell_SolveInstance_Invalid_Composite_value__The_selected_Composite_is_incompatible_with_ARCHICAD_Shells_);
                    }
                    settings.Composite = composite.Value;
                }
                else
                {
                    throw new Exception(PelbeRen.Resources.Resources.Missing_Attribute_Settings_Warning_Composite);
                }
            }

            Grasshopper.Kernel.Types.GH_Boolean isSmooth = null;
            if (DA.GetData(1, ref isSmooth))
            {
                settings.IsSmoothMethod = isSmooth.Value;
            }

            Grasshopper.Kernel.Types.GH_Boolean isFlipped = null;
            if (DA.GetData(2, ref isFlipped))
            {
                settings.Flipped = isFlipped.Value;
            }

            // The layer must be valid, not hidden and not locked. Hidden is tested first, so a
            // layer that is both hidden and locked reports the hidden error.
            AC_Layer layer = null;
            if (DA.GetData(3, ref layer))
            {
                if (layer.Value.IsValid)
                {
                    if (layer.Value.IsHidden)
                    {
                        throw new Exception(PelbeRen.Resources.Resources.AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_);
                    }
                    if (layer.Value.IsLocked)
                    {
                        throw new Exception(PelbeRen.Resources.Resources.AC_Selected_Layer_is_currently_locked_in_ARCHICAD_);
                    }
                    settings.Layer = layer.Value;
                }
                else
                {
                    throw new Exception(PelbeRen.Resources.Resources.Missing_Attribute_Settings_Warning_Layer);
                }
            }

            // Starts from an empty property settings object so indices 4 to 7 have something to
            // write into when index 8 is absent.
            settings.PropertySettings = new GrassHopperConnection.PropertySettingsManaged();
            PropertySettingsParamType pSettings = null;
            if (DA.GetData(8,ref pSettings))
            {
                // Replaces the empty object with one built from the supplied value. This must
                // happen before the ID and integer inputs are applied, or it would discard them.
                settings.PropertySettings = new GrassHopperConnection.PropertySettingsManaged(pSettings.Value);
            }

            Grasshopper.Kernel.Types.GH_String id = null;
            if (DA.GetData(4, ref id))
            {
                settings.PropertySettings.ID = id.Value;
            }
            Grasshopper.Kernel.Types.GH_Integer structuralFunction = null;
            if (DA.GetData(5, ref structuralFunction))
            {
                // Accepted values are 0, 1 and 2. For example, 2 is stored as (short)2, while 3 or
                // -1 throws before anything is assigned.
                if (structuralFunction.Value < 0 || structuralFunction.Value > 2)
                {
                    throw new Exception(PelbeRen.Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value);
                }
                settings.PropertySettings.StructuralFunction = (short)structuralFunction.Value;
            }
            Grasshopper.Kernel.Types.GH_Integer position = null;
            if (DA.GetData(6, ref position))
            {
                // Same 0 to 2 range as the structural input.
                if (position.Value < 0 || position.Value > 2)
                {
                    throw new Exception(PelbeRen.Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Position_Value);
                }
                settings.PropertySettings.Position = (short)position.Value;
            }
            Grasshopper.Kernel.Types.GH_Integer renovation = null;
            if (DA.GetData(7, ref renovation))
            {
                // Same 0 to 2 range. The cast to short is safe only because of this check.
                if (renovation.Value < 0 || renovation.Value > 2)
                {
                    throw new Exception(PelbeRen.Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
                }
                settings.PropertySettings.Renovation = (short)renovation.Value;
            }
            // Reached only if no check above threw, so the output always carries a fully validated
            // settings object.
            DA.SetData(0, new AC_RuledShellSettings(settings));
        }
    }
}
