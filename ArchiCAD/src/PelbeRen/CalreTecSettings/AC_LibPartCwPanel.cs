/*
 * Defines the library-part state of the curtain-wall panel settings component, which
 * AC_CwPanelComponent switches to after it sets LibPart from the default library part or from the
 * selector dialog. The constructor registers five optional inputs and two outputs. SolveInstance
 * reads those inputs by index to build a GDL-type CurtainWallPanelSettings bound to that library
 * part. Its index numbers must follow the registration order.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

namespace PelbeRen.CalreTecSettings
{
    /// <summary>
    /// Provides functionality for component state with GDL object.
    /// </summary>
    class AC_LibPartCwPanel : AC_GDLSubComponent
    {
        /// <summary>
        /// Gets ID of this class.
        /// </summary>
        public override Guid Guid
        {
            get
            {
                return new Guid("{5D2B343B-FFA2-48A7-BF61-96D3397AFC5F}");
            }
        }

        /// <summary>
        /// Gets the icon of this class.
        /// </summary>
        public override System.Drawing.Bitmap Icon
        {
            get
            {
                return Resources.Resources.Settings_CWPanel_LibPart;
            }
        }

        /// <summary>
        /// Gets the name of this class.
        /// </summary>
        public override string Name
        {
            get { return Resources.Resources.AC_LibPartCwPanel_Name_CW_Panel_Settings_LibPart; }
        }

        /// <summary>
        /// Gets the nickname of this class.
        /// </summary>
        public override string NickName
        {
            get { return Resources.Resources.AC_LibPartCwPanel_NickName_CWPSetL; }
        }

        /// <summary>
        /// Gets the description of this class.
        /// </summary>
        public override string Description
        {
            get
            {
                return Resources.Resources.AC_LibPartCwPanel_Description_;
            }
        }

        /// <summary>
        /// Constructor of AC_LibPartCwPanel.
        /// </summary>
        public AC_LibPartCwPanel()
        {
            // Registration order fixes the indices used in SolveInstance: 0 thickness, 1 override
            // surface, 2 ID, 3 renovation, 4 property settings. Inserting or reordering a
            // registration shifts these indices and needs matching changes there.
            RegisterInputParam(new Param_Number
            {
                Name = Resources.Resources.AC_GenericCwPanel_AC_GenericCwPanel_Thickness,
                NickName = Resources.Resources.AC_GenericCwPanel_AC_GenericCwPanel_Th,
                Description = Resources.Resources.AC_GenericCwPanel_AC_GenericCwPanel_Thickness_of_CALRETEC_Curtain_Wall_Panel,
                Access = GH_ParamAccess.item,
                Optional = true
            });

            RegisterInputParam(new Param_Boolean
            {
                Name = Resources.Resources.AC_LibPartCwPanel_AC_LibPartCwPanel_Override_Surface,
                NickName = Resources.Resources.AC_LibPartCwPanel_AC_LibPartCwPanel_OS_,
                Description = Resources.Resources.AC_LibPartCwPanel_AC_LibPartCwPanel_,
                Optional = true
            });

            RegisterInputParam(new Param_String
            {
                Name = Resources.Resources.PropertySettings_InputParam_ID_Name,
                NickName = Resources.Resources.PropertySettings_InputParam_ID_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_ID_Description,
                Optional = true
            });

            RegisterInputParam(new Param_Integer
            {
                Name = Resources.Resources.PropertySettings_InputParam_Renovation_Name,
                NickName = Resources.Resources.PropertySettings_InputParam_Renovation_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_Renovation_Description,
                Optional = true
            });

            RegisterInputParam(new PropertySettingsParameter
            {
                Name = Resources.Resources.PropertySettingsParameter_Name,
                NickName = Resources.Resources.PropertySettings_InputParam_Property_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_Property_Description,
                Optional = true
            });

            // Outputs follow the same rule: index 0 carries the panel settings and index 1 the
            // library part name.
            RegisterOutputParam(new AC_CwPanelSettingsParam
            {
                Name = Resources.Resources.AC_CwPanelSettings_TypeDescription_CW_Panel_Settings,
                NickName = Resources.Resources.AC_CwPanelComponent_FullNamesChanged_S,
                Description = Resources.Resources.AC_CwPanelComponent_RegisterOutputParams_Resulting_CALRETEC_Curtain_Wall_Panel_Settings
            });

            RegisterOutputParam(new Param_String
            {
                Name = Resources.Resources.AC_LibPartCwPanel_OP1_Name,
                NickName = Resources.Resources.AC_LibPartCwPanel_OP1_NickName,
                Description = Resources.Resources.AC_LibPartCwPanel_OP1_Description
            });
        }

        /// <summary>
        /// Solves the defined component instance.
        /// </summary>
        /// <param name="DA">Data access object.</param>
        public override void SolveInstance(IGH_DataAccess DA)
        {
            // The base state runs first; LibPart is inherited, not set in this class.
            base.SolveInstance(DA);

            CurtainWallPanelSettings cwPanel = new CurtainWallPanelSettings();
            // The panel type is the GDL kind whatever the inputs are, and the panel is tied to the
            // state's current library part.
            cwPanel.PanelType = AC_CwPanelType.CW_Panel_GDL;
            cwPanel.LibPart = LibPart;

            GH_Number thickness = null;
            if (DA.GetData(0, ref thickness))
            {
                // The sign is dropped before conversion, so inputs of -0.2 and 0.2 give the same
                // thickness; with no input, Thickness keeps the CurtainWallPanelSettings default.
                cwPanel.Thickness = Utility.Geometry.Convert_ToAC(Math.Abs(thickness.Value));
            }

            GH_Boolean ownSurface = null;
            if (DA.GetData(1, ref ownSurface))
            {
                cwPanel.UseOwnMaterial = ownSurface.Value;
            }

            // A fresh empty settings object is the baseline, so the ID and renovation inputs below
            // have an instance to write into even when input 4 is empty.
            cwPanel.PropertySettings = new GrassHopperConnection.PropertySettingsManaged();

            // Set property settings
            PropertySettingsParamType propertySettingsParam = null;
            // Input 4 is read before inputs 2 and 3 because reading it later would replace the
            // object and discard the ID and renovation values set from them.
            if (DA.GetData(4, ref propertySettingsParam))
            {
                cwPanel.PropertySettings = new GrassHopperConnection.PropertySettingsManaged(propertySettingsParam.Value);
            }

            // ID settings
            GH_String identifier = null;
            if (DA.GetData(2, ref identifier))
            {
                // This writes into the copy taken from input 4, so the upstream settings
                // instance keeps its own ID.
                cwPanel.PropertySettings.ID = identifier.Value;
            }

            // Renovation settings
            GH_Integer renovation = null;
            if (DA.GetData(3, ref renovation))
            {
                // Only 0, 1 and 2 are accepted; for example, 3 or -1 throws with the invalid
                // renovation message and no outputs are set for this solve. The range check also
                // makes the cast to short lossless.
                if (renovation.Value < 0 || renovation.Value > 2)
                {
                    throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
                }
                cwPanel.PropertySettings.Renovation = (short)renovation.Value;
            }

            // Set output parameters
            DA.SetData(0, new AC_CwPanelSettings(cwPanel));
            // The second output reports the library part's name, so LibPart must be set before the
            // solve runs.
            DA.SetData(1, new GH_String(LibPart.Name));
        }
    }
}
