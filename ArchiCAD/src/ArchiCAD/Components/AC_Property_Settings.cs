/*
 * Builds a Grasshopper component whose input parameters are created at run time, one per Archicad
 * property the user picks, and whose outputs are a PropertySettings value and the names of the
 * chosen classification items. The nested InputParameterRegistry owns the link between property
 * ids and input parameters: the selector dialog, project events and connection changes all pass
 * through its diff helpers, which unregister or register inputs between EmitSyncObject and Sync
 * and then expire the solution. SolveInstance asks the registry to read each mapped input and turn
 * it into a Property. Read and Write store the selection and the map of ids to input indices, and
 * Read can also load an older flat key layout.
 */
using ArchiCAD.Environment;
using ArchiCAD.Model;
using ArchiCAD.ModelVisualization;
using ArchiCAD.PersistentParams;
using ArchiCAD.UI;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ArchiCAD.Components
{
    public class AC_Property_Settings : AC_SettingsComponent, IGH_VariableParameterComponent
    {
        #region Classes

        /// <summary>
        /// Keeps ParameterMap, SelectedProperties and SelectedClassifications in step with the
        /// owner's input list. Any change to inputs goes through its helpers, so the map and the
        /// parameter server stay consistent.
        /// </summary>
        class InputParameterRegistry
        {
            #region Properties

            GH_ComponentParamServer ParameterServer { get; }
            /// <summary>
            /// Used to resolve property definitions and classification availability. It is handed
            /// in by the owning component, while ShowSelector reads the project's provider
            /// directly.
            /// </summary>
            IPropertyProvider PropertyProvider { get; }

            /// <summary>
            /// One input parameter per property id. SolveProperties and Write look the parameter up
            /// again by name to get its current index, because inputs shift position when others
            /// are removed or re-registered.
            /// </summary>
            Dictionary<ObjectId, IGH_Param> ParameterMap { get; } = new Dictionary<ObjectId, IGH_Param>();
            /// <summary>
            /// Ids of chosen classification items. The union of the properties available to them
            /// decides which selected properties may have an input at all.
            /// </summary>
            List<ObjectId> SelectedClassifications { get; set; } = new List<ObjectId>();
            /// <summary>
            /// Ids the user picked. After pruning this can differ from ParameterMap.Keys, since
            /// RegisterParameters skips unavailable ids; OnConnectionChangedEvent syncs it back to
            /// the map keys.
            /// </summary>
            List<ObjectId> SelectedProperties { get; set; } = new List<ObjectId>();

            #endregion

            #region Constructors

            public InputParameterRegistry(GH_ComponentParamServer parameterServer, IPropertyProvider propertyProvider)
            {
                ParameterServer = parameterServer;
                PropertyProvider = propertyProvider;

                // Handlers are attached to static project and settings events; they are removed when
                // the component leaves its document or the document closes, and restored when the
                // component is added to a document again.
                Environment.Environment.Project.PropertyDefinitionModified += Project_PropertyDefinitionModified;
                Environment.Environment.Project.PropertyDefinitionDeleted += Project_PropertyDefinitionDeleted;
                Environment.Environment.Project.ClassificationItemModified += ClassificationItemModified;
                Environment.Environment.Project.ClassificationItemDeleted += ClassificationItemDeleted;
                CentralSettings.CanvasFullNamesChanged += CentralSettings_CanvasFullNamesChanged;

                AC_ConnectionManager.Instance.ConnectionChangedEvent += OnConnectionChangedEvent;
            }

            #endregion

            #region Methods

            /// <summary>
            /// Calling Unsubscribe first means repeated calls (constructor, then AddedToDocument)
            /// leave each handler attached once. Removing a handler that is not attached has no
            /// effect on a C# event.
            /// </summary>
            public void Subscribe()
            {
                Unsubscribe();
                Environment.Environment.Project.PropertyDefinitionModified += Project_PropertyDefinitionModified;
                Environment.Environment.Project.PropertyDefinitionDeleted += Project_PropertyDefinitionDeleted;
                Environment.Environment.Project.ClassificationItemModified += ClassificationItemModified;
                Environment.Environment.Project.ClassificationItemDeleted += ClassificationItemDeleted;
                CentralSettings.CanvasFullNamesChanged += CentralSettings_CanvasFullNamesChanged;
                AC_ConnectionManager.Instance.ConnectionChangedEvent += OnConnectionChangedEvent;
            }

            public void Unsubscribe()
            {
                Environment.Environment.Project.PropertyDefinitionModified -= Project_PropertyDefinitionModified;
                Environment.Environment.Project.PropertyDefinitionDeleted -= Project_PropertyDefinitionDeleted;
                Environment.Environment.Project.ClassificationItemModified -= ClassificationItemModified;
                Environment.Environment.Project.ClassificationItemDeleted -= ClassificationItemDeleted;
                CentralSettings.CanvasFullNamesChanged -= CentralSettings_CanvasFullNamesChanged;
                AC_ConnectionManager.Instance.ConnectionChangedEvent -= OnConnectionChangedEvent;
            }

            /// <summary>
            /// Opens the selector preloaded with the current selection. Cancelling the dialog, or
            /// declining the disconnect prompt, leaves the selection and inputs untouched.
            /// </summary>
            public void ShowSelector()
            {
                Dialogs.PropertySelectorDialog dialog = new Dialogs.PropertySelectorDialog(Environment.Environment.Project.PropertyProvider, SelectedProperties, SelectedClassifications);

                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Ids that would lose their input and currently have at least one wire feeding
                    // them. Only their names are shown in the confirmation prompt; unwired inputs
                    // are removed without asking.
                    IEnumerable<string> disconnectingParameterNames = ParameterMap.Keys
                        .Except(dialog.SelectedProperties.Select(s => s.Id))
                        .Where(p => ParameterMap[p].SourceCount != 0)
                        .Select(p => ParameterMap[p].Name);

                    if (disconnectingParameterNames.Any() && MessageBox.DisconnectParameters(disconnectingParameterNames, Resources.Resources.AC_ConnectionBreaker_Text_Property) != Eto.Forms.DialogResult.Yes)
                    {
                        return;
                    }

                    // The selection is replaced only after confirmation, and AdjustParameters then
                    // works out the difference against ParameterMap.
                    SelectedProperties = dialog.SelectedProperties.Select(s => s.Id).ToList();
                    SelectedClassifications = dialog.SelectedClassifications.Select(s => s.Id).ToList();

                    AdjustParameters();
                }
            }

            /// <summary>
            /// Collects one Property per mapped input that actually delivered data. Inputs are
            /// optional, so an empty input makes GetData or GetDataList return false and that
            /// property is left out instead of causing an error.
            /// </summary>
            public PropertySettings SolveProperties(IGH_DataAccess dataAccess)
            {
                List<Property> properties = new List<Property>();

                foreach (KeyValuePair<ObjectId, IGH_Param> registryItem in ParameterMap)
                {
                    // Index is found by parameter name. If two inputs ever share a name, the first
                    // match is used.
                    int paramId = ParameterServer.IndexOfInputParam(registryItem.Value.Name);

                    switch (registryItem.Value.Access)
                    {
                        case GH_ParamAccess.item:
                            Types.PropertyValue value = new Types.PropertyValue();

                            if (dataAccess.GetData(paramId, ref value))
                                properties.Add(CreateProperty(registryItem.Key, value.Value));
                            break;

                        case GH_ParamAccess.list:
                            List<Types.PropertyValue> values = new List<Types.PropertyValue>();

                            if (dataAccess.GetDataList(paramId, values))
                                properties.Add(CreateProperty(registryItem.Key, values.Select(value => value.Value)));
                            break;

                        default:
                            // Only item and list access are ever assigned by CreateParameter, so
                            // other access kinds are rejected here.
                            throw new NotSupportedException();
                    }
                }

                return new PropertySettings(SelectedClassifications, properties);
            }

            /// <summary>
            /// Expects the owner's inputs to be restored already, because stored indices are
            /// resolved against ParameterServer.Input. The component's Read calls base.Read before
            /// this for that reason.
            /// </summary>
            public void Read(GH_IO.Serialization.GH_IReader reader)
            {
                // Selected properties
                byte[] selectedProperties = reader.GetByteArray("SelectedProperties");
                SelectedProperties = IO.FileSerializer.Deserialize<List<ObjectId>>(selectedProperties);

                // Selected classification items
                byte[] selectedClassifications = reader.GetByteArray("SelectedClassificationItems");
                SelectedClassifications = IO.FileSerializer.Deserialize<List<ObjectId>>(selectedClassifications);

                // Parameter map - property id -> param index
                GH_IO.Serialization.GH_IReader parameterDataChunk = reader.FindChunk("ParameterMap");

                // Each "Parameter" sub-chunk holds one id and the input index it was bound to when
                // written. A duplicate id makes ParameterMap.Add throw.
                for (int i = 0; i < parameterDataChunk.ChunkCount; i++)
                {
                    GH_IO.Serialization.GH_IReader chunk = parameterDataChunk.FindChunk("Parameter", i);

                    ObjectId id = IO.FileSerializer.Deserialize<ObjectId>(chunk.GetByteArray("Id"));
                    int index = chunk.GetInt32("Index");

                    ParameterMap.Add(id, ParameterServer.Input[index]);
                }
            }

            /// <summary>
            /// Legacy layout: flat keys with no ParameterMap chunk. The i-th
            /// "AC_Property_Param_Index" value is the input index for the i-th selected property,
            /// so the two lists are paired by position.
            /// </summary>
            public void ReadOld(GH_IO.Serialization.GH_IReader reader)
            {
                byte[] selectedProperties = reader.GetByteArray("AC_PropertySettingsComponent_SelectedProperties");
                SelectedProperties = IO.FileSerializer.Deserialize<List<ObjectId>>(selectedProperties);

                byte[] selectedClassifications = reader.GetByteArray("AC_PropertySettingsComponent_SelectedElemClassification");
                SelectedClassifications = IO.FileSerializer.Deserialize<List<ObjectId>>(selectedClassifications);

                for (int i = 0; i < SelectedProperties.Count; i++)
                {
                    int paramIndex = reader.GetInt32("AC_Property_Param_Index", i);
                    ParameterMap.Add(SelectedProperties[i], ParameterServer.Input[paramIndex]);
                }
            }

            public void Write(GH_IO.Serialization.GH_IWriter writer)
            {
                // Selected properties
                writer.SetByteArray("SelectedProperties", IO.FileSerializer.Serialize(SelectedProperties));

                // Selected classification items
                writer.SetByteArray("SelectedClassificationItems", IO.FileSerializer.Serialize(SelectedClassifications));

                // Parameter map - property id -> param index
                GH_IO.Serialization.GH_IWriter parameterDataChunk = writer.CreateChunk("ParameterMap");

                foreach (KeyValuePair<ObjectId, IGH_Param> parameter in ParameterMap)
                {
                    // Chunks are numbered by the running ChunkCount, 0, 1, 2 and so on, which is
                    // the same index Read passes to FindChunk.
                    GH_IO.Serialization.GH_IWriter chunk = parameterDataChunk.CreateChunk("Parameter", parameterDataChunk.ChunkCount);

                    chunk.SetByteArray("Id", IO.FileSerializer.Serialize(parameter.Key));
                    chunk.SetInt32("Index", ParameterServer.IndexOfInputParam(parameter.Value.Name));
                }
            }

            /// <summary>
            /// Rebuilds every selected property's input against current definitions and
            /// availability, then expires the solution. Each id in SelectedProperties must already
            /// have an entry in ParameterMap, because ReregisterParameters reads the existing wires
            /// from it.
            /// </summary>
            public void ValidateParameters()
            {
                ReregisterParameters(SelectedProperties);

                AC_Utility.Invoke(new Action(() => ParameterServer.Owner.ExpireSolution(true)));
            }

            #region Helpers

            /// <summary>
            /// Syncs inputs to SelectedProperties. For example, if the map holds {A, B} and the
            /// selection is {B, C}, A is removed and C is appended, while B keeps its parameter and
            /// wires.
            /// </summary>
            void AdjustParameters()
            {
                IList<ObjectId> parametersToDelete = ParameterMap.Keys.Except(SelectedProperties).ToList();
                IList<ObjectId> parametersToRegister = SelectedProperties.Except(ParameterMap.Keys).ToList();

                // Nothing changed, so there is no parameter event and no recompute.
                if (parametersToDelete.Count == 0 && parametersToRegister.Count == 0)
                    return;

                // The sync object is taken before the input list changes and passed to Sync
                // afterwards, so Grasshopper can reconcile the canvas with the new inputs.
                GH_ComponentParamServer.IGH_SyncObject syncObject = ParameterServer.EmitSyncObject();
                UnregisterParameters(parametersToDelete);
                RegisterParameters(parametersToRegister);

                ParameterServer.OnParametersChanged();
                ParameterServer.Sync(syncObject);

                AC_Utility.Invoke(new Action(() => ParameterServer.Owner.ExpireSolution(true)));
            }

            /// <summary>
            /// Replaces parameters so that type, name and access follow a possibly changed
            /// definition. Wires are captured first and re-attached to the new parameter. A
            /// property that is no longer available is dropped together with its wires, because
            /// RegisterParameters skips it and it never reappears in the map.
            /// </summary>
            void ReregisterParameters(IEnumerable<ObjectId> propertyIds)
            {
                GH_ComponentParamServer.IGH_SyncObject syncObject = ParameterServer.EmitSyncObject();

                // save existing connections as param source
                Dictionary<ObjectId, List<IGH_Param>> existingConnections = propertyIds.ToDictionary(k => k, v => ParameterMap[v].Sources.ToList());
                UnregisterParameters(propertyIds);
                RegisterParameters(propertyIds);

                // re-add existing connections after re-registration
                foreach (KeyValuePair<ObjectId, IGH_Param> parameter in ParameterMap)
                {
                    if (existingConnections.ContainsKey(parameter.Key))
                    {
                        foreach (IGH_Param source in existingConnections[parameter.Key])
                        {
                            parameter.Value.AddSource(source);
                        }
                    }
                }

                ParameterServer.OnParametersChanged();
                ParameterServer.Sync(syncObject);
            }

            /// <summary>
            /// With no classifications selected, the available set is empty and every mapped input
            /// is removed.
            /// </summary>
            void UnregisterUnavailableParameters()
            {
                IEnumerable<PropertyDefinition> availableProperties = SelectedClassifications
                    .SelectMany(c => PropertyProvider.GetClassificationItemAvailability(c))
                    .Distinct();
                IEnumerable<ObjectId> unavailableProperties = ParameterMap.Keys.Except(availableProperties.Select(p => p.Id)).ToList();

                if (!unavailableProperties.Any())
                    return;

                // The selection is pruned as well, so a later AdjustParameters will not try to
                // bring these properties back.
                SelectedProperties.RemoveAll(p => unavailableProperties.Contains(p));

                GH_ComponentParamServer.IGH_SyncObject syncObject = ParameterServer.EmitSyncObject();
                UnregisterParameters(unavailableProperties);

                ParameterServer.OnParametersChanged();
                ParameterServer.Sync(syncObject);
            }

            /// <summary>
            /// Each id must be a key in ParameterMap, or the indexer throws.
            /// </summary>
            void UnregisterParameters(IEnumerable<ObjectId> propertyIds)
            {
                foreach (ObjectId propertyId in propertyIds)
                {
                    ParameterServer.UnregisterInputParameter(ParameterMap[propertyId]);
                    ParameterMap.Remove(propertyId);
                }
            }

            /// <summary>
            /// A property gets an input only if its definition still resolves and some selected
            /// classification makes it available; otherwise it is skipped quietly. New inputs are
            /// always appended at the end.
            /// </summary>
            void RegisterParameters(IEnumerable<ObjectId> propertyIds)
            {
                IEnumerable<PropertyDefinition> availableProperties = SelectedClassifications
                    .SelectMany(c => PropertyProvider.GetClassificationItemAvailability(c))
                    .Distinct();

                foreach (ObjectId propertyId in propertyIds)
                {
                    PropertyDefinition property = PropertyProvider.GetPropertyDefinition(propertyId);

                    if (property is null || !availableProperties.Contains(property))
                        continue;

                    IGH_Param parameter = CreateParameter(property);
                    // The indexer is used rather than Add, so registering an id that is already
                    // mapped overwrites the entry instead of throwing.
                    ParameterMap[propertyId] = parameter;
                    ParameterServer.RegisterInputParam(parameter, ParameterServer.Input.Count);
                }
            }

            /// <summary>
            /// Inputs are optional so that unconnected properties do not block the solve.
            /// Collection-valued properties get list access and are gathered with GetDataList in
            /// SolveProperties.
            /// </summary>
            IGH_Param CreateParameter(PropertyDefinition property)
            {
                PropertyDefinitionParameterVisualizer visualizer = new PropertyDefinitionParameterVisualizer(property);

                IGH_Param parameter = CreateBasicParameter(property.Type);
                parameter.Name = visualizer.Name;
                // The nickname follows the global full-names setting;
                // CentralSettings_CanvasFullNamesChanged applies the same rule to existing inputs.
                parameter.NickName = CentralSettings.CanvasFullNames ? parameter.Name : AC_Utility.String.CreateParamNickName(parameter.Name);
                parameter.Description = visualizer.Description;
                parameter.Access = visualizer.IsCollection ? GH_ParamAccess.list : GH_ParamAccess.item;
                parameter.Optional = true;

                return parameter;
            }

            /// <summary>
            /// Measured types share a number input, and both enum kinds are given as integers. An
            /// unknown type throws, which stops RegisterParameters.
            /// </summary>
            IGH_Param CreateBasicParameter(PropertyDefinitionType propertyType)
            {
                switch (propertyType)
                {
                    case PropertyDefinitionType.Number:
                    case PropertyDefinitionType.Length:
                    case PropertyDefinitionType.Angle:
                    case PropertyDefinitionType.Area:
                    case PropertyDefinitionType.Volume:
                        return new Param_Number();

                    case PropertyDefinitionType.Integer:
                    case PropertyDefinitionType.MultiEnum:
                    case PropertyDefinitionType.SingleEnum:
                        return new Param_Integer();

                    case PropertyDefinitionType.String:
                    // String list values are passed as text.
                    case PropertyDefinitionType.StringList:
                        return new Param_String();

                    case PropertyDefinitionType.Boolean:
                        return new Param_Boolean();

                    default:
                        throw new NotSupportedException();
                }
            }

            /// <summary>
            /// Any failure while converting the raw value is replaced by one localized error.
            /// SolveInstance shows that message as a runtime error.
            /// </summary>
            Property CreateProperty(ObjectId propertyId, object value)
            {
                PropertyDefinition property = PropertyProvider.GetPropertyDefinition(propertyId);

                try
                {
                    return new Property(propertyId, PropertyValueManager.CreatePropertyValue(property, value));
                }
                catch (Exception)
                {
                    throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Property_Value);
                }
            }

            #endregion

            #region Events

            private void CentralSettings_CanvasFullNamesChanged()
            {
                foreach (IGH_Param parameter in ParameterMap.Values)
                {
                    parameter.NickName = CentralSettings.CanvasFullNames ? parameter.Name : AC_Utility.String.CreateParamNickName(parameter.Name);
                }
            }

            /// <summary>
            /// Only reacts when a modified item is one of the selected classifications; it then
            /// drops inputs whose properties are no longer available.
            /// </summary>
            private void ClassificationItemModified(object sender, ClassificationItemEventArgs eventArgs)
            {
                if (SelectedClassifications.Any(item => eventArgs.ClassificationItemIds.Contains(item)))
                {
                    UnregisterUnavailableParameters();
                    AC_Utility.Invoke(new Action(() => ParameterServer.Owner.ExpireSolution(true)));
                }
            }

            private void ClassificationItemDeleted(object sender, ClassificationItemEventArgs eventArgs)
            {
                // RemoveAll both removes the deleted items from the selection and gives the count
                // used to decide whether anything needs pruning.
                if (SelectedClassifications.RemoveAll(item => eventArgs.ClassificationItemIds.Contains(item)) > 0)
                {
                    UnregisterUnavailableParameters();
                    AC_Utility.Invoke(new Action(() => ParameterServer.Owner.ExpireSolution(true)));
                }
            }

            private void Project_PropertyDefinitionModified(object sender, PropertyDefinitionEventArgs eventArgs)
            {
                // The intersection is materialized with ToList so later changes to
                // SelectedProperties cannot affect it.
                IEnumerable<ObjectId> propertiesToReregister = SelectedProperties.Intersect(eventArgs.PropertyDefinitionIds).ToList();

                if (propertiesToReregister.Any())
                {
                    ReregisterParameters(propertiesToReregister);
                    AC_Utility.Invoke(new Action(() => ParameterServer.Owner.ExpireSolution(true)));
                }
            }

            private void Project_PropertyDefinitionDeleted(object sender, PropertyDefinitionEventArgs eventArgs)
            {
                IEnumerable<ObjectId> propertiesToDelete = SelectedProperties.Intersect(eventArgs.PropertyDefinitionIds).ToList();

                if (propertiesToDelete.Any())
                {
                    SelectedProperties.RemoveAll(p => propertiesToDelete.Contains(p));

                    GH_ComponentParamServer.IGH_SyncObject syncObject = ParameterServer.EmitSyncObject();
                    UnregisterParameters(propertiesToDelete);

                    ParameterServer.OnParametersChanged();
                    ParameterServer.Sync(syncObject);

                    AC_Utility.Invoke(new Action(() => ParameterServer.Owner.ExpireSolution(true)));
                }
            }

            /// <summary>
            /// On reconnect, classifications that no longer resolve are dropped before revalidation
            /// so availability is computed from live items. The selection is then set to whatever
            /// survived in ParameterMap. Disconnect events are ignored.
            /// </summary>
            private void OnConnectionChangedEvent(object sender, ConnectionChangedEventArgs args)
            {
                if (args.IsConnected)
                {
                    SelectedClassifications.RemoveAll(c => PropertyProvider.GetClassificationItem(c) is null);

                    ValidateParameters();

                    SelectedProperties = ParameterMap.Keys.ToList();
                    AC_Utility.Invoke(new Action(() => ParameterServer.Owner.ExpireSolution(true)));
                }
            }


            #endregion

            #endregion
        }

        #endregion

        #region Constructors

        public AC_Property_Settings()
            : base(
                  Resources.Resources.AC_PropertySettingsComponent_Name,
                  Resources.Resources.AC_PropertySettingsComponent_NickName,
                  Resources.Resources.AC_PropertySettingsComponent_Description,
                  Resources.Resources.AC_ARCHICAD,
                  Resources.Resources.AC_Settings)
        {
            // Params is already created by the base constructor, and the PropertyProvider
            // initializer runs before this body, so the registry receives both.
            ParameterRegistry = new InputParameterRegistry(Params, PropertyProvider);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Created once per component. Its event subscriptions follow the component through the
        /// document lifecycle overrides below.
        /// </summary>
        InputParameterRegistry ParameterRegistry { get; }

        protected override Bitmap Icon => Resources.ImageResources.Settings_Property;
        public override Guid ComponentGuid => new Guid("{800685B0-5461-4F3F-B688-02ECA28194C5}");
        IPropertyProvider PropertyProvider { get; } = Environment.Environment.Project.PropertyProvider;
        /// <summary>
        /// Written under "PropertySettingsVersion"; Read uses the presence of that key to choose
        /// between the chunked and the legacy format.
        /// </summary>
        GH_IO.Types.GH_Version Version { get; } = new GH_IO.Types.GH_Version(1, 0, 0);

        #endregion

        #region Methods

        #region Override

        protected override void AppendAdditionalComponentMenuItems(System.Windows.Forms.ToolStripDropDown menu)
        {
            base.AppendAdditionalComponentMenuItems(menu);
            Menu_AppendSeparator(menu);
            // The selector entry is enabled only when IsConnectionEnabled is true, since the
            // dialog needs live project data.
            Menu_AppendItem(menu, Resources.Resources.AC_PropertySettingsComponent_AppendAdditionalComponentMenuItems_Select_ARCHICAD_Properties, (s, e) => ParameterRegistry.ShowSelector(), IsConnectionEnabled);
            Menu_AppendSeparator(menu);
        }

        protected override void FullNamesChanged()
        {
            Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.PropertySettings_OutputParam_Name : Resources.Resources.PropertySettings_OutputParam_NickName;
            Params.Output[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.PropertySettings_OutputParam_ElementClassification_Name : Resources.Resources.PropertySettings_OutputParam_ElementClassification_NickName;
        }

        /// <summary>
        /// No fixed inputs: every input is created by the registry from the selection.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new ArchiCAD.PersistentParams.AC_Property_Settings()
            {
                Name = Resources.Resources.PropertySettings_OutputParam_Name,
                NickName = Resources.Resources.PropertySettings_OutputParam_NickName,
                Description = Resources.Resources.PropertySettings_OutputParam_Description,
            });

            pManager.AddParameter(new Param_String()
            {
                Name = Resources.Resources.PropertySettings_OutputParam_ElementClassification_Name,
                NickName = Resources.Resources.PropertySettings_OutputParam_ElementClassification_NickName,
                Description = Resources.Resources.PropertySettings_OutputParam_ElementClassification_Description,
            });
        }

        /// <summary>
        /// If anything throws, output 0 is set to null and output 1 is left without data, so
        /// downstream components do not receive a partial result.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {
            try
            {
                PropertySettings value = ParameterRegistry.SolveProperties(dataAccess);
                dataAccess.SetData(0, value);
                dataAccess.SetDataList(1, new PropertySettingsVisualizer(value, PropertyProvider).ClassificationItemNames);
            }
            catch (Exception exception)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, exception.Message);
                dataAccess.SetData(0, null);
            }
        }

        /// <summary>
        /// Inputs are revalidated only while connected, because availability comes from the live
        /// project. Subscribe restores handlers that RemovedFromDocument or a document close may
        /// have removed.
        /// </summary>
        public override void AddedToDocument(GH_Document document)
        {
            if (AC_ConnectionManager.Instance.IsConnected)
                ParameterRegistry.ValidateParameters();

            base.AddedToDocument(document);
            ParameterRegistry.Subscribe();
        }

        public override void RemovedFromDocument(GH_Document document)
        {
            ParameterRegistry.Unsubscribe();
            base.RemovedFromDocument(document);
        }

        public override void DocumentContextChanged(GH_Document document, GH_DocumentContext context)
        {
            base.DocumentContextChanged(document, context);
            // Handlers are attached to static events, so on close they are removed here to stop
            // events from reaching this component.
            if (context == GH_DocumentContext.Close)
            {
                ParameterRegistry.Unsubscribe();
            }
        }

        #endregion

        #region IGH_VariableParameterComponent

        /// <summary>
        /// Returning false here and in the methods below stops users from adding or removing inputs
        /// by hand; only the selector and the registry's event handling change them.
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

        #endregion

        #region Document Io

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // Base data, including the dynamic input parameters, has to be restored before the
                // registry maps stored indices onto them.
                if (!base.Read(reader))
                    return false;

                if (reader.ItemExists("PropertySettingsVersion"))
                {
                    ParameterRegistry.Read(reader.FindChunk("ParameterRegistry"));
                }
                else // deprecated
                {
                    ParameterRegistry.ReadOld(reader);
                }
            }
            catch (NullReferenceException)
            {
                // A NullReferenceException thrown while reading, such as from a chunk or item
                // lookup that yields nothing, is reported as a failed read instead of being
                // rethrown.
                return false;
            }

            return true;
        }

        public virtual void VariableParameterMaintenance()
        {
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The version marker and the registry chunk are written before the base data; Read
            // looks for this marker to pick the format.
            writer.SetVersion("PropertySettingsVersion", Version);
            ParameterRegistry.Write(writer.CreateChunk("ParameterRegistry"));

            return base.Write(writer);
        }

        #endregion

        #endregion
    }
}
