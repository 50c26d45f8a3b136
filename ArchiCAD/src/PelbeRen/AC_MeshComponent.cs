/*
 * Builds mesh settings from up to nine optional inputs and emits them as one AC_MeshSettings.
 * SolveInstance reads each connected input by index, validates it and copies it into a fresh
 * MeshSettings. The first invalid input throws, and the catch turns that into an error message and
 * a null output. Property settings from input 8 form the base, and inputs 4 to 7 then override
 * single fields of it. Read and Write only store and check a component version before deferring to
 * the base class.
 */
using System;
using PelbeRen.ArchiCADAttributes;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using PelbeRen.Resources;
using GrassHopperConnection;
using Rhino.Geometry;
using System.Drawing;
using GH_IO.Serialization;
using GH_IO.Types;

namespace PelbeRen
{
    public sealed class AC_MeshComponent : AC_SettingsComponent
    {
        #region Fields, Properties
        #region Overriden fields, properties

        protected override Bitmap Icon
        {
            get { return Resources.Resources.Settings_Mesh_General; }
        }
        public override Guid ComponentGuid
        {
            get { return new Guid("{A8026C68-6CED-4B52-816B-C67B0E74AB7D}"); }
        }

        #endregion
        /// <summary>
        /// Write stores this version under the same key that Read looks up, and Read handles only
        /// major version 1.
        /// </summary>
        private readonly GH_Version mVersion = new GH_Version(1, 0, 0);
        #endregion

        #region Constructors
        public AC_MeshComponent() : base(Resources.Resources.AC_MeshSettings_TypeDescription_Mesh_Settings, Resources.Resources.AC_MeshComponent_AC_MeshComponent_MeshSet, Resources.Resources.AC_MeshComponent_AC_MeshComponent_Define_Settings_of_ARCHICAD_Mesh_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Settings)
        {
        }
        #endregion

