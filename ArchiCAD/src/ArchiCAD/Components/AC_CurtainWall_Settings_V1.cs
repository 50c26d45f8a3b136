/*
 * Declares a hidden, obsolete Grasshopper settings component with sixteen optional inputs and one
 * curtain wall output. Its solve step reads none of those inputs and writes null to the output.
 * Persistence wraps the base class: Write stamps a version under the key
 * AC_CurtainWallSettingsComponent before the base writes its data. Read probes that same key, and
 * then the base reads the stored data whatever the probe returns, provided the probe ends normally
 * or with a NullReferenceException.
 */
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters; // for Param_Number
using GH_IO.Serialization;
using GH_IO.Types;
using System;
using Types = ArchiCAD.Model.Settings;

namespace ArchiCAD.Components
{
    /// <summary>
    /// GH_Exposure.hidden below keeps the component out of the panels. The class and its fixed
    /// ComponentGuid still identify it when a saved document that contains it is opened, so the
    /// Guid must not change.
    /// </summary>
    [Obsolete]
    public sealed class AC_CurtainWall_Settings_V1 : AC_SettingsComponent
    {
        /// <summary>
        /// Version written by Write. It is set once to 1.0.0 in the constructor, and this class
        /// never compares a stored version against it.
        /// </summary>
        private readonly GH_Version mVersion;

        /// <exclude />
        override protected System.Drawing.Bitmap Icon => Resources.ImageResources.Settings_CurtainWall;

        /// <exclude />
        public override Guid ComponentGuid => new Guid("{963FF60B-1226-4A99-A4AB-5C1F0A22EEF7}");

        /// <exclude />
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        /// <exclude />
        public AC_CurtainWall_Settings_V1()
            : base(Resources.Resources.AC_CurtainWallSettingsParam_AC_CurtainWallSettingsParam_CW_Settings,
			    Resources.Resources.CurtainWallSettingsComponent_CurtainWallSettingsComponent_CWSet,
			    Resources.Resources.CurtainWallSettingsComponent_CurtainWallSettingsComponent_Define_Settings_of_ARCHICAD_Curtain_Wall,
                Resources.Resources.AC_ARCHICAD,					
                Resources.Resources.AC_Settings)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        /// <exclude />
        override protected void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Registration order fixes each input's index for IGH_DataAccess and any index-based
            // lookup, so inserting or reordering these sixteen calls shifts every later slot.
            // Every input is Optional, so the component runs with any subset connected.
            pManager.AddParameter(new BuildingMaterial { Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Frame_Material, NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_FM, Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Building_Material_of_ARCHICAD_Curtain_Wall_Frame_, Optional = true });
            pManager.AddParameter(new BuildingMaterial { Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Panel_Material, NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_PM, Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Building_Material_of_ARCHICAD_Curtain_Wall_Panel_, Optional = true });

            // Thickness and Offset are plain number inputs. Nothing in this class converts or
            // range-checks them.
            pManager.AddParameter(new Param_Number { Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Thickness, NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Th, Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Nominal_Thickness_of_ARCHICAD_Curtain_Wall_System__Zones_and_joined_Walls_will_use_this_value___, Optional = true });
            pManager.AddParameter(new Param_Number { Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Offset, NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_O, Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Offset_of_the_Panel_s_centerline_from_the_Curtain_Wall_s_reference_line_, Optional = true });              
            // The scheme input, the three frame inputs (boundary, mullion, transom) and the two
            // panel inputs reuse the same few parameter types. They are told apart only by
            // position and by their labels.
            pManager.AddParameter(new CurtainWall_Scheme { Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Scheme_Settings, NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_SS, Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Description, Optional = true });           
            pManager.AddParameter(new CurtainWall_Frame { Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Boundary_Settings, NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_BS, Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_Boundary_Frame_, Optional = true });
            pManager.AddParameter(new CurtainWall_Frame { Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Mullion_Settings, NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_MS, Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_Mullion_Frame, Optional = true });
            pManager.AddParameter(new CurtainWall_Frame { Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Transom_Settings, NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_TS, Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_Transom_Frame, Optional = true });
            pManager.AddParameter(new CurtainWall_Panel { Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Main_Panel_Settings, NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_MPS, Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_Main_Panel, Optional = true });
            pManager.AddParameter(new CurtainWall_Panel { Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Distinct_Panel_Settings, NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_DPS, Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_Distinct_Panel, Optional = true });

            pManager.AddParameter(new Layer { Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Layer, NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Ly, Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_The_resulting_ARCHICAD_Curtain_Wall_will_be_generated_onto_this_Layer_, Optional = true });
            // The ID input and the three integer inputs take shared name and nickname resources
            // but curtain-wall-specific descriptions. The property settings input at the end
            // reuses the shared description as well.
            pManager.AddParameter(new Param_String { Name = Resources.Resources.AC_Settings_Comp_ID_Name, NickName = Resources.Resources.AC_Settings_Comp_ID_NickName, Description = Resources.Resources.AC_CurtainWall_Settings_Comp_ID_Description, Optional = true });
			pManager.AddParameter(new Param_Integer { Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name, NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName, Description = Resources.Resources.AC_CurtainWall_Settings_Comp_StructuralFunction_Description, Optional = true });
            pManager.AddParameter(new Param_Integer { Name = Resources.Resources.AC_Settings_Comp_Position_Name, NickName = Resources.Resources.AC_Settings_Comp_Position_NickName, Description = Resources.Resources.AC_CurtainWall_Settings_Comp_Position_Description, Optional = true });
            pManager.AddParameter(new Param_Integer { Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name, NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName, Description = Resources.Resources.AC_CurtainWall_Settings_Comp_RenovationStatus_Description, Optional = true });            
			pManager.AddParameter(new PersistentParams.AC_Property_Settings { Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name, NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName, Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description, Optional = true });
        }

        /// <exclude />
        override protected void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // The single output sits at index 0, which is the slot SolveInstance writes.
            pManager.AddParameter(new CurtainWall { Name = Resources.Resources.AC_CurtainWall_Settings_Comp_OParam1_Name, NickName = Resources.Resources.AC_CurtainWall_Settings_Comp_OParam1_NickName, Description = Resources.Resources.AC_CurtainWall_Settings_Comp_OParam1_Description });
        }

        /// <exclude />
        override protected void SolveInstance(IGH_DataAccess dataAccess)
        {
            // No input is read here. Each solve writes null to output 0, so downstream components
            // get no curtain wall settings from this instance regardless of what is wired in.
            dataAccess.SetData(0, null);
        }

        /// <exclude />
        public override bool Read(GH_IReader reader)
        {
            // Only NullReferenceException is caught. Any other exception from GetVersion leaves
            // Read before base.Read runs and propagates to the caller.
            try
            {
                reader.GetVersion("AC_CurtainWallSettingsComponent");
            }
            catch (NullReferenceException)
            {
                // Base data is still read when the version key cannot be read.
                return base.Read(reader);
            }

            // The version value is discarded before the base reads the stored parameters.
            return base.Read(reader);
        }

        /// <exclude />
        public override bool Write(GH_IWriter writer)
        {
            // Uses the same key string that Read probes, so renaming it in one place but not the
            // other changes what Read finds. The value written is the 1.0.0 set in the
            // constructor.
            writer.SetVersion("AC_CurtainWallSettingsComponent", mVersion);
            return base.Write(writer);
        }
    }
}
