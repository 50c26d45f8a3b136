/*
 * Builds window settings for Grasshopper by reading seven optional inputs by index: sill height,
 * anchor point, ID, structural function, position, renovation status and property settings.
 * SolveInstance combines them with whatever library part the base solve leaves in mLibPart and
 * emits one Model.Settings.Window on output 0. RegisterInputParams, ReadVersion_1_0,
 * FullNamesChanged and SolveInstance all share this input order, so a change to one must be made
 * in all four. Saved files carry a version under the key AC_WindowSettingsComponent. When Read
 * finds major version 1, it appends the five later inputs to a component that has only the first
 * two.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using System;
using System.Drawing;
using ArchiCADModel = ArchiCAD;
using ArchiCAD.Base;

namespace ArchiCAD.Components
{
    /// <summary>
    /// Window settings component built on AC_GDL_Settings. The constructor sets the inherited
    /// mGDLType to AC_Elem_Type.Window, and the base's library-part handling runs inside this
    /// class's solve.
    /// </summary>
    public class AC_Window_Settings : AC_GDL_Settings
    {
        /// <summary>
        /// Version that Write stores under AC_WindowSettingsComponent. Read upgrades any file whose
        /// stored major is 1, so this major must not be 1, or freshly saved components would also
        /// go through the upgrade.
        /// </summary>
        private readonly GH_IO.Types.GH_Version mVersion;

        #region AC_Settings Components Methods

        protected override System.Drawing.Bitmap Icon
            => ArchiCAD.Resources.ImageResources.Settings_Window_General;

        public override Guid ComponentGuid => new Guid("C1E22FE2-80EC-46A7-B81E-D50F2A1FF967");

        public AC_Window_Settings() :
            base(ArchiCAD.Resources.Resources.AC_Window_Settings_Comp_Name,
                ArchiCAD.Resources.Resources.AC_Window_Settings_Comp_NickName,
                ArchiCAD.Resources.Resources.AC_Window_Settings_Comp_Description,
                ArchiCAD.Resources.Resources.AC_ARCHICAD,
                ArchiCAD.Resources.Resources.AC_Settings)
        {
            // Set in the constructor, ahead of any solve or file read, so the base class always
            // sees the window element type.
            mGDLType = AC_Elem_Type.Window;

            // Version
            mVersion = new GH_IO.Types.GH_Version(2, 0, 0);
        }

        /// <summary>
        /// Upgrades a component loaded from a major-version-1 file to the current seven-input
        /// layout. The five new parameters are inserted at explicit positions 2 through 6, so they
        /// follow the two original inputs in the same order RegisterInputParams uses. Every added
        /// parameter is optional, so the upgraded component still solves with them unconnected.
        /// </summary>
        private void ReadVersion_1_0()
        {
            // UnregisterLibPartParams runs before the count check, so it happens even when nothing
            // is added. A component with more than two inputs is treated as already current;
            // registering again would duplicate parameters and shift every index SolveInstance
            // reads.
            UnregisterLibPartParams();

            // Params
            if (Params.Input.Count > 2)
                return;

            // The sync object captures the parameter state before the insertions. Params.Sync at
            // the end uses it to reconcile the component with the new list, so the registrations
            // must sit between these two calls.
            GH_ComponentParamServer.IGH_SyncObject locker = Params.EmitSyncObject();

            Grasshopper.Kernel.Parameters.Param_String paramComponentID = new Grasshopper.Kernel.Parameters.Param_String()
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_ID_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_ID_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Window_Settings_Comp_ID_Description,
                Optional = true
            };
            Params.RegisterInputParam(paramComponentID, 2);

            Grasshopper.Kernel.Parameters.Param_Integer paramStructFunction = new Grasshopper.Kernel.Parameters.Param_Integer()
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Window_Settings_Comp_StructuralFunction_Description,
                Optional = true
            };
            Params.RegisterInputParam(paramStructFunction, 3);

            Grasshopper.Kernel.Parameters.Param_Integer paramPosition = new Grasshopper.Kernel.Parameters.Param_Integer()
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_Position_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_Position_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Window_Settings_Comp_Position_Description,
                Optional = true
            };
            Params.RegisterInputParam(paramPosition, 4);

            Grasshopper.Kernel.Parameters.Param_Integer paramRenovationStatus = new Grasshopper.Kernel.Parameters.Param_Integer()
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Window_Settings_Comp_RenovationStatus_Description,
                Optional = true
            };
            Params.RegisterInputParam(paramRenovationStatus, 5);

            PersistentParams.AC_Property_Settings paramPropertySettings = new PersistentParams.AC_Property_Settings()
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                Optional = true
            };
            Params.RegisterInputParam(paramPropertySettings, 6);

            // Announces the changed parameter list before syncing, so the component's parameter
            // layout is refreshed to include the five new inputs.
            Params.OnParametersChanged();
            Params.Sync(locker);
        }

        /// <summary>
        /// Switches every nickname between its full name and its short name whenever the canvas
        /// full-names setting changes, after the base class has updated its own. It indexes
        /// Input[0] through Input[6] and Output[0] directly, so it relies on the seven-input layout
        /// that RegisterInputParams or ReadVersion_1_0 produces. In full-name mode the output shows
        /// the component's name resource.
        /// </summary>
        protected override void FullNamesChanged()
        {
            base.FullNamesChanged();

            Params.Input[0].NickName = (Grasshopper.CentralSettings.CanvasFullNames) ?
                ArchiCAD.Resources.Resources.AC_Window_Settings_Comp_IParam1_Name :
                    ArchiCAD.Resources.Resources.AC_Window_Settings_Comp_IParam1_NickName;
            Params.Input[1].NickName = (Grasshopper.CentralSettings.CanvasFullNames) ?
                ArchiCAD.Resources.Resources.AC_Window_Settings_Comp_IParam2_Name :
                    ArchiCAD.Resources.Resources.AC_Window_Settings_Comp_IParam2_NickName;
            Params.Input[2].NickName = (Grasshopper.CentralSettings.CanvasFullNames) ?
                ArchiCAD.Resources.Resources.AC_Settings_Comp_ID_Name :
                    ArchiCAD.Resources.Resources.AC_Settings_Comp_ID_NickName;
            Params.Input[3].NickName = (Grasshopper.CentralSettings.CanvasFullNames) ?
                ArchiCAD.Resources.Resources.AC_Settings_Comp_StructuralFunction_Name :
                    ArchiCAD.Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName;
            Params.Input[4].NickName = (Grasshopper.CentralSettings.CanvasFullNames) ?
                ArchiCAD.Resources.Resources.AC_Settings_Comp_Position_Name :
                    ArchiCAD.Resources.Resources.AC_Settings_Comp_Position_NickName;
            Params.Input[5].NickName = (Grasshopper.CentralSettings.CanvasFullNames) ?
                ArchiCAD.Resources.Resources.AC_Settings_Comp_RenovationStatus_Name :
                    ArchiCAD.Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName;
            Params.Input[6].NickName = (Grasshopper.CentralSettings.CanvasFullNames) ?
                ArchiCAD.Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name :
                    ArchiCAD.Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName;
            Params.Output[0].NickName = (Grasshopper.CentralSettings.CanvasFullNames) ?
                ArchiCAD.Resources.Resources.AC_Window_Settings_Comp_Name :
                    ArchiCAD.Resources.Resources.AC_Window_Settings_Comp_OParam1_NickName;
        }

        /// <summary>
        /// Declares the current input layout, and positions 0 to 6 here are exactly the indices
        /// SolveInstance reads. Because every input is optional, a solve with nothing connected
        /// still produces a settings object. Apart from LibPart, its fields keep the values the
        /// Window constructor gives them.
        /// </summary>
        protected override void RegisterInputParams(Grasshopper.Kernel.GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Number()
            {
                Name = ArchiCAD.Resources.Resources.AC_Window_Settings_Comp_IParam1_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Window_Settings_Comp_IParam1_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Window_Settings_Comp_IParam1_Description,
                Optional = true
            });

            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer()
            {
                Name = ArchiCAD.Resources.Resources.AC_Window_Settings_Comp_IParam2_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Window_Settings_Comp_IParam2_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Window_Settings_Comp_IParam2_Description,
                Optional = true
            });

            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_String()
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_ID_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_ID_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Window_Settings_Comp_ID_Description,
                Optional = true
            });

            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer()
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Window_Settings_Comp_StructuralFunction_Description,
                Optional = true
            });

            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer()
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_Position_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_Position_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Window_Settings_Comp_Position_Description,
                Optional = true
            });

            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer()
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Window_Settings_Comp_RenovationStatus_Description,
                Optional = true
            });

            pManager.AddParameter(new PersistentParams.AC_Property_Settings()
            {
                Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                Optional = true
            });
        }

        protected override void RegisterOutputParams(Grasshopper.Kernel.GH_Component.GH_OutputParamManager pManager)
        {
            // The window output is added first so it sits at index 0, where SolveInstance writes.
            // Any outputs the base registers afterwards follow it.
            pManager.AddParameter(new PersistentParameters.Settings.Window()
            {
                Name = ArchiCAD.Resources.Resources.AC_Window_Settings_Comp_OParam1_Name,
                NickName = ArchiCAD.Resources.Resources.AC_Window_Settings_Comp_OParam1_NickName,
                Description = ArchiCAD.Resources.Resources.AC_Window_Settings_Comp_OParam1_Description
            });

            base.RegisterOutputParams(pManager);
        }

        /// <summary>
        /// Fills a fresh settings object from the inputs, copying each value only when GetData
        /// returns true. For example, if only input 0 carries 0.9, SillHeight becomes 0.9 and the
        /// other fields keep their defaults.
        /// </summary>
        protected override void SolveInstance(Grasshopper.Kernel.IGH_DataAccess dataAccess)
        {
            try
            {
                ArchiCAD.Model.Settings.Window window_settings = new Model.Settings.Window();

                // The base solve runs before mLibPart is read, so any library part it stores there
                // during this solve is the one copied into the settings.
                base.SolveInstance(dataAccess);

                window_settings.LibPart = mLibPart;

                GH_Number sillHeight = null;
                if (dataAccess.GetData(0, ref sillHeight))
                    window_settings.SillHeight = sillHeight.Value;
                GH_Integer anchorPoint = null;
                if (dataAccess.GetData(1, ref anchorPoint))
                    window_settings.AnchorPoint = anchorPoint.Value;
                GH_String id = null;
                if (dataAccess.GetData(2, ref id))
                    window_settings.Id = id.Value;
                GH_Integer structuralFunction = null;
                if (dataAccess.GetData(3, ref structuralFunction))
                    window_settings.StructuralFunction = structuralFunction.Value;
                GH_Integer position = null;
                if (dataAccess.GetData(4, ref position))
                    window_settings.PositionCategory = position.Value;
                GH_Integer renovationStatus = null;
                if (dataAccess.GetData(5, ref renovationStatus))
                    window_settings.RenovationStatus = renovationStatus.Value;
                Types.AC_PropertySettings propertySettings = null;
                if (dataAccess.GetData(6, ref propertySettings))
                    window_settings.PropertySettings = propertySettings.Value;

                dataAccess.SetData(0, window_settings);
            }
            catch (Exception e)
            {
                // Any exception, including one thrown by the base solve, is reported on the
                // component and the output is set to null instead of keeping a partial object.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
                dataAccess.SetData(0, null);
            }
        }

        /// <summary>
        /// Reads the base data first, then upgrades the parameter list if the stored version's
        /// major is 1. Only a NullReferenceException makes this return false; any other exception
        /// propagates. The value returned by base.Read is not used.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                base.Read(reader);
                // A file saved with a 1.x.x version takes the upgrade path; one saved by Write
                // here as 2.0.0 does not.
                if (reader.GetVersion("AC_WindowSettingsComponent").major == 1)
                {
                    ReadVersion_1_0();
                }
            }
            catch (NullReferenceException)
            {
                return false;
            }

            return true;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The key must match the one Read looks up. The version is written before the base
            // data.
            writer.SetVersion("AC_WindowSettingsComponent", mVersion);

            return base.Write(writer);
        }

        #endregion

        #region Component Methods

        /// <summary>
        /// Only delegates to the base class; no window-specific maintenance is done.
        /// </summary>
        public override void VariableParameterMaintenance()
        {
            base.VariableParameterMaintenance();
        }

        #endregion
    
    }

}
