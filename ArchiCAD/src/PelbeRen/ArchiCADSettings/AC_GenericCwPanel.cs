/*
 * Sub-component that builds settings for a generic curtain wall panel. The constructor registers
 * seven optional inputs and one output, and SolveInstance reads those inputs by their position.
 * Thickness, three surface overrides, ID, renovation status and property settings go into a
 * CurtainWallPanelSettings object of type generic. Invalid material or renovation values throw
 * instead of being ignored. The result is sent out as AC_CwPanelSettings goo.
 */
using System;
using C4dConnection.UI.DynamicForm;
using GrassHopperConnection;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Utility;
using PelbeRen.ArchiCADAttributes;
using DialogResult = System.Windows.Forms.DialogResult;


namespace PelbeRen.ArchiCADSettings
{
    internal sealed class AC_GenericCwPanel : AC_SubComponent
    {
        public override Guid Guid
        {
            get { return new Guid("{EE478A0A-5678-4D0B-8762-1083E43C0288}"); }
        }

        public override System.Drawing.Bitmap Icon
        {
            get { return Resources.Resources.Settings_CWPanel_Generic; }
        }

        public override string Name
        {
            get { return Resources.Resources.AC_CwPanelSettings_TypeDescription_CW_Panel_Settings; }
        }

        public override string NickName
        {
            get { return Resources.Resources.AC_GenericCwPanel_NickName_CWPSet; }
        }

        public override string Description
        {
            get { return Resources.Resources.AC_GenericCwPanel_Description_Define_Settings_of_ARCHICAD_Curtain_Wall_Panel; }
        }

        /// <summary>
        /// The order of registration sets the indexes SolveInstance reads (0 thickness, 1 inside, 2
        /// outside, 3 edge, 4 ID, 5 renovation, 6 property settings), so reordering these calls
        /// breaks the mapping.
        /// </summary>
        public AC_GenericCwPanel()
        {
            // Input 0: thickness.
            var param1 = new Param_Number();
            param1.Name        = Resources.Resources.AC_GenericCwPanel_AC_GenericCwPanel_Thickness;
            param1.NickName    = Resources.Resources.AC_GenericCwPanel_AC_GenericCwPanel_Th;
            param1.Description = Resources.Resources.AC_GenericCwPanel_AC_GenericCwPanel_Thickness_of_ARCHICAD_Curtain_Wall_Panel;
            param1.Optional = true;
            RegisterInputParam(param1);

            // Input 1: inside surface, stored as InnerSurfaceMaterial.
            RegisterInputParam
            (
                new AC_MaterialPersistentParam
                {
                    Name        = Resources.Resources.AC_GenericCwPanel_AC_GenericCwPanel_Surface_Inside,
                    NickName    = Resources.Resources.AC_GenericCwPanel_AC_GenericCwPanel_SI,
                    Description = Resources.Resources.AC_GenericCwPanel_AC_GenericCwPanel_Inside_Surface_override_of_ARCHICAD_Curtain_Wall_Panel,
                    Optional    = true,
                }
            );


            // Input 2: outside surface, stored as OuterSurfaceMaterial.
            RegisterInputParam
            (
                new AC_MaterialPersistentParam
                {
                    Name        = Resources.Resources.AC_GenericCwPanel_AC_GenericCwPanel_Surface_Outside,
                    NickName    = Resources.Resources.AC_GenericCwPanel_AC_GenericCwPanel_SO,
                    Description = Resources.Resources.AC_GenericCwPanel_AC_GenericCwPanel_Outside_Surface_override_of_ARCHICAD_Curtain_Wall_Panel,
                    Optional    = true,
                }
            );

            // Input 3: edge surface, stored as CutSurfaceMaterial.
            RegisterInputParam
            (
                new AC_MaterialPersistentParam
                {
                    Name        = Resources.Resources.AC_GenericCwPanel_AC_GenericCwPanel_Surface_Edge,
                    NickName    = Resources.Resources.AC_GenericCwPanel_AC_GenericCwPanel_SE,
                    Description = Resources.Resources.AC_GenericCwPanel_AC_GenericCwPanel_Edge_Surface_override_ARCHICAD_Curtain_Wall_Panel,
                    Optional    = true
                }
            );


            // Input 4: ID, which replaces the ID of any property settings given.
            var paramId = new Param_String();
            paramId.Name        = Resources.Resources.PropertySettings_InputParam_ID_Name;
            paramId.NickName    = Resources.Resources.PropertySettings_InputParam_ID_NickName;
            paramId.Description = Resources.Resources.PropertySettings_InputParam_ID_Description;
            paramId.Optional    = true;
            RegisterInputParam(paramId);


            // Input 5: renovation status, accepted only in the range 0 to 2.
            var paramRenovation = new Param_Integer();
            paramRenovation.Name        = Resources.Resources.PropertySettings_InputParam_Renovation_Name;
            paramRenovation.NickName    = Resources.Resources.PropertySettings_InputParam_Renovation_NickName;
            paramRenovation.Description = Resources.Resources.PropertySettings_InputParam_Renovation_Description;
            paramRenovation.Optional    = true;
            RegisterInputParam(paramRenovation);

            // Input 6: property settings, used as the base that the ID and renovation inputs
            // change.
            var paramProperty = new PropertySettingsParameter();
            paramProperty.Name        = Resources.Resources.PropertySettingsParameter_Name;
            paramProperty.NickName    = Resources.Resources.PropertySettings_InputParam_Property_NickName;
            paramProperty.Description = Resources.Resources.PropertySettings_InputParam_Property_Description;
            paramProperty.Optional    = true;
            RegisterInputParam(paramProperty);

            // Output 0, set at the end of SolveInstance.
            RegisterOutputParam
            (
                new AC_CwPanelSettingsParam
                {
                    Name        = Resources.Resources.AC_CwPanelSettings_TypeDescription_CW_Panel_Settings,
                    NickName    = Resources.Resources.AC_CwPanelComponent_FullNamesChanged_S,
                    Description = Resources.Resources.AC_CwPanelComponent_RegisterOutputParams_Resulting_ARCHICAD_Curtain_Wall_Panel_Settings,
                }
            );
        }

