/*
 * Grasshopper component that combines optional ARCHICAD morph inputs into one MorphSettings value,
 * wrapped in AC_MorphSettings on its single output. Those inputs are building material, layer, ID,
 * three small integer codes and a property settings object. SolveInstance reads each input by the
 * index it has in RegisterInputParams, and applies the property settings object before the ID and
 * integer inputs so that those inputs override its fields. Any failed check throws; the catch
 * block turns it into an error message and clears the output. Write stamps a version under the
 * component's name before base serialization, and Read looks that version up again before
 * delegating to the base.
 */
using System;
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Data;

using PelbeRen.ArchiCADAttributes;
using GrassHopperConnection;
using GH_IO.Types;
using GH_IO.Serialization;

namespace PelbeRen
{
    /// <summary>
    /// Most component plumbing, including how the resource strings passed to the constructor are
    /// used, lives in AC_SettingsComponent; this class only defines inputs, output, solving and the
    /// version stamp.
    /// </summary>
    public sealed class AC_MorphSettingsComponent : AC_SettingsComponent
    {
        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return PelbeRen.Resources.Resources.MorphSettings;
            }
        }

        /// <summary>
        /// Grasshopper identifies the component type in saved documents by this GUID, so changing
        /// it would stop existing definitions from finding this component.
        /// </summary>
        public override Guid ComponentGuid
        {
            get
            {
                return new Guid("{9BDA298E-8F89-4604-8962-A2295A50BDC7}");
            }
        }

        /// <summary>
        /// Written by Write under the key "AC_MorphSettingsComponent"; Read fetches a value under
        /// the same key but discards it.
        /// </summary>
        private readonly GH_IO.Types.GH_Version mVersion = new GH_IO.Types.GH_Version(1, 0, 0);

        public AC_MorphSettingsComponent()
            : base(PelbeRen.Resources.Resources.AC_MorphSettings_TypeDescription_Morph_Settings, PelbeRen.Resources.Resources.AC_MorphSettingsParam_AC_MorphSettingsParam_MorphSet, PelbeRen.Resources.Resources.AC_MorphSettingsComponent_AC_MorphSettingsComponent_Define_Settings_of_ARCHICAD_Morph, PelbeRen.Resources.Resources.AC_ARCHICAD, PelbeRen.Resources.Resources.AC_Settings) {}

        /// <summary>
        /// Builds morph settings from optional inputs; any invalid input throws, reports an error
        /// and outputs null.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            try
            {
                // Fields not set below keep whatever defaults MorphSettings gives them, so an
                // unconnected input leaves its field at that default.
                MorphSettings value = new MorphSettings();

                AC_BuildingMaterial materialParam = null;
                // Inputs left unconnected keep their defaults; only connected ones are checked.
                if (DA.GetData(0, ref materialParam))
                {
                    // A connected but invalid material is an error, not silently ignored.
                    if (materialParam.Value.IsValid)
                        value.BuildingMaterial = materialParam.Value;
                    else
                        throw new Exception(PelbeRen.Resources.Resources.Missing_Attribute_Settings_Warning_Building_Material);
                }

                // Checks run in a fixed order: validity, then hidden, then locked. A layer that is
                // both hidden and locked therefore reports only the hidden message.
                AC_Layer layerParam = null;
                if (DA.GetData(1, ref layerParam))
                {
                    if (layerParam.Value.IsValid)
                    {
                        // Hidden or locked layers are rejected because the morph would be
                        // generated onto that layer.
                        if (layerParam.Value.IsHidden)
                            throw new Exception(PelbeRen.Resources.Resources.AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_);
                        if (layerParam.Value.IsLocked)
                            throw new Exception(PelbeRen.Resources.Resources.AC_Selected_Layer_is_currently_locked_in_ARCHICAD_);
                        value.Layer = layerParam.Value;
                    }
                    else
                        throw new Exception(PelbeRen.Resources.Resources.Missing_Attribute_Settings_Warning_Layer);
                }

                // Start from empty property settings so the ID and integer inputs below always
                // have a target.
                value.PropertySettings = new PropertySettingsManaged();

                // Property settings from input 6 replace the defaults first; inputs 2 to 5 then
                // override individual fields, so their order matters.
                PropertySettingsParamType propertySettings = null;
                // This replaces the empty PropertySettingsManaged created above with one built
                // from the input, so any ID or integer set before this point would be lost.
                if (DA.GetData(6, ref propertySettings))
                    value.PropertySettings = new PropertySettingsManaged(propertySettings.Value);

                GH_String IDParam = null;
                // The ID is taken as given, with no check on content or length.
                if (DA.GetData(2, ref IDParam))
                {
                    value.PropertySettings.ID = IDParam.Value;
                }

                GH_Integer StructuralFunctionParam = null;
                if (DA.GetData(3, ref StructuralFunctionParam))
                {
                    // Only 0, 1 and 2 are accepted; the check happens before the cast to Int16, so
                    // a large value cannot wrap into range.
                    if (StructuralFunctionParam.Value < 0 || StructuralFunctionParam.Value > 2)
                        throw new Exception(PelbeRen.Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value);

                    // Only reached after the range check, so a value of 1 becomes (Int16)1 wrapped
                    // in a nullable. An unconnected input leaves the field as the property
                    // settings object had it.
                    value.PropertySettings.StructuralFunction = new Nullable<Int16>((Int16)StructuralFunctionParam.Value);
                }

                GH_Integer PositionParam = null;
                if (DA.GetData(4, ref PositionParam))
                {
                    // Same 0 to 2 range as structural function.
                    if (PositionParam.Value < 0 || PositionParam.Value > 2)
                        throw new Exception(PelbeRen.Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Position_Value);

                    // For example, with input 6 supplying a position and input 4 set to 0, the
                    // stored position becomes 0 because this line runs after input 6 was applied.
                    value.PropertySettings.Position = new Nullable<Int16>((Int16)PositionParam.Value);
                }

                GH_Integer RenovationStatusParam = null;
                if (DA.GetData(5, ref RenovationStatusParam))
                {
                    // Same 0 to 2 range; e.g. 3 or -1 raises the renovation status error.
                    if (RenovationStatusParam.Value < 0 || RenovationStatusParam.Value > 2)
                        throw new Exception(PelbeRen.Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);

                    // Setting renovation is the last override; nothing after this changes
                    // PropertySettings before output.
                    value.PropertySettings.Renovation = new Nullable<Int16>((Int16)RenovationStatusParam.Value);
                }

                // Reached only when every connected input passed its checks; otherwise the catch
                // block runs and this output is never set.
                DA.SetData(0, new AC_MorphSettings(value));
            }
            catch (Exception ex)
            {
                // The message is the resource string passed to the thrown exception, shown as an
                // error on the component.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
                // Clears the output so stale settings are not passed downstream after an error.
                DA.SetData(0, null);
            }
        }

        /// <summary>
        /// Input order must match the indices used in SolveInstance: 0 material, 1 layer, 2 ID, 3
        /// structural, 4 position, 5 renovation, 6 property settings.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Every input is marked Optional, so the component solves with nothing connected. In
            // that case it outputs default MorphSettings with empty property settings.
            pManager.AddParameter(new PelbeRen.ArchiCADAttributes.AC_BuildingMaterialPersistentParam
            {
                Name = PelbeRen.Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Building_Material,
                NickName = PelbeRen.Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_BM,
                Description = PelbeRen.Resources.Resources.AC_MorphSettingsComponent_RegisterInputParams_Building_Material_of_ARCHICAD_Morph,
                Optional = true
            });
            pManager.AddParameter(new PelbeRen.ArchiCADAttributes.AC_LayerPersistentParam
            {
                Name = PelbeRen.Resources.Resources.AC_MorphSettingsComponent_RegisterInputParams_Layer,
                NickName = PelbeRen.Resources.Resources.AC_MorphSettingsComponent_RegisterInputParams_Ly,
                Description = PelbeRen.Resources.Resources.AC_MorphSettingsComponent_RegisterInputParams_The_resulting_ARCHICAD_Morph_will_be_generated_onto_this_Layer,
                Optional = true
            });
            // Indices 2 to 5 follow in this order; inserting or reordering parameters here shifts
            // the indices SolveInstance reads.
            pManager.AddParameter(new Param_String() { Name = PelbeRen.Resources.Resources.PropertySettings_InputParam_ID_Name, NickName = PelbeRen.Resources.Resources.PropertySettings_InputParam_ID_NickName, Description = PelbeRen.Resources.Resources.PropertySettings_InputParam_ID_Description, Optional = true });
            pManager.AddParameter(new Param_Integer() { Name = PelbeRen.Resources.Resources.PropertySettings_InputParam_Structural_Name, NickName = PelbeRen.Resources.Resources.PropertySettings_InputParam_Structural_NickName, Description = PelbeRen.Resources.Resources.PropertySettings_InputParam_Structural_Description, Optional = true });
            pManager.AddParameter(new Param_Integer() { Name = PelbeRen.Resources.Resources.PropertySettings_InputParam_Position_Name, NickName = PelbeRen.Resources.Resources.PropertySettings_InputParam_Position_NickName, Description = PelbeRen.Resources.Resources.PropertySettings_InputParam_Position_Description, Optional = true });
            pManager.AddParameter(new Param_Integer() { Name = PelbeRen.Resources.Resources.PropertySettings_InputParam_Renovation_Name, NickName = PelbeRen.Resources.Resources.PropertySettings_InputParam_Renovation_NickName, Description = PelbeRen.Resources.Resources.PropertySettings_InputParam_Renovation_Description, Optional = true });
            pManager.AddParameter(new PropertySettingsParameter() { Name = PelbeRen.Resources.Resources.PropertySettingsParameter_Name, NickName = PelbeRen.Resources.Resources.PropertySettings_InputParam_Property_NickName, Description = PelbeRen.Resources.Resources.PropertySettings_InputParam_Property_Description, Optional = true });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // The only output, index 0, which SolveInstance sets to either the new settings or
            // null.
            pManager.AddParameter(new AC_MorphSettingsParam
            {
                Name = PelbeRen.Resources.Resources.AC_MorphSettings_TypeDescription_Morph_Settings,
                NickName = PelbeRen.Resources.Resources.AC_MorphSettingsComponent_RegisterOutputParams_S,
                Description = PelbeRen.Resources.Resources.AC_MorphSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Morph_Settings
            });
        }

        public override bool Write(GH_IWriter writer)
        {
            // The version entry is written before base.Write, so it sits beside whatever the base
            // serializes.
            writer.SetVersion("AC_MorphSettingsComponent", mVersion);

            return base.Write(writer);
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The value is discarded; only whether the lookup throws matters here.
                var _ = reader.GetVersion("AC_MorphSettingsComponent");
            }
            catch(Exception ex)
            {
                // The check is an exact type comparison, so only a NullReferenceException itself
                // is swallowed. Any other exception, including subclasses, is rethrown with
                // `throw;`, which keeps the original stack trace.
                if (ex.GetType() != typeof(NullReferenceException))
                    throw;
            }

            // Runs whenever the lookup succeeded or threw a NullReferenceException, so base
            // deserialization is not skipped in those cases.
            return base.Read(reader);
        }
    }
}
