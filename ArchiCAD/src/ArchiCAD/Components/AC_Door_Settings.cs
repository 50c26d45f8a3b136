/*
 * Builds door settings for Grasshopper on top of the GDL settings base, which the constructor
 * tells that it serves the door element type. SolveInstance lets the base solve first and takes
 * the library part the base leaves in mLibPart. It then copies seven optional inputs (sill height,
 * anchor point, ID, structural function, position, renovation status and property settings) onto a
 * new door model by index and writes the model to output 0. When a saved file reports major
 * version 1, Read calls ReadVersion_1_0, which inserts the last five inputs at indices 2 to 6 so
 * the layout matches RegisterInputParams. FullNamesChanged addresses the same indices, so
 * RegisterInputParams, SolveInstance, ReadVersion_1_0 and FullNamesChanged must change together.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GH_IO.Types;
using GH_IO.Serialization;
using ArchiCAD.Base;
using ArchiCAD.Types;
using Door = ArchiCAD.PersistentParameters.Settings.Door;
using modelDoor = ArchiCAD.Model.Settings.Door;
using ArchiCAD.Model.Viewpoints;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;

namespace ArchiCAD.Components
{
    public class AC_Door_Settings : AC_GDL_Settings
    {
        /// <summary>
        /// Written by Write under the door key. Read compares the stored major number against 1, so
        /// raising this value affects which saved files get upgraded.
        /// </summary>
        private readonly GH_Version mVersion;

        protected override Bitmap Icon => ImageResources.Settings_Door_General;

        public override System.Guid ComponentGuid => new System.Guid("{9BCE3947-3E18-4E11-95F9-AE251E46D1AB}");

        public AC_Door_Settings() : base(Resources.Resources.AC_Door_Settings_Comp_Name,
                                           Resources.Resources.AC_Door_Settings_Comp_NickName,
                                           Resources.Resources.AC_Door_Settings_Comp_Description,
                                           Resources.Resources.AC_ARCHICAD,
                                           Resources.Resources.AC_Settings)
        {
            // Passes the element type to the GDL base. It is set in the constructor, so it is in
            // place before any solve or file read.
            this.mGDLType = AC_Elem_Type.Door;
            this.mVersion = new GH_Version(2, 0, 0);
        }

        /// <summary>
        /// Brings a component loaded from a version 1 file to the current input layout by inserting
        /// the ID, structural function, position, renovation status and property settings inputs
        /// after the first two.
        /// </summary>
        private void ReadVersion_1_0()
        {
            // The count check below runs after UnregisterLibPartParams, so it counts only the
            // inputs that remain after that call.
            this.UnregisterLibPartParams();
            // More than two inputs means the layout already has the newer inputs, so nothing is
            // inserted. With exactly two inputs, the five inserts below bring the count to seven.
            if (this.Params.Input.Count > 2) return;

            // The sync object is captured before any insert and handed to Sync at the end, so
            // Grasshopper reconciles the changed parameter list against the state recorded here.
            GH_ComponentParamServer.IGH_SyncObject syncObject = this.Params.EmitSyncObject();

            Param_String param_String_1 = new Param_String
            {
                Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                Description = Resources.Resources.AC_Door_Settings_Comp_ID_Description,
                Optional = true
            };
            Param_String itemToInsert1 = param_String_1;
            // Each insert uses an explicit index from 2 to 6, matching the order in
            // RegisterInputParams. A different order would shift the indices that SolveInstance
            // and FullNamesChanged read.
            this.Params.RegisterInputParam(itemToInsert1, 2);

            Param_Integer param_Integer_1 = new Param_Integer
            {
                Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                Description = Resources.Resources.AC_Door_Settings_Comp_StructuralFunction_Description,
                Optional = true
            };
            Param_Integer itemToInsert2 = param_Integer_1;
            this.Params.RegisterInputParam(itemToInsert2, 3);

            Param_Integer param_Integer_2 = new Param_Integer
            {
                Name = Resources.Resources.AC_Settings_Comp_Position_Name,
                NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
                Description = Resources.Resources.AC_Door_Settings_Comp_Position_Description,
                Optional = true
            };
            Param_Integer itemToInsert3 = param_Integer_2;
            this.Params.RegisterInputParam(itemToInsert3, 4);

            Param_Integer param_Integer_3 = new Param_Integer
            {
                Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                Description = Resources.Resources.AC_Door_Settings_Comp_RenovationStatus_Description,
                Optional = true
            };
            Param_Integer itemToInsert4 = param_Integer_3;
            this.Params.RegisterInputParam(itemToInsert4, 5);

            PersistentParams.AC_Property_Settings ac_Property_Settings = new PersistentParams.AC_Property_Settings
            {
                Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                Optional = true
            };
            PersistentParams.AC_Property_Settings itemToInsert5 = ac_Property_Settings;
            this.Params.RegisterInputParam(itemToInsert5, 6);

            // Raised once, after all five inserts, so the change is reported for the complete
            // layout.
            this.Params.OnParametersChanged();

            this.Params.Sync(syncObject);
        }

        /// <summary>
        /// Swaps each displayed nickname between the full name and the short nickname according to
        /// the canvas setting. Inputs 0 to 6 and output 0 are addressed directly, so this needs at
        /// least seven inputs. With only the two inputs of an old layout, Input[2] would throw.
        /// </summary>
        protected override void FullNamesChanged()
        {
            base.FullNamesChanged();

            this.Params.Input[0].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Door_Settings_Comp_IParam1_Name : Resources.Resources.AC_Door_Settings_Comp_IParam1_NickName;
            this.Params.Input[1].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Door_Settings_Comp_IParam2_Name : Resources.Resources.AC_Door_Settings_Comp_IParam2_NickName;
            this.Params.Input[2].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_ID_Name : Resources.Resources.AC_Settings_Comp_ID_NickName;
            this.Params.Input[3].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_StructuralFunction_Name : Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName;
            this.Params.Input[4].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_Position_Name : Resources.Resources.AC_Settings_Comp_Position_NickName;
            this.Params.Input[5].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_RenovationStatus_Name : Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName;
            this.Params.Input[6].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name : Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName;

            this.Params.Output[0].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Door_Settings_Comp_OParam1_Name : Resources.Resources.AC_Door_Settings_Comp_OParam1_NickName;
        }

        /// <summary>
        /// The resulting input indices are 0 sill height, 1 anchor point, 2 ID, 3 structural
        /// function, 4 position, 5 renovation status and 6 property settings. SolveInstance reads
        /// them in this order.
        /// </summary>
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Param_Number
            {
                Name = Resources.Resources.AC_Door_Settings_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Door_Settings_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Door_Settings_Comp_IParam1_Description,
                Optional = true
            });

            pManager.AddParameter(new Param_Integer
            {
                Name = Resources.Resources.AC_Door_Settings_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Door_Settings_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Door_Settings_Comp_IParam2_Description,
                Optional = true
            });

            pManager.AddParameter(new Param_String
            {
                Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                Description = Resources.Resources.AC_Door_Settings_Comp_ID_Description,
                Optional = true
            });

            pManager.AddParameter(new Param_Integer
            {
                Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                Description = Resources.Resources.AC_Door_Settings_Comp_StructuralFunction_Description,
                Optional = true
            });

            pManager.AddParameter(new Param_Integer
            {
                Name = Resources.Resources.AC_Settings_Comp_Position_Name,
                NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
                Description = Resources.Resources.AC_Door_Settings_Comp_Position_Description,
                Optional = true
            });

            pManager.AddParameter(new Param_Integer
            {
                Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                Description = Resources.Resources.AC_Door_Settings_Comp_RenovationStatus_Description,
                Optional = true
            });

            pManager.AddParameter(new PersistentParams.AC_Property_Settings
            {
                Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                Optional = true
            });
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            // The door output is added before the base registers its outputs, so it sits at index
            // 0, which is where SolveInstance writes.
            pManager.AddParameter(new Door
            {
                Name = Resources.Resources.AC_Door_Settings_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Door_Settings_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Door_Settings_Comp_OParam1_Description,
                Access = GH_ParamAccess.item
            });

            base.RegisterOutputParams(pManager);
        }

        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {
            try
            {
                // A fresh model object is created for each solve, so unset inputs leave the
                // model's default values rather than values from the last run.
                modelDoor modelDoor = new modelDoor();

                // The base solve runs inside the try before any input here is read. An exception
                // from it therefore also reaches the catch below, and the library part it leaves
                // in mLibPart is attached to this door.
                base.SolveInstance(dataAccess);
                modelDoor.LibPart = this.mLibPart;

                GH_Number sillHeight = null;
                // A false return from GetData means the optional input is empty, and the matching
                // door property is skipped. Each of the indices 0 to 6 follows this pattern.
                if (dataAccess.GetData(0, ref sillHeight))
                {
                    modelDoor.SillHeight = sillHeight.Value;
                }

                GH_Integer anchorPoint = null;
                if (dataAccess.GetData(1, ref anchorPoint))
                {
                    modelDoor.AnchorPoint = anchorPoint.Value;
                }

                GH_String id = null;
                if (dataAccess.GetData(2, ref id))
                {
                    modelDoor.Id = id.Value;
                }

                GH_Integer structuralFunction = null;
                if (dataAccess.GetData(3, ref structuralFunction))
                {
                    modelDoor.StructuralFunction = structuralFunction.Value;
                }

                GH_Integer positionCategory = null;
                if (dataAccess.GetData(4, ref positionCategory))
                {
                    modelDoor.PositionCategory = positionCategory.Value;
                }

                GH_Integer renovationStatus = null;
                if (dataAccess.GetData(5, ref renovationStatus))
                {
                    modelDoor.RenovationStatus = renovationStatus.Value;
                }

                AC_PropertySettings propertySettings = null;
                if (dataAccess.GetData(6, ref propertySettings))
                {
                    modelDoor.PropertySettings = propertySettings.Value;
                }

                // Only output 0 is set here. Outputs that the base registered are left to the
                // base.
                dataAccess.SetData(0, modelDoor);
            }
            catch (Exception ex)
            {
                // Reports the exception text as an error and clears output 0 to null, so a failed
                // solve produces no partial door.
                this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
                dataAccess.SetData(0, null);
            }
        }

        /// <summary>
        /// Base state is read first, then the version under the door key. If either call throws a
        /// NullReferenceException, Read returns false; otherwise it returns true, and the value
        /// returned by base.Read is not used.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                base.Read(reader);
                GH_Version version = reader.GetVersion("AC_DoorSettingsComponent");
                // Only the major number is compared, so any 1.x file triggers the upgrade and a
                // 2.0.0 file skips it.
                if (version.major == 1)
                {
                    this.ReadVersion_1_0();
                }
            }
            catch (NullReferenceException)
            {
                return false;
            }

            return true;
        }

        public override bool Write(GH_IWriter writer)
        {
            // Records the current version so that later loads skip the version 1 upgrade, then
            // lets the base write its own state.
            writer.SetVersion("AC_DoorSettingsComponent", this.mVersion);
            return base.Write(writer);
        }

        /// <summary>
        /// Defers entirely to the GDL base, and no door-specific maintenance is added.
        /// </summary>
        public override void VariableParameterMaintenance()
        {
            base.VariableParameterMaintenance();
        }
    }
}