        /// <summary>
        /// Registration order fixes the indices that SolveInstance reads: 0 building material, 1
        /// height, 2 structure, 3 layer, 4 ID, 5 structural function, 6 position, 7 renovation, 8
        /// property settings. Reordering here requires changing those indices. Every input is
        /// optional, so a missing one leaves its setting unset.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new AC_BuildingMaterialPersistentParam
            {
                Name = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Building_Material,
                NickName = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_BM,
                Description = Resources.Resources.AC_MeshComponent_RegisterInputParams_Building_Material_of_ARCHICAD_Mesh,
                Optional = true
            });
            pManager.AddParameter(new Param_Number
            {
                Name = Resources.Resources.AC_MeshComponent_RegisterInputParams_Height,
                NickName = Resources.Resources.AC_MeshComponent_RegisterInputParams_H,
                Description = Resources.Resources.AC_MeshComponent_RegisterInputParams_Profile_Height_of_ARCHICAD_Mesh,
                Optional = true
            });
            // Structure accepts only 0, 1 or 2, and SolveInstance rejects any other value.
            pManager.AddParameter(new Param_Integer
            {
                Name = Resources.Resources.AC_MeshComponent_RegisterInputParams_Structure,
                NickName = Resources.Resources.AC_MeshComponent_RegisterInputParams_S,
                Description = Resources.Resources.AC_MeshComponent_RegisterInputParams_,
                Optional = true
            });
            pManager.AddParameter(new AC_LayerPersistentParam
            {
                Name = Resources.Resources.AC_MeshComponent_RegisterInputParams_Layer,
                NickName = Resources.Resources.AC_MeshComponent_RegisterInputParams_Ly,
                Description = Resources.Resources.AC_MeshComponent_RegisterInputParams_The_resulting_ARCHICAD_Mesh_will_be_generated_onto_this_Layer,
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
            // This is the last input, index 8, but SolveInstance reads it before inputs 4 to 7 so
            // that those can override it.
            pManager.AddParameter(new PropertySettingsParameter
            {
                Name = Resources.Resources.PropertySettingsParameter_Name,
                NickName = Resources.Resources.PropertySettings_InputParam_Property_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_Property_Description,
                Optional = true
            });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // This is the single output, index 0, which receives either the built settings or null
            // on error.
            pManager.AddParameter(new AC_MeshSettingsParam
            {
                Name = Resources.Resources.AC_MeshSettings_TypeDescription_Mesh_Settings,
                NickName = Resources.Resources.AC_MeshComponent_RegisterInputParams_S,
                Description = Resources.Resources.AC_MeshComponent_RegisterOutputParams_Resulting_ARCHICAD_Mesh_Settings
            });
        }


        /// <summary>
        /// DA.GetData returns false when an input is empty, so each unset input leaves the matching
        /// MeshSettings member at its default.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            try
            {
                var settings = new MeshSettings();
                AC_BuildingMaterial buildingMaterial = null;
                if (DA.GetData(0, ref buildingMaterial))
                {
                    // A building material that is connected but invalid is treated as an error
                    // rather than being ignored.
                    if (buildingMaterial.Value.IsValid)
                    {
                        settings.BuildingMaterial = buildingMaterial.Value;
                    }
                    else
                    {
                        throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Building_Material);
                    }
                }
                GH_Number height = null;
                if (DA.GetData(1, ref height))
                {
                    // The Grasshopper number passes through Utility.Geometry.Convert_ToAC before
                    // it is stored, so Height holds the converted value, not the raw input.
                    settings.Height = Utility.Geometry.Convert_ToAC(height.Value);
                }
                GH_Integer structure = null;
                if (DA.GetData(2, ref structure))
                {
                    // For example, 2 is stored, while 3 or -1 throws and ends the solve with an
                    // error.
                    if (structure.Value == 0 || structure.Value == 1 || structure.Value == 2)
                    {
                        settings.Structure = structure.Value;
                    }
                    else
                    {
                        throw new Exception(Resources.Resources.AC_MeshComponent_SolveInstance_Invalid_Structure_value__Must_be_0___1_or_2_);
                    }
                }
                AC_Layer layer = null;
                if (DA.GetData(3, ref layer))
                {
                    // A layer must be valid, visible and unlocked. Validity is checked first, then
                    // hidden, then locked, so a layer that is both hidden and locked reports only
                    // the hidden message.
                    if (layer.Value.IsValid)
                    {
                        if (layer.Value.IsHidden)
                        {
                            throw new Exception(Resources.Resources.AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_);
                        }
                        if (layer.Value.IsLocked)
                        {
                            throw new Exception(Resources.Resources.AC_Selected_Layer_is_currently_locked_in_ARCHICAD_);
                        }
                        settings.Layer = layer.Value;
                    }
                    else
                    {
                        throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Layer);
                    }
                }
                // A fresh PropertySettingsManaged is created first, so the assignments for inputs
                // 4 to 7 have an object to write to even when input 8 is empty.
                settings.PropertySettings = new PropertySettingsManaged();
                PropertySettingsParamType propSettings = null;
                // Input 8 must be read before inputs 4 to 7, because it replaces the whole
                // PropertySettings object. Reading it afterwards would discard the individual ID,
                // structural function, position and renovation values.
                if (DA.GetData(8, ref propSettings))
                {
                    settings.PropertySettings = new PropertySettingsManaged(propSettings.Value);
                }
                GH_String id = null;
                if (DA.GetData(4, ref id))
                {
                    settings.PropertySettings.ID = id.Value;
                }
                GH_Integer structuralValue = null;
                if (DA.GetData(5, ref structuralValue))
                {
                    // Structural function, position and renovation each accept 0 to 2 inclusive
                    // and are narrowed to short; any value outside that range throws.
                    if (structuralValue.Value >= 0 && structuralValue.Value <= 2)
                    {
                        settings.PropertySettings.StructuralFunction = (short)structuralValue.Value;
                    }
                    else
                    {
                        throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value);
                    }
                }
                GH_Integer position = null;
                if (DA.GetData(6, ref position))
                {
                    if (position.Value >= 0 && position.Value <= 2)
                    {
                        settings.PropertySettings.Position = (short)position.Value;
                    }
                    else
                    {
                        throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Position_Value);
                    }
                }
                GH_Integer renovation = null;
                if (DA.GetData(7, ref renovation))
                {
                    if (renovation.Value >= 0 && renovation.Value <= 2)
                    {
                        settings.PropertySettings.Renovation = (short)renovation.Value;
                    }
                    else
                    {
                        throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
                    }
                }
                // This line is reached only when every connected input has passed its checks.
                DA.SetData(0, new AC_MeshSettings(settings));
            }
            catch (Exception e)
            {
                // Any exception above, including the validation ones, ends the solve. Its message
                // is shown as an error on the component, and output 0 is cleared with null.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
                DA.SetData(0, null);
            }
        }
        /// <summary>
        /// Reads the component version: major 1 needs no extra data, and any other major is
        /// ignored. Only an exact NullReferenceException is swallowed, other exceptions propagate,
        /// and the base class reads its own data afterwards.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                var version = reader.GetVersion("AC_MeshSettingsComponent");
                switch (version.major)
                {
                    case 1:
                        break;
                }
            }
            catch (Exception e)
            {
                if (e.GetType() == typeof(NullReferenceException))
                {
                    //empty reader -> component was just created
                }
                else
                {
                    throw;
                }
            }
            return base.Read(reader);
        }
        public override bool Write(GH_IWriter writer)
        {
            // This key must match the one that Read uses.
            writer.SetVersion("AC_MeshSettingsComponent", mVersion);
            return base.Write(writer);
        }
    }
}
