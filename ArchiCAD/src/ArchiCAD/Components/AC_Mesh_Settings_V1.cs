/*
 * Builds a mesh settings object from nine optional Grasshopper inputs and publishes it on a single
 * output. Each input's value is copied into the matching property only when that input supplied
 * data. Any exception during the build becomes an error message on the component and a null
 * output. Write stamps version 1.0.0 under AC_MeshSettingsComponent. Read first lets the base
 * load, then checks that stored version and, for major 1, resets every parameter's name, nickname
 * and description from the resources. The input indexes used in SolveInstance and Read must stay
 * in step with the registration order.
 */
using GH_IO.Serialization; // for GH_IReader, GH_IWriter
using GH_IO.Types; // for GH_Version
using Grasshopper;
using Grasshopper.Kernel; // for GHComponent, IGH_DataAccess
using Types = ArchiCAD.Model.Settings;

using PersistentParameters = ArchiCAD.PersistentParameters;

using Param_Number = Grasshopper.Kernel.Parameters.Param_Number;

using System;
using Grasshopper.Kernel.Parameters;

using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;

namespace ArchiCAD.Components
{
    /// <summary>
    /// Obsolete and hidden from the panels, but its solve step still builds a real settings object
    /// from its inputs.
    /// </summary>
    [Obsolete]
    public sealed class AC_Mesh_Settings_V1 : AC_SettingsComponent
    {
        /// <summary>
        /// Written by Write as 1.0.0. Read accepts only a stored major of 1, so raising the major
        /// here without changing Read would make files saved by this component fail to load.
        /// </summary>
        private readonly GH_Version mVersion;

        /// <exclude />
        override protected System.Drawing.Bitmap Icon => Resources.ImageResources.Settings_Mesh_General;

        /// <exclude />
        public override Guid ComponentGuid => new Guid("{A8026C68-6CED-4B52-816B-C67B0E74AB7D}");

        /// <exclude />
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        /// <exclude />
        public AC_Mesh_Settings_V1() : base(Resources.Resources.AC_Mesh_Settings_Comp_Name, Resources.Resources.AC_Mesh_Settings_Comp_NickName, Resources.Resources.AC_Mesh_Settings_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Settings)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        /// <exclude />
        override protected void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Registration order defines indexes 0 to 8, which SolveInstance reads and Read
            // relabels: 0 material, 1 number, 2 integer, 3 layer, 4 ID, 5 to 7 integer codes, 8
            // property settings. Every input is Optional, so GetData returning false is the normal
            // case for an unwired input.
            pManager.AddParameter(new BuildingMaterial { Name = Resources.Resources.AC_Mesh_Settings_Comp_IParam1_Name, NickName = Resources.Resources.AC_Mesh_Settings_Comp_IParam1_NickName, Description = Resources.Resources.AC_Mesh_Settings_Comp_IParam1_Description, Optional = true });
            pManager.AddParameter(new Param_Number { Name = Resources.Resources.AC_Mesh_Settings_Comp_IParam2_Name, NickName = Resources.Resources.AC_Mesh_Settings_Comp_IParam2_NickName, Description = Resources.Resources.AC_Mesh_Settings_Comp_IParam2_Description, Optional = true });
            // Index 2 is stored as BodyStructure, and the integer is copied as given with no range
            // check in this class.
            pManager.AddParameter(new Param_Integer { Name = Resources.Resources.AC_Mesh_Settings_Comp_IParam3_Name, NickName = Resources.Resources.AC_Mesh_Settings_Comp_IParam3_NickName, Description = Resources.Resources.AC_Mesh_Settings_Comp_IParam3_Description, Optional = true });
            pManager.AddParameter(new Layer { Name = Resources.Resources.AC_Mesh_Settings_Comp_IParam4_Name, NickName = Resources.Resources.AC_Mesh_Settings_Comp_IParam4_NickName, Description = Resources.Resources.AC_Mesh_Settings_Comp_IParam4_Description, Optional = true });
			// Inputs 4 to 8 reuse shared name and nickname resources. Inputs 4 to 7 have
			// mesh-specific descriptions, while input 8 uses the shared property settings
			// description.
			pManager.AddParameter(new Param_String { Name = Resources.Resources.AC_Settings_Comp_ID_Name, NickName = Resources.Resources.AC_Settings_Comp_ID_NickName, Description = Resources.Resources.AC_Mesh_Settings_Comp_ID_Description, Optional = true });
			pManager.AddParameter(new Param_Integer { Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name, NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName, Description = Resources.Resources.AC_Mesh_Settings_Comp_StructuralFunction_Description, Optional = true });
            pManager.AddParameter(new Param_Integer { Name = Resources.Resources.AC_Settings_Comp_Position_Name, NickName = Resources.Resources.AC_Settings_Comp_Position_NickName, Description = Resources.Resources.AC_Mesh_Settings_Comp_Position_Description, Optional = true });
            pManager.AddParameter(new Param_Integer { Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name, NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName, Description = Resources.Resources.AC_Mesh_Settings_Comp_RenovationStatus_Description, Optional = true });					
			pManager.AddParameter(new PersistentParams.AC_Property_Settings { Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name, NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName, Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description, Optional = true });
        }