        public override void SolveInstance(IGH_DataAccess DA)
        {
            // The panel type is always Generic; the other fields stay null unless their input is
            // given.
            var panelSettings = new CurtainWallPanelSettings {PanelType = AC_CwPanelType.CW_Panel_Generic};

            GH_Number thickness = null;
            if (DA.GetData(0, ref thickness))
            {
                // Math.Abs turns a negative thickness into a positive one before unit conversion,
                // so -0.2 and 0.2 give the same result.
                panelSettings.Thickness = Geometry.Convert_ToAC(Math.Abs(thickness.Value));
            }

            // Index 2 is the outside surface and index 1 the inside surface.
            AC_Material outerSurfaceMaterial = null;
            if (DA.GetData(2, ref outerSurfaceMaterial))
            {
                // An invalid material stops the solution with an exception instead of silently
                // dropping the override.
                if (outerSurfaceMaterial.Value.IsValid)
                {
                    panelSettings.OuterSurfaceMaterial = outerSurfaceMaterial.Value;
                }
                else
                {
                    throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Surface_Outside);
                }
            }

            AC_Material innerSurfaceMaterial = null;
            if (DA.GetData(1, ref innerSurfaceMaterial))
            {
                if (innerSurfaceMaterial.Value.IsValid)
                {
                    panelSettings.InnerSurfaceMaterial = innerSurfaceMaterial.Value;
                }
                else
                {
                    throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Surface_Inside);
                }
            }

            // Input 3, the edge surface, fills CutSurfaceMaterial.
            AC_Material cutSurfaceMaterial = null;
            if (DA.GetData(3, ref cutSurfaceMaterial))
            {
                if (cutSurfaceMaterial.Value.IsValid)
                {
                    panelSettings.CutSurfaceMaterial = cutSurfaceMaterial.Value;
                }
                else
                {
                    throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Surface_Edge);
                }
            }

            // UseOwnMaterial is true when at least one surface override was given.
            panelSettings.UseOwnMaterial =
                panelSettings.OuterSurfaceMaterial != null ||
                panelSettings.InnerSurfaceMaterial != null ||
                panelSettings.CutSurfaceMaterial   != null;

            // Starts from empty property settings and replaces them with those of input 6 when
            // given; this must come before the ID and renovation steps, or those values would be
            // lost.
            panelSettings.PropertySettings = new PropertySettingsManaged();
            PropertySettingsParamType propParam = null;
            if(DA.GetData(6, ref propParam)) panelSettings.PropertySettings = new PropertySettingsManaged(propParam.Value);

            GH_String id = null;
            // A given ID replaces the ID from the property settings input.
            if(DA.GetData(4, ref id)) panelSettings.PropertySettings.ID = id.Value;

            GH_Integer renovation = null;
            if (DA.GetData(5, ref renovation))
            {
                // Only 0, 1 and 2 are accepted: 3 or -1 throws, and the check makes the cast to
                // short below lossless.
                if (renovation.Value < 0 || renovation.Value > 2)
                {
                    throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
                }

                panelSettings.PropertySettings.Renovation = (short)renovation.Value;
            }

            // The settings are wrapped in new goo and sent to output 0.
            DA.SetData(0, new AC_CwPanelSettings(panelSettings));
        }

    }
}
