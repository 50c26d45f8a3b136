using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using PelbeRen.ArchiCADAttributes;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;
using GH_IO.Serialization;
using Grasshopper.GUI.Canvas;
using Utility;
using MethodInvoker = System.Windows.Forms.MethodInvoker;

namespace PelbeRen.ArchiCADSettings
{
    /// <summary>
    /// Base Class for ArchiCADSettings that use an LibPart to set values.
    /// </summary>
    public abstract class AC_GDLSettingsComponent : AC_SettingsComponent, IGH_VariableParameterComponent
    {
        #region Fields

        /// <summary>
        /// The ID of the GDL Tyoe of this component.
        /// </summary>
        protected abstract API_ElemTypeID LibPartType { get; }

        /// <summary>
        /// The current LibPart.
        /// </summary>
        protected LibPartManaged mLibPart;

        /// <summary>
        /// True, if and only if the current LibPart is valid and can be used in the current GDL Objcet.
        /// </summary>
        protected bool isLibPartValid;

        /// <summary>
        /// Maps the name of a parameter to its guid, if it's registered in the parameter server.
        /// </summary>
        private readonly Dictionary<string, Guid> mParamMap = new Dictionary<string, Guid>();

        /// <summary>
        /// For class's which inherit directly from this class, this value is 0.
        /// But this class also has other sub classes such as AC_ObjectSettings. So this component's
        /// input parameters' indexes also depend on the actual class its used in.
        /// </summary>
        protected abstract int ParamOffsetToBottom { get; }

        protected int LibPartParamCount => mParamMap.Count;

        public override Guid ComponentGuid => new Guid("{FE51F184-24FB-4D0E-A491-FB769A0EC28B}");
        #endregion

        #region Construction and Destruction

        /// <inheritdoc />
        protected AC_GDLSettingsComponent(string name, string nickname, string description, string category,
            string subCategory)
            : base(name, nickname, description, category, subCategory)
        {
            ArchiCADLibPartManager.Instance.LibPartsChangedEvent += OnLibPartsChangedEvent;
        }

        /// <summary>
        /// This component has to remove itself from the LibPart Manager to avoid receiving update callks,
        /// after the component is destroyed; it also does so when it leaves its document or the
        /// document closes.
        /// </summary>
        ~AC_GDLSettingsComponent()
        {
            ArchiCADLibPartManager.Instance.LibPartsChangedEvent -= OnLibPartsChangedEvent;
        }

        #endregion

        #region Subroutines

        /// <summary>
        /// Called, if the LibPart was deleted or externally changed in ARCHICAD.
        /// Revalidates the Library.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnLibPartsChangedEvent(object sender, EventArgs args)
        {
            // Without a chosen part there is nothing to revalidate. CollectData will fetch a
            // default part later.
            if (mLibPart is null) return;

            ArchiCADLibPartManager.Instance.ValidateLibPart(new ValidateLibPartArgs
            {
                LibPart = mLibPart,
                Callback = OnLibPartValidation
            });
        }

        /// <summary>
        /// Callback for the LibPartValidation, if the LibPart was externally changed.
        /// Keeps the old parameter configuration, but applys the new parameter values.
        /// </summary>
        /// <param name="libPart"></param>
        private void OnLibPartValidation(LibPartManaged libPart)
        {
            // A null result or an index of 0 means the part could not be found in the library. The
            // component keeps its inputs but SolveInstance refuses to run until a part is chosen
            // again.
            if (libPart is null || libPart.Index == 0)
            {
                isLibPartValid = false;
            }
            else
            {
                isLibPartValid = true;
                // Clone the params of the part held so far so that the user's values and selection
                // survive. The validated part replaces the object, but only its identity is taken
                // from it.
                List<ParameterDataManaged> paramDataBuffer = mLibPart.Clone().Params;
                // The type id is also kept from the old part, so revalidation never changes which
                // type id SolveInstance and the saved state see.
                int typeIdBuffer = mLibPart.TypeId;
                mLibPart = libPart;
                mLibPart.TypeId = typeIdBuffer;
                mLibPart.Params = paramDataBuffer;
            }

            // Expire in both branches so the canvas shows the new valid or invalid state right
            // away.
            ExpireSolution(true);
        }