        /// <exclude />
        override protected void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Output 0 carries either the built settings object or null.
            pManager.AddParameter(new Mesh { Name = Resources.Resources.AC_Mesh_Settings_Comp_OParam1_Name, NickName = Resources.Resources.AC_Mesh_Settings_Comp_OParam1_NickName, Description = Resources.Resources.AC_Mesh_Settings_Comp_OParam1_Description });
        }

        /// <exclude />
        override protected void SolveInstance(IGH_DataAccess dataAccess)
        {
            try
            {
                // A new settings object is created on every solve. Any property whose input is
                // unwired keeps whatever the Mesh constructor gives it.
                ArchiCAD.Model.Settings.Mesh meshSettings = new ArchiCAD.Model.Settings.Mesh();

                // Each input follows the same pattern: a null holder is filled by GetData, which
                // returns false when the input has no data, so only supplied values overwrite the
                // defaults. For example, wiring only input 1 with 3.0 gives Height 3.0 and leaves
                // every other property at its default.
                ArchiCAD.Types.Ref<ArchiCAD.Model.Attributes.BuildingMaterial> buildingMaterial = null;
                if (dataAccess.GetData(0, ref buildingMaterial))
                {
                    // Stores the referenced attribute taken from the wrapper's Value, not the
                    // wrapper itself.
                    meshSettings.BuildingMaterial = buildingMaterial.Value;
                }

                Grasshopper.Kernel.Types.GH_Number height = null;
                if (dataAccess.GetData(1, ref height))
                {
                    // The number is stored as given, with no unit conversion or sign check here.
                    meshSettings.Height = height.Value;
                }

                Grasshopper.Kernel.Types.GH_Integer bodyStructure = null;
                if (dataAccess.GetData(2, ref bodyStructure))
                {
                    // Integer codes, like this one and those at indexes 5 to 7, pass straight
                    // through without validation.
                    meshSettings.BodyStructure = bodyStructure.Value;
                }

                ArchiCAD.Types.Ref<ArchiCAD.Model.Attributes.Layer> layer = null;
                if (dataAccess.GetData(3, ref layer))
                {
                    meshSettings.Layer = layer.Value;
                }

				Grasshopper.Kernel.Types.GH_String id = null;
                if(dataAccess.GetData(4, ref id))
                {
                    meshSettings.Id = id.Value;
                }

                Grasshopper.Kernel.Types.GH_Integer structFunc = null;
                if (dataAccess.GetData(5, ref structFunc))
                {
                    meshSettings.StructuralFunction = structFunc.Value;
                }

                Grasshopper.Kernel.Types.GH_Integer posCategory = null;
                if(dataAccess.GetData(6, ref posCategory))
                {
                    meshSettings.PositionCategory = posCategory.Value;
                }

                Grasshopper.Kernel.Types.GH_Integer renovStatus = null;
                if(dataAccess.GetData(7, ref renovStatus))
                {
                    meshSettings.RenovationStatus = renovStatus.Value;
                }
           
				// Property settings arrive as a wrapper type, and only its Value is kept on the
				// settings object.
				ArchiCAD.Types.AC_PropertySettings propertySettings = null;
				if (dataAccess.GetData(8, ref propertySettings))
				{
					meshSettings.PropertySettings = propertySettings.Value;
				}
				
				// Reached only if every GetData call and every assignment above succeeded.
				dataAccess.SetData(0, meshSettings);
            }
            catch (Exception e)
            {
                // The exception message is shown on the component and output 0 is set to null. A
                // failed solve therefore never passes a partly filled settings object downstream.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
                dataAccess.SetData(0, null);
            }
        }

        /// <exclude />
        override public bool Read(GH_IReader reader)
        {
            // The base loads first. If it reports failure, no version check or relabelling is
            // attempted.
            if (base.Read(reader) == false)
            {
                return false;
            }

            try
            {
                // Only the major number is checked, and minor and revision are ignored. A stored
                // 1.4.2 passes, while 2.0.0 reaches the throw below.
                if (reader.GetVersion("AC_MeshSettingsComponent").major == 1)
                {
                    // Labels are reapplied from the current resources, overwriting whatever names
                    // were stored with the file. This block indexes inputs 0 to 8 and output 0, so
                    // it relies on base.Read having left at least that many parameters.
                    Params.Input[0].Name = Resources.Resources.AC_Mesh_Settings_Comp_IParam1_Name;
                    // With CanvasFullNames on, the canvas nickname is set to the full name;
                    // otherwise the short nickname resource is used. For input 0 this chooses
                    // between IParam1_Name and IParam1_NickName, and every nickname line below
                    // follows the same rule.
                    Params.Input[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Mesh_Settings_Comp_IParam1_Name : Resources.Resources.AC_Mesh_Settings_Comp_IParam1_NickName;
                    Params.Input[0].Description = Resources.Resources.AC_Mesh_Settings_Comp_IParam1_Description;
                    
                    Params.Input[1].Name = Resources.Resources.AC_Mesh_Settings_Comp_IParam2_Name;
                    Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Mesh_Settings_Comp_IParam2_Name : Resources.Resources.AC_Mesh_Settings_Comp_IParam2_NickName;
                    Params.Input[1].Description = Resources.Resources.AC_Mesh_Settings_Comp_IParam2_Description;
                    
                    Params.Input[2].Name = Resources.Resources.AC_Mesh_Settings_Comp_IParam3_Name;
                    Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Mesh_Settings_Comp_IParam3_Name : Resources.Resources.AC_Mesh_Settings_Comp_IParam3_NickName;
                    Params.Input[2].Description = Resources.Resources.AC_Mesh_Settings_Comp_IParam3_Description;
                    
                    Params.Input[3].Name = Resources.Resources.AC_Mesh_Settings_Comp_IParam4_Name;
                    Params.Input[3].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Mesh_Settings_Comp_IParam4_Name : Resources.Resources.AC_Mesh_Settings_Comp_IParam4_NickName;
                    Params.Input[3].Description = Resources.Resources.AC_Mesh_Settings_Comp_IParam4_Description;
                    
                    Params.Input[4].Name = Resources.Resources.AC_Settings_Comp_ID_Name;
                    Params.Input[4].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_ID_Name : Resources.Resources.AC_Settings_Comp_ID_NickName;
                    Params.Input[4].Description = Resources.Resources.AC_Mesh_Settings_Comp_ID_Description;
                    
                    Params.Input[5].Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name;
                    Params.Input[5].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_StructuralFunction_Name : Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName;
                    Params.Input[5].Description = Resources.Resources.AC_Mesh_Settings_Comp_StructuralFunction_Description;
                    
                    Params.Input[6].Name = Resources.Resources.AC_Settings_Comp_Position_Name;
                    Params.Input[6].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_Position_Name : Resources.Resources.AC_Settings_Comp_Position_NickName;
                    Params.Input[6].Description = Resources.Resources.AC_Mesh_Settings_Comp_Position_Description;
                    
                    Params.Input[7].Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name;
                    Params.Input[7].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_RenovationStatus_Name : Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName;
                    Params.Input[7].Description = Resources.Resources.AC_Mesh_Settings_Comp_RenovationStatus_Description;
                    
                    Params.Input[8].Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name;
                    Params.Input[8].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name : Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName;
                    Params.Input[8].Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description;
                    
                    // The single output is relabelled by the same rule as the inputs.
                    Params.Output[0].Name = Resources.Resources.AC_Mesh_Settings_Comp_OParam1_Name;
                    Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Mesh_Settings_Comp_OParam1_Name : Resources.Resources.AC_Mesh_Settings_Comp_OParam1_NickName;
                    Params.Output[0].Description = Resources.Resources.AC_Mesh_Settings_Comp_OParam1_Description;
                }
                else
                {
                    // The handler below does not catch NotSupportedException, so an unsupported
                    // major leaves Read as an exception rather than a false return.
                    throw new NotSupportedException();
                }
            }
            catch (NullReferenceException)
            {
                // A NullReferenceException inside the block makes Read report failure, even though
                // the base data has already been read by then.
                return false;
            }

            return true;
        }

        /// <exclude />
        override public bool Write(GH_IWriter writer)
        {
            // The key matches the one Read checks, and the major of 1 in mVersion is the only
            // major Read accepts.
            writer.SetVersion("AC_MeshSettingsComponent", mVersion);
            return base.Write(writer);
        }
    }
}
