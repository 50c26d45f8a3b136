/*
 * Lets a Grasshopper user pick ArchiCAD properties for one element category, turns each picked
 * property into an optional input, and packs the values wired into those inputs into a
 * PropertySettingsManaged on output 0, with the category name on output 1. Category and property
 * lists arrive through ArchiCADPropertyManager callbacks. CollectData fetches categories, the
 * context menu opens the selector dialog, and CheckPropertyParams reconciles the inputs when
 * properties change, the connection returns or the component enters a document.
 * RegisterPropertyParams keeps the inputs and mParamMap in step with mSelectedProperties. All of
 * this state is written to and read from the Grasshopper file, so the inputs exist again on
 * reopening.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GH_IO.Serialization;
using Grasshopper;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;
using PelbeRen.Resources;
using GH_IO.Types;
using Utility;
using Param_String = Grasshopper.Kernel.Parameters.Param_String;

namespace PelbeRen
{
    /// <summary>
    /// Inputs are never declared statically; they are created and removed at runtime from the
    /// ArchiCAD property list, and the variable-parameter members at the end only forbid manual
    /// edits.
    /// </summary>
    public class AC_PropertySettingsComponent : GH_Component, IAC_Connection, IGH_VariableParameterComponent
    {
        #region Fields

        /// <summary>
        /// Categories offered in the selector: a placeholder entry first, then only categories of
        /// Element type; empty until the first GetElemCategories callback or a file read.
        /// </summary>
        protected List<ElemCategoryManaged> mElementClassifications = new List<ElemCategoryManaged>();
        /// <summary>
        /// Category chosen in the selector; null until the dialog is confirmed or a file supplies
        /// one, which makes CollectData warn.
        /// </summary>
        protected ElemCategoryManaged mSelectedElemClassification;
        /// <summary>
        /// Properties the user picked; each one should have an input whose InstanceGuid is stored
        /// in mParamMap under the property's Guid string.
        /// </summary>
        protected List<PropertyManaged> mSelectedProperties = new List<PropertyManaged>();

        /// <summary>
        /// Maps a property Guid string to the InstanceGuid of the input parameter created for it;
        /// its count is the number of dynamic inputs.
        /// </summary>
        private readonly Dictionary<string, Guid> mParamMap = new Dictionary<string, Guid>();
        /// <summary>
        /// Version tag written into the file by Write.
        /// </summary>
        private readonly GH_Version mVersion = new GH_Version(1, 0, 0);

        /// <summary>
        /// Starts as true and is updated only by OnConnectionChangedEvent; it also gates the
        /// context-menu item.
        /// </summary>
        private bool mIsConnected = true;
        protected int PropertyCount { get { return mParamMap.Count; } }

        #endregion

        /// <summary>
        /// Name and nickname both use the same resource string; the last two arguments are the
        /// ribbon category and subcategory.
        /// </summary>
        public AC_PropertySettingsComponent() : base(Resources.Resources.PropertySettingsComponent_Name,
         Resources.Resources.PropertySettingsComponent_Name,
         Resources.Resources.PropertySettingsComponent_Description, Resources.Resources.AC_ARCHICAD,
         Resources.Resources.AC_Settings)
        {
            // Subscribe to ArchiCAD property changed event
            ArchiCADPropertyManager.Instance.PropertiesChangedEvent += OnPropertiesChangedEvent;
            // Subscribe to grasshopper param name changing
            CentralSettings.CanvasFullNamesChanged += FullNamesChanged;
            // Subscribe to ArchiCAD connection changed event
            PelbeRenManager.Instance.ConnectionChangedEvent += OnConnectionChangedEvent;
        }

        #region Destructor

        /// <summary>
        /// Removes the same three handlers the constructor attached, in case RemovedFromDocument or
        /// a Close context never ran.
        /// </summary>
        ~AC_PropertySettingsComponent()
        {
            // Unsubscribe from ArchiCAD property changed event
            ArchiCADPropertyManager.Instance.PropertiesChangedEvent -= OnPropertiesChangedEvent;
            // Unsubscribe from grasshopper param name changing
            CentralSettings.CanvasFullNamesChanged -= FullNamesChanged;
            // Unsubscribe from ArchiCAD connection changed event
            PelbeRenManager.Instance.ConnectionChangedEvent -= OnConnectionChangedEvent;
        }

        #endregion

        #region Callbacks

        /// <summary>
        /// Any property change in ArchiCAD triggers a fresh fetch, and the result is reconciled
        /// against the current inputs in CheckPropertyParams.
        /// </summary>
        private void OnPropertiesChangedEvent(object sender, EventArgs args)
        {
            ArchiCADPropertyManager.Instance.GetProperties(
            new GetPropertiesArgs() {Callback = CheckPropertyParams});
        }

        /// <summary>
        /// Stores the new state first, so IsConnected and the menu item reflect it before any
        /// refresh.
        /// </summary>
        private void OnConnectionChangedEvent(object sender, ConnectionChangedEventArgs args)
        {
            mIsConnected = args.ConnectionState;
            // On disconnect the component only shows an error and redraws; no property fetch is
            // attempted.
            if (!mIsConnected)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, Resources.Resources.Connection_Error);
                OnDisplayExpired(true);
                return;
            }
            // After reconnecting, the property list is fetched again because it may have changed
            // while disconnected.
            ArchiCADPropertyManager.Instance.GetProperties(
            new GetPropertiesArgs() {Callback = CheckPropertyParams});
        }

        /// <summary>
        /// Replaces the cached category list with the placeholder entry followed by the filtered
        /// categories, so the selector always has at least one choice.
        /// </summary>
        private void OnGetElemCategoriesCallback(List<ElemCategoryManaged> categories)
        {
            mElementClassifications.Clear();

            // The placeholder has Unknown type and a fixed Guid, so it is not taken from the
            // incoming list.
            ElemCategoryManaged empty = new ElemCategoryManaged
            {
                Name = Resources.Resources.AC_PropertySettingsComponent_EmptyCategory_Name,
                Guid = "  ",
                Type = ElemCategoryType.Unknown
            };
            mElementClassifications.Add(empty);

            // Only categories whose type is Element are kept; e.g. an input of one Element and two
            // other categories yields a cached list of two, the placeholder and that Element.
            for (int i = 0; i < categories.Count; i++)
            {
                if (categories[i].type == ElemCategoryType.Element)
                {
                    mElementClassifications.Add(categories[i]);
                }
            }
        }

        #endregion

        #region Utility

        /// <summary>
        /// Returns true when a change would need a different input parameter: collection type,
        /// value type, or the possible values, compared element by element in order. Name is not
        /// compared here; CheckPropertyParams handles renames in place.
        /// </summary>
        private bool IsDifferent(PropertyManaged first, PropertyManaged second)
        {

            //Check if there is any difference between the properties
            if (first.CollectionType != second.CollectionType)
            {
                return true;
            }
            if (first.ValueType != second.ValueType)
            {
                return true;
            }
            if (first.PossibleValues.Count != second.PossibleValues.Count)
            {
                return true;
            }

            for (int i = 0; i < first.PossibleValues.Count; i++)
            {
                // Order matters: the same values in another order count as different, since
                // enumeration inputs use the index into this list.
                if (!first.PossibleValues[i].Equals(second.PossibleValues[i]))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reconciles mSelectedProperties with a fresh property list from ArchiCAD: drops
        /// properties that no longer exist or no longer apply to the selected category, renames
        /// inputs in place, and rebuilds inputs whose type or values changed. It expects
        /// mSelectedElemClassification to be set whenever properties are selected.
        /// </summary>
        private void CheckPropertyParams(List<PropertyManaged> properties)
        {
            //List changed props
            List<PropertyManaged> changedProps = new List<PropertyManaged>();

            // Walks backwards so RemoveAt does not shift the entries still to be visited.
            for (int i = mSelectedProperties.Count - 1; i > -1; i--)
            {
                // Matches by Guid, not by name, so a renamed property is still found.
                int foundIndex = properties.FindIndex(prop => prop.Guid.Equals(mSelectedProperties[i].Guid));

                //REMOVE NONEXISTENT PARAMS
                if (foundIndex < 0)
                {
                    // The property's input is removed later by RegisterPropertyParams, because its
                    // Guid then has no selected property.
                    mSelectedProperties.RemoveAt(i);
                    continue;
                }

                //CHECK IF CATEGORY CHANGED, REMOVE IF OUTSIDE
                if (
                    properties[foundIndex].Availability.FindIndex(
                    cat => cat.Guid.Equals(mSelectedElemClassification.Guid)) < 0)
                {
                    // A property still exists but is no longer available for the chosen category,
                    // so it is dropped like a missing one.
                    mSelectedProperties.RemoveAt(i);
                    continue;
                }

                //CHECK FOR NAME CHANGE
                if (!mSelectedProperties[i].Name.Equals(properties[foundIndex].Name))
                {
                    // A rename keeps the existing input and its wires; only name, nickname and
                    // description are updated.
                    mSelectedProperties[i].Name = properties[foundIndex].Name;
                    IGH_Param param = Params.Find(mParamMap[mSelectedProperties[i].Guid]);
                    param.Name = mSelectedProperties[i].Name;
                    // Nickname follows the canvas full-names setting, the same rule
                    // FullNamesChanged applies.
                    param.NickName = CentralSettings.CanvasFullNames
                     ? mSelectedProperties[i].Name
                     : mSelectedProperties[i].Name.CreateParamNickName();
                    param.Description = properties[foundIndex].CreatePropertyParamDescription();
                }

                // CHECK FOR OTHER CHANGES, READD IF FOUND
                if (!IsDifferent(mSelectedProperties[i], properties[foundIndex]))
                {
                    // Unchanged properties keep their input untouched.
                    continue;
                }
                // A fresh copy of the new definition is queued, and the old entry is removed so
                // its input can be torn down first.
                changedProps.Add(new PropertyManaged(properties[foundIndex]));
                mSelectedProperties.RemoveAt(i);
            }

            // First pass: removes inputs of every dropped or changed property. E.g. a property
            // whose value type went from integer to double loses its Param_Integer here.
            RegisterPropertyParams();

            // With no changed properties, the first pass was all that was needed.
            if (changedProps.Count <= 0)
            {
                return;
            }

            foreach (PropertyManaged prop in changedProps)
            {
                mSelectedProperties.Add(prop);
            }
            // Second pass: the re-added properties have no mParamMap entry, so each gets a new
            // input of the right type, e.g. a Param_Number for that double property.
            RegisterPropertyParams();
        }

        /// <summary>
        /// Diffs mParamMap keys against the Guids in mSelectedProperties, removes inputs for keys
        /// no longer selected and adds one optional input for each newly selected property, then
        /// expires the solution.
        /// </summary>
        private void RegisterPropertyParams()
        {
            // Snapshot taken before any input is added or removed and handed back to Sync once the
            // changes are done.
            GH_ComponentParamServer.IGH_SyncObject sync = Params.EmitSyncObject();

            // Keys with an input but no longer selected, e.g. map {A,B} and selection {B,C} gives
            // [A].
            List<string> nonExistentParams = mParamMap.Keys
             .Except(mSelectedProperties.Select(dataManaged => dataManaged.Guid)).ToList();
            // Selected Guids with no input yet; in the same example this gives [C].
            List<string> additionalParams = mSelectedProperties
             .Select(dataManaged => dataManaged.Guid)
             .Except(mParamMap.Keys).ToList();

            foreach (string nonExistentParam in nonExistentParams)
            {
                Params.UnregisterInputParameter(Params.Find(mParamMap[nonExistentParam]));
                // The map entry goes together with the input, so the two stay in step.
                mParamMap.Remove(nonExistentParam);
            }

            foreach (string param in additionalParams)
            {
                PropertyManaged prop = mSelectedProperties.Find(pData => pData.Guid == param);
                IGH_Param paramToAdd;
                // Enumeration and Boolean collections are both entered as integers: a single index
                // for an enumeration, a list of integers for a Boolean collection.
                if (prop.CollectionType == PropertyCollectionType.Enumeration ||
                 prop.CollectionType == PropertyCollectionType.Boolean)
                {
                    paramToAdd = new Param_Integer();
                    if (prop.CollectionType == PropertyCollectionType.Enumeration)
                    {
                        paramToAdd.Access = GH_ParamAccess.item;
                    }
                    else
                    {
                        paramToAdd.Access = GH_ParamAccess.list;
                    }

                }
                else
                {
                    // Other collection types map the ArchiCAD value type to the matching
                    // Grasshopper parameter; any other value type throws.
                    switch (prop.ValueType)
                    {
                        case VariantType.IntegerValue:
                            paramToAdd = new Param_Integer();
                            break;
                        case VariantType.BooleanValue:
                            paramToAdd = new Param_Boolean();
                            break;
                        case VariantType.DoubleValue:
                            paramToAdd = new Param_Number();
                            break;
                        case VariantType.StringValue:
                            paramToAdd = new Param_String();
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    // Single takes one item; any other collection type in this branch takes a
                    // list.
                    if (prop.CollectionType == PropertyCollectionType.Single)
                    {
                        paramToAdd.Access = GH_ParamAccess.item;
                    }
                    else
                    {
                        paramToAdd.Access = GH_ParamAccess.list;
                    }
                }
                paramToAdd.Name = prop.Name;
                paramToAdd.NickName = CentralSettings.CanvasFullNames
                 ? prop.Name : prop.Name.CreateParamNickName();
                paramToAdd.Description = prop.CreatePropertyParamDescription();
                // Optional so an unwired property does not stop the solution; SolveInstance skips
                // it.
                paramToAdd.Optional = true;

                // ParamOffsetToBottom is 0, so each new input is appended after the existing ones.
                Params.RegisterInputParam(paramToAdd, Params.Input.Count - ParamOffsetToBottom);
                // Recorded after registration so later lookups through Params.Find can resolve the
                // input.
                mParamMap[param] = paramToAdd.InstanceGuid;
            }

            Params.OnParametersChanged();
            Params.Sync(sync);
            ExpireSolution(true);
        }

        /// <summary>
        /// Removes every dynamic input and clears the map, with the same sync and expire steps as
        /// RegisterPropertyParams.
        /// </summary>
        private void UnregisterLibPartParams()
        {
            GH_ComponentParamServer.IGH_SyncObject sync = Params.EmitSyncObject();
            foreach (Guid param in mParamMap.Values)
            {
                Params.UnregisterInputParameter(Params.Find(param));
            }
            mParamMap.Clear();
            Params.OnParametersChanged();
            Params.Sync(sync);
            ExpireSolution(true);
        }

        #endregion

        #region Menu selectors

        /// <summary>
        /// The dialog needs the current property list, so it opens only from the fetch callback.
        /// </summary>
        private void OnSelectPropertiesClick(object sender, EventArgs eventArgs)
        {
            ArchiCADPropertyManager.Instance.GetProperties(
            new GetPropertiesArgs() {Callback = ShowSelector});
        }

        /// <summary>
        /// Shows the property selector and, if confirmed, replaces the selection and category and
        /// rebuilds the inputs. Wired inputs that would disappear need an extra confirmation.
        /// </summary>
        private void ShowSelector(List<PropertyManaged> properties)
        {
            // The callback may arrive off the UI thread; the call is re-posted to the canvas
            // thread before any dialog is created.
            if (Instances.ActiveCanvas.InvokeRequired)
            {
                Instances.ActiveCanvas.BeginInvoke((MethodInvoker)(() => ShowSelector(properties)));
                return;
            }
            ACPropertySelector propertySelector = new ACPropertySelector(properties,
             mElementClassifications, mSelectedProperties,
             mSelectedElemClassification);
            propertySelector.ShowDialog();

            // Cancelling leaves selection, category and inputs unchanged.
            if (propertySelector.DialogResult != DialogResult.OK)
            {
                return;
            }
            // Mapped keys missing from the new selection; these are the inputs that
            // RegisterPropertyParams would remove.
            List<string> additionalParams = mParamMap.Keys
             .Except(propertySelector.SelectedProperties.Select(dataManaged => dataManaged.Guid)).ToList();

            List<string> connectedParams = new List<string>();

            foreach (string param in additionalParams)
            {
                // Inputs without wires can go silently; only wired ones are named to the user.
                if (Params.Find(mParamMap[param]).Sources.Count == 0) continue;

                connectedParams.Add(Params.Find(mParamMap[param]).Name);
            }

            if (connectedParams.Count != 0)
            {
                ACComponentConnectionBreaker
                 connectionBreaker = new ACComponentConnectionBreaker(@"PROPERTYSETTINGS",
                  connectedParams);
                // Declining the connection breaker discards the whole dialog result, not only the
                // wired inputs.
                if (connectionBreaker.ShowDialog() != DialogResult.OK) return;
            }

            // Selection and category are replaced together before the rebuild, so
            // CheckPropertyParams later compares against the new category.
            mSelectedProperties = propertySelector.SelectedProperties;
            mSelectedElemClassification = propertySelector.SelectedCategory;
            RegisterPropertyParams();
        }

        #endregion

        #region Composition

        /// <summary>
        /// Handler for the canvas full-names toggle: switches the output and dynamic input
        /// nicknames between full names and short nicknames.
        /// </summary>
        protected void FullNamesChanged()
        {
            // Guarded because outputs may not be registered yet when the event fires.
            if(Params.Output.Count > 1) Params.Output[1].NickName = CentralSettings.CanvasFullNames ?
                Resources.Resources.PropertySettings_OutputParam_ElementClassification_Name
                : Resources.Resources.PropertySettings_OutputParam_ElementClassification_NickName;

            // With no selected properties the method returns here, so output 0 is renamed only
            // when at least one property is selected.
            if (mSelectedProperties.Count < 1)
            {
                return;
            }

            foreach (string paramName in mParamMap.Keys)
            {
                // Looks up the selected property by the map key; each mapped key is expected to
                // have one.
                PropertyManaged prop = mSelectedProperties.Find(pData => pData.Guid == paramName);
                IGH_Param param = Params.Find(mParamMap[paramName]);

                param.NickName = CentralSettings.CanvasFullNames ? prop.Name : prop.Name.CreateParamNickName();
            }
            
            Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.PropertySettings_OutputParam_Name
             : Resources.Resources.PropertySettings_OutputParam_NickName;
        }

        /// <summary>
        /// Adds one menu entry between separators; it is enabled only while connected and after
        /// categories have been loaded.
        /// </summary>
        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            base.AppendAdditionalComponentMenuItems(menu);

            Menu_AppendSeparator(menu);
            Menu_AppendItem(menu, Resources.Resources.AC_PropertySettingsComponent_AppendAdditionalComponentMenuItems_Select_ARCHICAD_Properties,
             OnSelectPropertiesClick, mIsConnected && mElementClassifications.Count > 0);
            Menu_AppendSeparator(menu);
        }

        /// <summary>
        /// Left empty on purpose; inputs come from RegisterPropertyParams once ArchiCAD data is
        /// available.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            //We handle the input parameter registering in the CheckPropertyParams, since we need the data
        }

        /// <summary>
        /// Output 0 carries the packed settings; output 1 carries the category name, filled in
        /// AfterSolveInstance.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new PropertySettingsParameter
            {
                Name = Resources.Resources.PropertySettings_OutputParam_Name,
                NickName = Resources.Resources.PropertySettings_OutputParam_NickName,
                Description = Resources.Resources.PropertySettings_OutputParam_Description
            });

            pManager.AddParameter(new Param_String
            {
                Name = Resources.Resources.PropertySettings_OutputParam_ElementClassification_Name,
                NickName = Resources.Resources.PropertySettings_OutputParam_ElementClassification_NickName,
                Description =
                 Resources.Resources.PropertySettings_OutputParam_ElementClassification_Description
            });
        }

        #endregion

        #region Solve

        /// <summary>
        /// Builds one PropertySettingsManaged from the current inputs: the selected category plus a
        /// copy of each selected property that received usable values, then writes it to output 0.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            PropertySettingsManaged propertySettings = new PropertySettingsManaged();

            // A null category leaves the settings object's default category in place.
            if (mSelectedElemClassification != null) propertySettings.Category = mSelectedElemClassification;

            // Registered dynamic parameters
            // We have to create new list so the references aren't causing problems the later
            List<PropertyManaged> properties = new List<PropertyManaged>();

            // Iterates the map, not mSelectedProperties, so only properties that really have an
            // input are read.
            foreach (KeyValuePair<string, Guid> param in mParamMap)
            {
                PropertyManaged prop = new PropertyManaged(mSelectedProperties.Find(p => p.Guid == param.Key));

                // Single and Enumeration inputs are item access, matching how
                // RegisterPropertyParams created them.
                if (prop.CollectionType == PropertyCollectionType.Single ||
                 prop.CollectionType == PropertyCollectionType.Enumeration)
                {
                    IGH_Goo data = null;
                    // An unwired or empty input fails here and the property is left out entirely.
                    if (!DA.GetData(Params.IndexOfInputParam(param.Value), ref data))
                        continue;
                    List<string> stringValues = new List<string>();
                    List<double> numberValues = new List<double>();
                    // Convert data to the right type
                    if (prop.CollectionType == PropertyCollectionType.Single)
                    {
                        // The cast must match the parameter type chosen in RegisterPropertyParams
                        // for the same value type.
                        switch (prop.ValueType)
                        {
                            case VariantType.IntegerValue:
                                numberValues.Add(((GH_Integer)data).Value);
                                break;
                            case VariantType.StringValue:
                                stringValues.Add(((GH_String)data).Value);
                                break;
                            case VariantType.DoubleValue:
                                numberValues.Add(((GH_Number)data).Value);
                                break;
                            case VariantType.BooleanValue:
                                // Booleans travel as numbers: true becomes 1.0 and false 0.0.
                                double val = ((GH_Boolean)data).Value ? 1.0 : 0.0;
                                numberValues.Add(val);
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                    }
                    else
                    {
                        // An enumeration input is an index into PossibleValues.
                        int integerValue = ((GH_Integer)data).Value;

                        // Valid indices run from 0 to Count-1; with three possible values, 0, 1
                        // and 2 pass and 3 or -1 throws, naming the property in the error.
                        if (integerValue < 0 || integerValue > prop.PossibleValues.Count - 1)
                        {
                            throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Property_Value + " "
                             + prop.Name);
                        }
                        numberValues.Add(integerValue);
                    }

                    // Defensive skip; each branch above adds exactly one value or throws, so it
                    // does not trigger for item inputs.
                    if (stringValues.Count <= 0 && numberValues.Count <= 0)
                    {
                        continue;
                    }

                    // Both lists are assigned, one of them empty, so the receiver finds values in
                    // the list that matches the value type.
                    prop.StringValues = stringValues;
                    prop.NumberValues = numberValues;
                    properties.Add(prop);
                }
                else
                {
                    // List-access inputs: List collections typed by value type, and any other
                    // collection type read as integer indices.
                    List<IGH_Goo> data = new List<IGH_Goo>();

                    // An unwired list input is skipped just like an item input.
                    if (!DA.GetDataList(Params.IndexOfInputParam(param.Value), data))
                        continue;

                    List<string> stringValues = new List<string>();
                    List<double> numberValues = new List<double>();

                    if (prop.CollectionType == PropertyCollectionType.List)
                    {
                        switch (prop.ValueType)
                        {
                            case VariantType.IntegerValue:
                                for (int i = 0; i < data.Count; i++)
                                    numberValues.Add(((GH_Integer)data[i]).Value);
                                break;
                            case VariantType.StringValue:
                                for (int i = 0; i < data.Count; i++)
                                {
                                    //Parse the provided string to get the possible values
                                    string val = ((GH_String)data[i]).Value;
                                    // Each string item may hold several values separated by
                                    // semicolons or line breaks; e.g. "a; b;;\r\nc" yields a, b
                                    // and c after splitting and trimming.
                                    char[] sep = { ';', '\n', '\r' };
                                    string[] strings = val.Split(sep, StringSplitOptions.RemoveEmptyEntries);
                                    for (int j = 0; j < strings.Length; j++)
                                    {
                                        strings[j] = strings[j].Trim();
                                        // Entries that are only whitespace become empty after Trim
                                        // and are dropped.
                                        if (strings[j].Length <= 0)
                                        {
                                            continue;
                                        }
                                        stringValues.Add(strings[j]);
                                    }
                                }
                                break;
                            case VariantType.DoubleValue:
                                for (int i = 0; i < data.Count; i++)
                                    numberValues.Add(((GH_Number)data[i]).Value);
                                break;
                            case VariantType.BooleanValue:
                                for (int i = 0; i < data.Count; i++)
                                {
                                    double val = ((GH_Boolean)data[i]).Value ? 1.0 : 0.0;
                                    numberValues.Add(val);
                                }
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                    }
                    else
                    {
                        // Every item is treated as an index into PossibleValues and range-checked
                        // the same way as the single enumeration case.
                        for (int i = 0; i < data.Count; i++)
                        {
                            int integerValue = ((GH_Integer)data[i]).Value;

                            if (integerValue < 0 || integerValue > prop.PossibleValues.Count - 1)
                            {
                                throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Property_Value
                                 + " " + prop.Name);
                            }
                            numberValues.Add(integerValue);
                        }
                    }
                    // A wired list that produced no values, e.g. only separators or blanks, leaves
                    // the property out.
                    if (stringValues.Count <= 0 && numberValues.Count <= 0)
                    {
                        continue;
                    }

                    prop.StringValues = stringValues;
                    prop.NumberValues = numberValues;
                    properties.Add(prop);
                }
            }

            // Properties is assigned only when something was collected; otherwise the settings
            // keep their default.
            if (properties.Count > 0)
            {
                propertySettings.Properties = properties;
            }
            // Output 0 is always set, so even with no values downstream receives a settings object
            // carrying the category.
            DA.SetData(0, new PropertySettingsParamType(propertySettings));
        }

        /// <summary>
        /// Fills output 1 after solving with the selected category name at path {0}, index 0, or
        /// leaves it empty when no category is chosen.
        /// </summary>
        protected override void AfterSolveInstance()
        {
            if (Params.Output.Count > 1)
            {
                // Clearing first stops an old category name from lingering once the selection is
                // cleared.
                Params.Output[1].ClearData();
                if (mSelectedElemClassification != null)
                    Params.Output[1].AddVolatileData(new GH_Path(0), 0,
                     mSelectedElemClassification.Name);
            }
            base.AfterSolveInstance();
        }

        #endregion

        #region Document

        /// <summary>
        /// Attaches the event handlers and, when the component already has selected properties, as
        /// after a file read, validates them against the current ArchiCAD list.
        /// </summary>
        public override void AddedToDocument(GH_Document document)
        {
            SubscribeEvents();
            if (mSelectedProperties.Count > 0)
            {
                ArchiCADPropertyManager.Instance.GetProperties(
                new GetPropertiesArgs() {Callback = CheckPropertyParams});
            }
        }

        /// <summary>
        /// Handlers are detached so a deleted component stops reacting to ArchiCAD and canvas
        /// events.
        /// </summary>
        public override void RemovedFromDocument(GH_Document document)
        {
            UnsubscribeEvents();
            base.RemovedFromDocument(document);
        }

        /// <summary>
        /// On document close the handlers are detached; other contexts only reach the base class.
        /// </summary>
        public override void DocumentContextChanged(GH_Document document, GH_DocumentContext context)
        {
            if (context == GH_DocumentContext.Close)
            {
                UnsubscribeEvents();
            }
            base.DocumentContextChanged(document, context);
        }

        /// <summary>
        /// Detaches first so that handlers already attached by the constructor are not attached a
        /// second time.
        /// </summary>
        private void SubscribeEvents()
        {
            UnsubscribeEvents();
            ArchiCADPropertyManager.Instance.PropertiesChangedEvent += OnPropertiesChangedEvent;
            CentralSettings.CanvasFullNamesChanged += FullNamesChanged;
            PelbeRenManager.Instance.ConnectionChangedEvent += OnConnectionChangedEvent;
        }

        private void UnsubscribeEvents()
        {
            ArchiCADPropertyManager.Instance.PropertiesChangedEvent -= OnPropertiesChangedEvent;
            CentralSettings.CanvasFullNamesChanged -= FullNamesChanged;
            PelbeRenManager.Instance.ConnectionChangedEvent -= OnConnectionChangedEvent;
        }

        /// <summary>
        /// Collects input data only once element categories are cached; until then it requests them
        /// and marks the phase as failed, so the solve does not proceed this pass.
        /// </summary>
        public override void CollectData()
        {
            if (mElementClassifications.Count > 0)
            {
                base.CollectData();
            }
            else
            {
                // Asynchronous request; OnGetElemCategoriesCallback fills the cache, and a later
                // solution then gets past this check.
                ArchiCADPropertyManager.Instance.GetElemCategories(new GetElemCategoriesArgs()
                { Callback = OnGetElemCategoriesCallback });
                Phase = GH_SolutionPhase.Failed;
            }

            // The warning is added in either branch whenever no category has been chosen.
            if (mSelectedElemClassification == null)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, Resources.Resources.AC_PropertySettingsComponent_Warning_Add_Input);
            }
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Restores the input map, categories, selected category and selected properties using the
        /// same keys and order Write uses, then lets the base class read its own data.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            //Read registered params
            int paramCount = reader.GetInt32("AC_Property_ParamMapCount");
            for (int i = 0; i < paramCount; i++)
            {
                // Entries are read pairwise by index, rebuilding the property-Guid-to-input map.
                mParamMap[reader.GetString("AC_Property_Param_Name", i)] =
                 reader.GetGuid("AC_Property_Param_Guid", i);
            }

            //Read classifications
            int categoryCount = reader.GetInt32("AC_PropertySettingsComponent_ElementClassifications_Count");
            for (int i = 0; i < categoryCount; i++)
            {
                // Each category is stored as its own indexed chunk, read back with
                // Read<ElemCategoryManaged>.
                mElementClassifications.Add(reader.FindChunk("AC_PropertySettingsComponent_ElementClassifications", i).Read<ElemCategoryManaged>());
            }

            //Read elem classification for the selected properties
            if (reader.GetBoolean("AC_PropertySettingsComponent_HasSelectedElemClassification"))
                mSelectedElemClassification = reader.FindChunk("AC_PropertySettingsComponent_SelectedElemClassification").Read<ElemCategoryManaged>();

            //Read selected properties
            int selectedPropCount = reader.GetInt32("AC_PropertySettingsComponent_SelectedProperties_Count");
            for (int i = 0; i < selectedPropCount; i++)
            {
                mSelectedProperties.Add(reader.FindChunk("AC_PropertySettingsComponent_SelectedProperties", i).Read<PropertyManaged>());
            }

            // The base class reads the component's stored parameters, which are the ones mParamMap
            // refers to.
            return base.Read(reader);
        }

        /// <summary>
        /// Writes the component state under fixed keys that Read expects; renaming any key would
        /// stop older files from loading their inputs.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            writer.SetVersion("AC_PropertySettingsComponent", mVersion);

            // Write the registered parameter data
            writer.SetInt32("AC_Property_ParamMapCount", mParamMap.Count);
            // A Dictionary lists Keys and Values in the same order, so index i pairs each property
            // Guid with its input's InstanceGuid.
            for (int i = 0; i < mParamMap.Count; i++)
            {
                writer.SetString("AC_Property_Param_Name", i,
                 mParamMap.Keys.ToList()[i]);
                writer.SetGuid("AC_Property_Param_Guid", i,
                 mParamMap.Values.ToList()[i]);
            }

            //Write classifications
            writer.SetInt32("AC_PropertySettingsComponent_ElementClassifications_Count", mElementClassifications.Count);
            for (int i = 0; i < mElementClassifications.Count; i++)
            {
                // Each category goes into its own indexed chunk, the layout Read walks back with
                // FindChunk.
                writer.CreateChunk("AC_PropertySettingsComponent_ElementClassifications", i).Write(mElementClassifications[i]);
            }

            //Write selected element classification
            writer.SetBoolean("AC_PropertySettingsComponent_HasSelectedElemClassification",
             mSelectedElemClassification != null);
            // The chunk is written only when a category exists, matching the flag just written.
            if (mSelectedElemClassification != null)
                writer.CreateChunk("AC_PropertySettingsComponent_SelectedElemClassification").Write(mSelectedElemClassification);

            //Write selected properties
            writer.SetInt32("AC_PropertySettingsComponent_SelectedProperties_Count", mSelectedProperties.Count);
            for (int i = 0; i < mSelectedProperties.Count; i++)
            {
                // Selected properties are written in list order and read back in the same order.
                writer.CreateChunk("AC_PropertySettingsComponent_SelectedProperties", i).Write(mSelectedProperties[i]);
            }
            // The base class then writes the parameters themselves, including the dynamic inputs.
            return base.Write(writer);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Number of trailing inputs new dynamic inputs are inserted before; 0 means they are
        /// appended at the end.
        /// </summary>
        protected int ParamOffsetToBottom { get { return 0; } }

        public override Guid ComponentGuid => new Guid("{800685B0-5461-4F3F-B688-02ECA28194C5}");

        protected override System.Drawing.Bitmap Icon => Resources.Resources.Settings_Property;

        /// <summary>
        /// The component produces no geometry to preview.
        /// </summary>
        public override bool IsPreviewCapable => false;

        /// <summary>
        /// Reports the last state received from ConnectionChangedEvent.
        /// </summary>
        public bool IsConnected => mIsConnected;

        public string IsConnectedWhyNot => Resources.Resources.Connection_Error;

        #endregion

        #region Variable parameters

        /// <summary>
        /// No manual insertion: inputs change only through RegisterPropertyParams and
        /// UnregisterLibPartParams.
        /// </summary>
        public virtual bool CanInsertParameter(GH_ParameterSide side, int index)
        {
            return false;
        }

        /// <summary>
        /// No manual removal either, so mParamMap cannot lose track of an input the user deleted.
        /// </summary>
        public virtual bool CanRemoveParameter(GH_ParameterSide side, int index)
        {
            return false;
        }

        /// <summary>
        /// Never called for creation, because insertion is always refused.
        /// </summary>
        public virtual IGH_Param CreateParameter(GH_ParameterSide side, int index)
        {
            return null;
        }

        /// <summary>
        /// Refusing destruction keeps every mapped InstanceGuid resolvable through Params.Find.
        /// </summary>
        public virtual bool DestroyParameter(GH_ParameterSide side, int index)
        {
            return false;
        }

        /// <summary>
        /// Nothing to maintain; nicknames and descriptions are set when inputs are created or
        /// renamed.
        /// </summary>
        public virtual void VariableParameterMaintenance()
        {
        }

        #endregion
    }
}