        /// <summary>
        /// Used to register the parameters of the LibPart as input parameters of this component.
        /// </summary>
        private void RegisterLibPartParams()
        {
            //Capture the parameter configuration before changing it
            var syncObject = Params.EmitSyncObject();

            //Check if there are param names in the map that are no longer in the library and unregister those
            var toUnregister = mParamMap.Keys.Except(
                    mLibPart.SelectedParams.Select(parameterDataManaged => parameterDataManaged.DescName))
                .ToList();

            //Check all new parameters
            var toRegister = mLibPart.SelectedParams.Select(parameterDataManaged => parameterDataManaged.DescName)
                .Except(mParamMap.Keys).ToList();

            // Remove the stale inputs first, so that the insert index computed below counts only
            // inputs that remain.
            foreach (var param in toUnregister)
            {
                Params.UnregisterInputParameter(Params.Find(mParamMap[param]));
                mParamMap.Remove(param);
            }

            ParameterDataManaged nParamData;
            foreach (var param in toRegister)
            {
                // toRegister was built from SelectedParams, so this lookup always finds an entry
                // unless two params share a DescName.
                nParamData = mLibPart.SelectedParams.Find(pData => pData.DescName == param);

                IGH_Param nParam;
                switch (nParamData.ParamType)
                {
                    case LibPartParamType.Integer:
                        nParam = new Param_Integer();
                        break;
                    case LibPartParamType.RealNum:
                        nParam = new Param_Number();
                        break;
                    case LibPartParamType.String:
                        nParam = new Param_String();
                        break;
                    case LibPartParamType.Boolean:
                        nParam = new Param_Boolean();
                        break;
                    case LibPartParamType.LineType:
                        nParam = new AC_LineTypePersistentParam();
                        break;
                    case LibPartParamType.Material:
                        nParam = new AC_MaterialPersistentParam();
                        break;
                    case LibPartParamType.FillPattern:
                        nParam = new AC_FillPatternPersistentParam();
                        break;
                    case LibPartParamType.Pen:
                        nParam = new AC_PenPersistentParam();
                        break;
                    // A part param with no known type cannot be mapped to an input, so the whole
                    // registration stops here.
                    case LibPartParamType.Unknown:
                        throw new ArgumentException(Resources.Resources
                            .AC_GDLSettingsComponent_RegisterLibPartParams_Unspecified_LibPart_param_type_);
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                nParam.Name = nParamData.DescName;
                nParam.NickName = CentralSettings.CanvasFullNames
                    ? nParamData.DescName
                    : Utility.String.CreateParamNickName(nParamData.DescName);
                nParam.Description = Utility.String.CreateLibPartParamDescription(nParamData);
                // Optional so that an unconnected input leaves the part's own value in place
                // instead of blocking the solution.
                nParam.Optional = true;

                // Insert above the last ParamOffsetToBottom inputs so that inputs added by
                // subclasses stay at the bottom. With 5 inputs and an offset of 2, the new input
                // lands at index 3.
                Params.RegisterInputParam(nParam, Params.Input.Count - ParamOffsetToBottom);
                // Store the instance guid rather than an index, because indexes shift whenever
                // other inputs are added or removed.
                mParamMap[param] = nParam.InstanceGuid;
            }

            //Update the params UI
            Params.OnParametersChanged();

            //Sync to apply the captured configuration
            Params.Sync(syncObject);

            //Expire solution for new parameters to get recollected
            ExpireSolution(true);
        }

        /// <summary>
        /// Remove all registered parameters.  
        /// </summary>
        private void UnregisterLibPartParams()
        {
            //Capture the parameter configuration before changing it
            var syncObject = Params.EmitSyncObject();

            // The map is cleared only after the loop, because removing entries while enumerating
            // Values would throw.
            foreach (Guid paramGuid in mParamMap.Values)
            {
                Params.UnregisterInputParameter(Params.Find(paramGuid));
            }

            mParamMap.Clear();

            //Update the params UI
            Params.OnParametersChanged();

            //Sync to apply the captured configuration
            Params.Sync(syncObject);
            ExpireSolution(true);
        }

        /// <summary>
        /// Handles Events of 'Select Library Part' from the context menu.
        /// Invokes the library part selector UI.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void OnSelectLibPartClick(object sender, EventArgs eventArgs)
        {
            // A valid part opens the selector on the current part. Otherwise the selector opens on
            // the type's default part, which is fetched asynchronously first.
            if (isLibPartValid)
            {
                ACLibPartSelector selector = new ACLibPartSelector(LibPartType, mLibPart);
                selector.ShowDialog();

                if (selector.DialogResult == DialogResult.OK)
                {
                    mLibPart = selector.SelectedLibPart;
                    isLibPartValid = true;

                    RegisterLibPartParams();
                }
            }
            else
            {
                GetDefaultLibPartArgs getLibPartArgs = new GetDefaultLibPartArgs
                {
                    Callback = OnMissingLibPartCallback,
                    Type = LibPartType
                };
                ArchiCADLibPartManager.Instance.GetDefaultLibPart(getLibPartArgs);
            }
        }

        /// <summary>
        /// Callback function if the library part was externally changed or doesn't exist anymore.
        /// Creates a new library reference.
        /// </summary>
        /// <param name="defaultLibPart"></param>
        private void OnMissingLibPartCallback(LibPartManaged defaultLibPart)
        {
            // The library manager may call back from another thread. The dialog and parameter
            // changes must run on the canvas UI thread, so the call is re-posted there.
            if (Instances.ActiveCanvas.InvokeRequired)
            {
                Instances.ActiveCanvas.BeginInvoke((MethodInvoker) delegate()
                {
                    OnMissingLibPartCallback(defaultLibPart);
                });
                return;
            }

            GetLibPartParamsArgs getLibPartParamsArgs = new GetLibPartParamsArgs
            {
                Callback = OnMissingLibPartParamsCallback,
                LibPart = defaultLibPart
            };
            ArchiCADLibPartManager.Instance.GetLibPartParams(getLibPartParamsArgs);
        }

        /// <summary>
        /// Callback for the parameter request of the default library part.
        /// Invokes the library part selector UI.
        /// </summary>
        /// <param name="libPart"></param>
        /// <param name="libPartParams"></param>
        private void OnMissingLibPartParamsCallback(LibPartManaged libPart, List<ParameterDataManaged> libPartParams)
        {
            // This callback is re-posted to the UI thread for the same reason, because it shows a
            // modal dialog.
            if (Instances.ActiveCanvas.InvokeRequired)
            {
                Instances.ActiveCanvas.BeginInvoke((MethodInvoker) delegate()
                {
                    OnMissingLibPartParamsCallback(libPart, libPartParams);
                });
                return;
            }

            LibPartManaged defaultLibPart = libPart;
            // The default part arrives without params. They are attached here so the selector can
            // list them.
            defaultLibPart.Params = libPartParams;
            ACLibPartSelector selector = new ACLibPartSelector(LibPartType, defaultLibPart);
            selector.ShowDialog();

            if (selector.DialogResult == DialogResult.OK)
            {
                mLibPart = selector.SelectedLibPart;
                isLibPartValid = true;

                RegisterLibPartParams();
            }
        }
        #endregion

        #region Inherited Methods
        protected override void FullNamesChanged()
        {
            //Change names of output parameter
            if (Params.Output.Count > 1) Params.Output[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_GDLSettingsComponent_FullNamesChanged_Library_Part : Resources.Resources.AC_GDLSettingsComponent_FullNamesChanged_LP;

            //Change names of input parameters.
            if (mLibPart is null) return;

            // Only inputs tracked in the map are renamed. Each one is found by guid, so its
            // position among the inputs does not matter.
            foreach (string paramName in mParamMap.Keys)
            {
                ParameterDataManaged paramData = mLibPart.SelectedParams.Find(pData => pData.DescName == paramName);
                IGH_Param param = Params.Find(mParamMap[paramName]);

                param.NickName = CentralSettings.CanvasFullNames
                    ? paramData.DescName
                    : Utility.String.CreateParamNickName(paramData.DescName);
            }
        }

        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            base.AppendAdditionalComponentMenuItems(menu);

            Menu_AppendSeparator(menu);
            Menu_AppendItem(menu, Resources.Resources.AC_GDLSettingsComponent_AppendAdditionalComponentMenuItems_Select_ARCHICAD_Library_Part,
                OnSelectLibPartClick, IsConnected && mLibPart != null);
            Menu_AppendSeparator(menu);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            base.RegisterOutputParams(pManager);

            pManager.AddParameter(new Param_String
            {
                Name = Resources.Resources.AC_GDLSettingsComponent_FullNamesChanged_Library_Part,
                NickName = Resources.Resources.AC_GDLSettingsComponent_FullNamesChanged_LP,
                Description = Resources.Resources.AC_GDLSettingsComponent_RegisterOutputParams_Type_of_the_resulting_ARCHICAD_Object__name_of_the_selected_Library_Part__
            });
        }

        protected override void AfterSolveInstance()
        {
            //Output library part name
            if (Params.Output.Count > 1)
            {
                // Clear first so that a stale name never survives a run in which no part is set.
                Params.Output[1].ClearData();

                if (mLibPart != null)
                {
                    // A single item at path {0}, index 0, holds the part's name.
                    Params.Output[1].AddVolatileData(new GH_Path(0),0, mLibPart.Name);
                }
            }

            base.AfterSolveInstance();
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            if (!isLibPartValid)
            {
                throw new Exception(Resources.Resources.AC_GDLSettingsComponent_Missing_Library_Part);
            }

            foreach (KeyValuePair<string, Guid> param in mParamMap)
            {
                // Look the param up in Params, not SelectedParams, because the converted values
                // are written into the full list that is passed on.
                ParameterDataManaged paramData = mLibPart.Params.Find(p => p.DescName == param.Key);

                //Get current data
                IGH_Goo valueBuffer = null;
                // Record whether a value arrived on each input, so that unconnected optional
                // inputs are sent as undefined and keep the part's value.
                paramData.IsValueDefined = DA.GetData(Params.IndexOfInputParam(param.Value), ref valueBuffer);

                if (!paramData.IsValueDefined)
                {
                    continue;
                }

                //Convert data depending of its type
                switch (paramData.ParamType)
                {
                    // Unknown params cannot be registered as inputs, so nothing is converted here.
                    case LibPartParamType.Unknown:
                        break;
                    case LibPartParamType.Boolean:
                        // Booleans are passed as numbers, true as 1 and false as 0.
                        paramData.ValueNr = ((GH_Boolean) valueBuffer).Value ? 1 : 0;
                        break;
                    case LibPartParamType.String:
                        paramData.ValueStr = ((GH_String) valueBuffer).Value;
                        break;
                    case LibPartParamType.RealNum:
                        // Only reals with a TypeId of 2 go through Geometry.Convert_ToAC. All
                        // other reals pass through unchanged.
                        paramData.ValueNr = paramData.TypeId == 2
                            ? Geometry.Convert_ToAC(((GH_Number) valueBuffer).Value)
                            : ((GH_Number) valueBuffer).Value;
                        break;
                    case LibPartParamType.Integer:
                        paramData.ValueNr = ((GH_Integer) valueBuffer).Value;
                        break;
                    case LibPartParamType.LineType:
                        // Attribute inputs pass only the attribute's index, not the attribute
                        // itself.
                        paramData.ValueNr = ((AC_LineType) valueBuffer).Value.Index;
                        break;
                    case LibPartParamType.Material:
                        paramData.ValueNr = ((AC_Material) valueBuffer).Value.Index;
                        break;
                    case LibPartParamType.FillPattern:
                        paramData.ValueNr = ((AC_FillPattern) valueBuffer).Value.Index;
                        break;
                    case LibPartParamType.Pen:
                        paramData.ValueNr = ((AC_Pen) valueBuffer).Value.Index;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        public override void AddedToDocument(GH_Document document)
        {
            base.AddedToDocument(document);
            ArchiCADLibPartManager.Instance.LibPartsChangedEvent -= OnLibPartsChangedEvent;
            ArchiCADLibPartManager.Instance.LibPartsChangedEvent += OnLibPartsChangedEvent;
            // A part loaded with a saved definition may no longer exist in the library, so it is
            // checked once the component joins a document.
            if (mLibPart != null)
            {
                ValidateLibPartArgs validationArgs = new ValidateLibPartArgs
                {
                    LibPart = mLibPart,
                    Callback = OnLibPartValidation
                };
                ArchiCADLibPartManager.Instance.ValidateLibPart(validationArgs);
            }
        }

        public override void RemovedFromDocument(GH_Document document)
        {
            ArchiCADLibPartManager.Instance.LibPartsChangedEvent -= OnLibPartsChangedEvent;
            base.RemovedFromDocument(document);
        }

        public override void DocumentContextChanged(GH_Document document, GH_DocumentContext context)
        {
            base.DocumentContextChanged(document, context);
            if (context == GH_DocumentContext.Close)
                ArchiCADLibPartManager.Instance.LibPartsChangedEvent -= OnLibPartsChangedEvent;
        }

        public override void CollectData()
        {
            //When there's no library part yet, asynchronously request a default library part. As soon as it is valid,
            //prompt a resolve, so that the component can recollect data and compute the result.
            if (mLibPart is null)
            {
                ArchiCADLibPartManager.Instance.GetDefaultLibPart(new GetDefaultLibPartArgs
                {
                    Callback = OnDefaultLibPartCallback,
                    Type = LibPartType
                });

                // Skip this solution until the default library part has arrived.
                Phase = GH_SolutionPhase.Computed;
            }
            else
            {
                base.CollectData();
            }
        }

        private void OnDefaultLibPartCallback(LibPartManaged defaultLibPart)
        {
            // Marked valid before the params arrive, so the solution triggered by the params
            // callback can run.
            isLibPartValid = true;

            ArchiCADLibPartManager.Instance.GetLibPartParams(new GetLibPartParamsArgs
            {
                Callback = OnDefaultLibPartParamsCallback,
                LibPart = defaultLibPart
            });
        }

        /// <summary>
        /// Callback for the library parameters of the default library part in use.
        /// </summary>
        /// <param name="libPart"></param>
        /// <param name="libPartParams"></param>
        private void OnDefaultLibPartParamsCallback(LibPartManaged libPart, List<ParameterDataManaged> libPartParams)
        {
            // Takes the default part but registers no inputs. Inputs appear only after the user
            // picks params in the selector.
            mLibPart = libPart;
            mLibPart.Params = libPartParams;

            ExpireSolution(true);
        }

        public override bool Read(GH_IReader reader)
        {
            // The part is read before the base state and the map before base.Read, mirroring the
            // order Write uses.
            mLibPart = IO.Read<LibPartManaged>(reader);

            // The inputs themselves are restored by the base read. The map only re-links names to
            // the saved guids.
            for (int i = 0; i < reader.GetInt32("AC_GDL_ParamMapCount"); i++)
            {
                mParamMap[reader.GetString("AC_GDL_Param_Name", i)] = reader.GetGuid("AC_GDL_Param_Guid", i);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            IO.Write(writer, mLibPart);

            writer.SetInt32("AC_GDL_ParamMapCount", mParamMap.Count);

            // Keys and Values of an unchanged Dictionary enumerate in the same order, so index i
            // pairs each name with its guid. With two entries, names 0 and 1 line up with guids 0
            // and 1.
            for (int i = 0; i < mParamMap.Count; i++)
            {
                writer.SetString("AC_GDL_Param_Name", i, mParamMap.Keys.ToList()[i]);
                writer.SetGuid("AC_GDL_Param_Guid", i, mParamMap.Values.ToList()[i]);
            }

            return base.Write(writer);
        }

        /// <summary>
        /// Inputs come only from the chosen part's params, so users can never add or remove them by
        /// hand on the canvas.
        /// </summary>
        public virtual bool CanInsertParameter(GH_ParameterSide side, int index)
        {
            return false;
        }

        public virtual bool CanRemoveParameter(GH_ParameterSide side, int index)
        {
            return false;
        }

        public virtual IGH_Param CreateParameter(GH_ParameterSide side, int index)
        {
            return null;
        }

        public virtual bool DestroyParameter(GH_ParameterSide side, int index)
        {
            return false;
        }

        /// <summary>
        /// Nothing to maintain, because names and types are set when the inputs are registered.
        /// </summary>
        public virtual void VariableParameterMaintenance()
        {
        }
        #endregion
    }
}
