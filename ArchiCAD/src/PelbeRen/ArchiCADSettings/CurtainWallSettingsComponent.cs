/*
 * A Grasshopper component that gathers optional inputs into one CurtainWallSettings object and
 * outputs it wrapped as AC_CurtainWallSettings. RegisterInputParams fixes the order of the sixteen
 * inputs registered here, and SolveInstance reads them by index, so the two must change together.
 * Each input is applied only when it carries data; otherwise the CurtainWallSettings default stays
 * in place. Failed checks throw, and a single catch turns any exception into an Error message and
 * a null output. Read and Write only add a version tag around the base class serialization.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using GH_IO.Serialization;

using Rhino.Geometry;

using GrassHopperConnection;
using PelbeRen.ArchiCADAttributes;
using PelbeRen.ArchiCADGeometry;
using PelbeRen.ArchiCADParameters;

namespace PelbeRen.ArchiCADSettings
{
    public sealed class CurtainWallSettingsComponent : AC_SettingsComponent
    {
        protected override Bitmap Icon { get { return Resources.Resources.Settings_CurtainWall; } }
        public override Guid ComponentGuid { get { return new Guid("{963FF60B-1226-4A99-A4AB-5C1F0A22EEF7}"); } }
        /// <summary>
        /// The version Write stores for this component, fixed at 1.0.0.
        /// </summary>
        private readonly GH_IO.Types.GH_Version mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        public CurtainWallSettingsComponent()
          : base
            (
              Resources.Resources.AC_CurtainWallSettingsParam_AC_CurtainWallSettingsParam_CW_Settings, //"ARCHICAD Curtain Wall Settings",
              Resources.Resources.CurtainWallSettingsComponent_CurtainWallSettingsComponent_CWSet,//"CWSet",
              Resources.Resources.CurtainWallSettingsComponent_CurtainWallSettingsComponent_Define_Settings_of_ARCHICAD_Curtain_Wall,//"Define Settings of ARCHICAD Curtain Wall",
              Resources.Resources.AC_ARCHICAD,//"ARCHICAD",
              Resources.Resources.AC_Settings//"Settings"
            )
        {
        }

        /// <summary>
        /// Registration order sets the indices SolveInstance uses: materials 0 and 1, thickness 2,
        /// offset 3, scheme 4, boundary, mullion and transom frames 5 to 7, main and distinct
        /// panels 8 and 9, layer 10, ID 11, structural function 12, position 13, renovation 14 and
        /// property settings 15. Inserting or reordering an input shifts every later index.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new AC_BuildingMaterialPersistentParam
            {
                Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Frame_Material, //"Frame Material",
                NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_FM,//"FM",
                Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Building_Material_of_ARCHICAD_Curtain_Wall_Frame_,//"Building Material of ARCHICAD Curtain Wall Frame.",
                Optional = true
            });
            pManager.AddParameter(new AC_BuildingMaterialPersistentParam
            {
                Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Panel_Material, //"Panel Material",
                NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_PM,//"PM",
                Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Building_Material_of_ARCHICAD_Curtain_Wall_Panel_,//"Building Material of ARCHICAD Curtain Wall Panel.",
                Optional = true 
            });
            // Converted with Utility.Geometry.Convert_ToAC in SolveInstance. Negative values are
            // rejected there, while zero is accepted.
            pManager.AddNumberParameter(Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Thickness,//"Thickness",
                Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Th,//"Th",
                Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Nominal_Thickness_of_ARCHICAD_Curtain_Wall_System__Zones_and_joined_Walls_will_use_this_value___,//"Nominal Thickness of ARCHICAD Curtain Wall System.\nZones and joined Walls will use this value.",
                GH_ParamAccess.item
            );
            ((Param_Number)pManager[pManager.ParamCount - 1]).Optional = true;
            // Offset is converted like Thickness, and may be negative.
            pManager.AddNumberParameter(Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Offset,//"Offset",
                Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_O,//"O",
                Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Offset_of_the_Panel_s_centerline_from_the_Curtain_Wall_s_reference_line_,//"Offset of the Panel's centerline from the Curtain Wall's reference line.",
                GH_ParamAccess.item
            );
            ((Param_Number)pManager[pManager.ParamCount - 1]).Optional = true;
            // The scheme parameter keeps its own name, nickname and description, since none are
            // set here.
            pManager.AddParameter(new AC_CwSchemeSettingsParam { Optional = true });
            pManager.AddParameter(new AC_CwFrameSettingsParam
            {
                Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Boundary_Settings,//"Boundary Settings",
                NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_BS,//"BS",
                Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_Boundary_Frame_,//"Settings of ARCHICAD Curtain Wall Boundary Frame.",
                Optional = true 
            });
            pManager.AddParameter(new AC_CwFrameSettingsParam
            {
                Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Mullion_Settings,//"Mullion Settings",
                NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_MS,//"MS",
                Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_Mullion_Frame,//"Settings of ARCHICAD Curtain Wall Mullion Frame.",
                Optional = true 
            });
            pManager.AddParameter(new AC_CwFrameSettingsParam
            {
                Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Transom_Settings,//"Transom Settings",
                NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_TS,//"TS",
                Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_Transom_Frame,//"Settings of ARCHICAD Curtain Wall Transom Frame.",
                Optional = true 
            });
            pManager.AddParameter(new AC_CwPanelSettingsParam
            {
                Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Main_Panel_Settings,//"Main Panel Settings",
                NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_MPS,//"MPS",
                Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_Main_Panel,//"Settings of ARCHICAD Curtain Wall Main Panel.",
                Optional = true 
            });
            pManager.AddParameter(new AC_CwPanelSettingsParam
            {
                Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Distinct_Panel_Settings,//"Distinct Panel Settings",
                NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_DPS,//"DPS",
                Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_Distinct_Panel,//"Settings of ARCHICAD Curtain Wall Distinct Panel.",
                Optional = true
            });
            // Only the nickname and description are set here; the name stays at the parameter's
            // own default.
            pManager.AddParameter(new AC_LayerPersistentParam
            {
                NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Ly,//"Ly",
                Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_The_resulting_ARCHICAD_Curtain_Wall_will_be_generated_onto_this_Layer_,//"The resulting ARCHICAD Curtain Wall will be generated onto this Layer.",
                Optional = true
            });
            pManager.AddTextParameter(
              Resources.Resources.PropertySettings_InputParam_ID_Name,        // "ID",
              Resources.Resources.PropertySettings_InputParam_ID_NickName,    // "ID",
              Resources.Resources.PropertySettings_InputParam_ID_Description, // "ID to be asigned to the ARCHICAD Element to be created.",
              GH_ParamAccess.item);
            ((Param_String)pManager[pManager.ParamCount - 1]).Optional = true;
            // Structural Function, Position and Renovation Status each accept only 0, 1 or 2.
            // SolveInstance enforces that range before narrowing the value to short.
            pManager.AddIntegerParameter(
              Resources.Resources.PropertySettings_InputParam_Structural_Name,        // "Structural Function",
              Resources.Resources.PropertySettings_InputParam_Structural_NickName,    // "SF",
              Resources.Resources.PropertySettings_InputParam_Structural_Description, // "Specifies whether the generated ARCHICAD Element will be Load Bearing or Non Bearing.",
              GH_ParamAccess.item);
            ((Param_Integer)pManager[pManager.ParamCount - 1]).Optional = true;
            pManager.AddIntegerParameter(
              Resources.Resources.PropertySettings_InputParam_Position_Name,        // "Position",
              Resources.Resources.PropertySettings_InputParam_Position_NickName,    // "P",
              Resources.Resources.PropertySettings_InputParam_Position_Description, // "Specifies the face of the resulting ARCHICAD Curtain Wall, where ARCHICAD Core and Veneer will be distributed.",
              GH_ParamAccess.item);
            ((Param_Integer)pManager[pManager.ParamCount - 1]).Optional = true;
            pManager.AddIntegerParameter(
              Resources.Resources.PropertySettings_InputParam_Renovation_Name,        // "Renovation Status",
              Resources.Resources.PropertySettings_InputParam_Renovation_NickName,    // "RS",
              Resources.Resources.PropertySettings_InputParam_Renovation_Description, // "Specifies the renovation status of the ARCHICAD Element to be generated.",
              GH_ParamAccess.item);
            ((Param_Integer)pManager[pManager.ParamCount - 1]).Optional = true;
            pManager.AddParameter(new PropertySettingsParameter()
            {
                Name = Resources.Resources.PropertySettingsParameter_Name,
                NickName = Resources.Resources.PropertySettings_InputParam_Property_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_Property_Description,
                Optional = true
            });
            // Any inputs the base class adds are registered after these, so they take indices from
            // 16 upward.
            base.RegisterInputParams(pManager);
        }
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // The single output at index 0, which both SetData calls in SolveInstance write to.
            pManager.AddParameter(new AC_CurtainWallSettingsParam());
            base.RegisterOutputParams(pManager);
        }
        /// <summary>
        /// Starts from a default CurtainWallSettings and fills only the fields whose optional input
        /// has data. The first failed check throws, so later inputs are never read and the output
        /// is set to null.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            try
            {
                CurtainWallSettings lCurtainWallSettings = new CurtainWallSettings();
                AC_BuildingMaterial lFrameMaterial = null;
                // GetData returns false when this optional input is empty, which leaves
                // FrameMaterial at its default. A supplied material must also be valid, or the
                // solve fails.
                if (DA.GetData<AC_BuildingMaterial>(0, ref lFrameMaterial))
                {
                    if (lFrameMaterial.Value.IsValid)
                    {
                        lCurtainWallSettings.FrameMaterial = lFrameMaterial.Value;
                    }
                    else
                    {
                        // Thrown messages reach the user as the component's Error message through
                        // the catch below.
                        throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Frame_Material);
                    }
                }
                AC_BuildingMaterial lPanelMaterial = null;
                // Same rule as the frame material: it is applied only if present and valid, and a
                // present but invalid value fails with its own message.
                if (DA.GetData<AC_BuildingMaterial>(1, ref lPanelMaterial))
                {
                    if (lPanelMaterial.Value.IsValid)
                    {
                        lCurtainWallSettings.PanelMaterial = lPanelMaterial.Value;
                    }
                    else
                    {
                        throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Panel_Material);
                    }
                }
                GH_Number lThickness = null;
                if (DA.GetData(2, ref lThickness))
                {
                    // Only negative values fail. For example, -0.1 throws, while 0 and 0.25 are
                    // converted and stored.
                    if (lThickness.Value < 0)
                    {
                        throw new Exception(Resources.Resources.CurtainWallSettingsComponent_SolveInstance_Invalid_Thickness_value__It_must_be_positive_);
                    }
                    lCurtainWallSettings.Thickness = Utility.Geometry.Convert_ToAC(lThickness.Value);
                }
                GH_Number lOffset = null;
                // Offset has no range check, so any value, including a negative one, is converted
                // and stored.
                if (DA.GetData(3, ref lOffset))
                {
                    lCurtainWallSettings.Offset = Utility.Geometry.Convert_ToAC(lOffset.Value);
                }
                // The scheme, frame and panel settings at indices 4 to 9 are stored as given, with
                // no validity check here.
                AC_CwSchemeSettings lCwSchemeSettings = null;
                if (DA.GetData<AC_CwSchemeSettings>(4, ref lCwSchemeSettings))
                {
                    lCurtainWallSettings.Scheme = lCwSchemeSettings.Value;
                }
                AC_CwFrameSettings lBoundaryFrameSettings = null;
                if (DA.GetData<AC_CwFrameSettings>(5, ref lBoundaryFrameSettings))
                {
                    lCurtainWallSettings.Boundary = lBoundaryFrameSettings.Value;
                }
                AC_CwFrameSettings lMullionFrameSettings = null;
                if (DA.GetData<AC_CwFrameSettings>(6, ref lMullionFrameSettings))
                {
                    lCurtainWallSettings.Mullion = lMullionFrameSettings.Value;
                }
                AC_CwFrameSettings lTransomFrameSettings = null;
                if (DA.GetData<AC_CwFrameSettings>(7, ref lTransomFrameSettings))
                {
                    // The transom input goes to the Trans field.
                    lCurtainWallSettings.Trans = lTransomFrameSettings.Value;
                }
                AC_CwPanelSettings lMainPanelSettings = null;
                if (DA.GetData<AC_CwPanelSettings>(8, ref lMainPanelSettings))
                {
                    lCurtainWallSettings.Main = lMainPanelSettings.Value;
                }
                AC_CwPanelSettings lDistinctPanelSettings = null;
                if (DA.GetData<AC_CwPanelSettings>(9, ref lDistinctPanelSettings))
                {
                    lCurtainWallSettings.Distinct = lDistinctPanelSettings.Value;
                }
                AC_Layer lLayerId = null;
                // The layer must be valid, not hidden and not locked. Hidden is checked first, so
                // a layer that is both hidden and locked reports the hidden message.
                if (DA.GetData<AC_Layer>(10, ref lLayerId))
                {
                    if (lLayerId.Value.IsValid)
                    {
                        if (lLayerId.Value.IsHidden)
                        {
                            throw new Exception(Resources.Resources.AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_);
                        }
                        if (lLayerId.Value.IsLocked)
                        {
                            throw new Exception(Resources.Resources.AC_Selected_Layer_is_currently_locked_in_ARCHICAD_);
                        }
                        lCurtainWallSettings.Layer = lLayerId.Value;
                    }
                    else
                    {
                        throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Layer);
                    }
                }
                // A fresh PropertySettingsManaged is installed first, so the ID and integer inputs
                // below always have an object to write into, even when input 15 is empty.
                lCurtainWallSettings.PropertySettings = new PropertySettingsManaged();
                PropertySettingsParamType lPropSettingsParam = null;
                // Input 15 must be read before inputs 11 to 14, because it replaces the whole
                // PropertySettings object; reading it later would throw away values those inputs
                // had set. In this order, ID, structural function, position and renovation
                // override the matching values from the property settings input.
                if (DA.GetData<PropertySettingsParamType>(15, ref lPropSettingsParam))
                {
                    lCurtainWallSettings.PropertySettings = new PropertySettingsManaged(lPropSettingsParam.Value);
                }
                GH_String lID = null;
                // The ID text is copied as is, with no check, onto whichever PropertySettings
                // object is now in place.
                if (DA.GetData(11, ref lID))
                {
                    lCurtainWallSettings.PropertySettings.ID = lID.Value;
                }
                GH_Integer lStructuralFunction = null;
                if (DA.GetData(12, ref lStructuralFunction))
                {
                    // The range is 0 to 2 inclusive. For example, 2 is stored as (short)2, while
                    // -1 or 3 throws, and the check also keeps the short cast within range.
                    if (lStructuralFunction.Value < 0 || lStructuralFunction.Value > 2)
                    {
                        throw new Exception(
                          Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value
                        );
                    }
                    lCurtainWallSettings.PropertySettings.StructuralFunction = (short)lStructuralFunction.Value;
                }
                GH_Integer lPosition = null;
                if (DA.GetData(13, ref lPosition))
                {
                    // Same inclusive 0 to 2 rule as structural function, with its own error
                    // message.
                    if (lPosition.Value < 0 || lPosition.Value > 2)
                    {
                        throw new Exception(
                          Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Position_Value
                        );
                    }
                    lCurtainWallSettings.PropertySettings.Position = (short)lPosition.Value;
                }
                GH_Integer lRenovationStatus = null;
                if (DA.GetData(14, ref lRenovationStatus))
                {
                    // Same inclusive 0 to 2 rule, with its own error message.
                    if (lRenovationStatus.Value < 0 || lRenovationStatus.Value > 2)
                    {
                        throw new Exception(
                          Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value
                        );
                    }
                    lCurtainWallSettings.PropertySettings.Renovation = (short)lRenovationStatus.Value;
                }
                // Reached only when every supplied input has passed its checks.
                DA.SetData(0, new AC_CurtainWallSettings(lCurtainWallSettings));
            }
            catch (Exception lEx)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, lEx.Message);
                // Sets output 0 to null, so downstream components get nothing rather than partly
                // built settings.
                DA.SetData(0, null);
            }
        }
        /// <summary>
        /// Reads the version tag that Write stores under the same key. A NullReferenceException is
        /// swallowed so base.Read still runs, while other exceptions propagate.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                var lVersion = reader.GetVersion("AC_CurtainWallSettingsComponent");
                int majorVersion = lVersion.major;
            }
            catch (Exception lEx)
            {
                if (lEx.GetType() != typeof(NullReferenceException)) { throw; }
            }

            return base.Read(reader);
        }
        public override bool Write(GH_IWriter writer)
        {
            // This key has to match the one Read looks up.
            writer.SetVersion("AC_CurtainWallSettingsComponent", mVersion);
            return base.Write(writer);
        }
    }
}
