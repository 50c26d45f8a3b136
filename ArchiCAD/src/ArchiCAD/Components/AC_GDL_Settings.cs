/*
 * Binds a Grasshopper component to an Archicad GDL library part: the part's selected parameters
 * become optional inputs created at run time, and each solve copies the input values into the
 * part's parameter objects. mParamMap links each parameter name to its current input index, and
 * the register and unregister routines keep those indices contiguous as inputs come and go.
 * Library-part and connection events trigger revalidation, which can drop the inputs or the part
 * and then schedules a re-solve through AC_Utility.Invoke. Write stores the part with
 * BinaryFormatter plus name/index pairs, while Read also accepts an older name/GUID layout that
 * VariableParameterMaintenance turns into indices.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading.Tasks;
using System.Windows.Forms;
using ArchiCAD.Base;
using ArchiCAD.Dialogs;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using ArchiCAD.PersistentParameters;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using ArchiCAD.UI;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino;
using GH_IO.Serialization;
using GH_IO.Types;
using DialogResult = Eto.Forms.DialogResult;

namespace ArchiCAD.Components
{
    using Resources = ArchiCAD.Resources.Resources;

    public abstract class AC_GDL_Settings : AC_SettingsComponent, IGH_VariableParameterComponent
    {
        // settings:
        protected readonly Dictionary<string, int> mParamMap;

        /// <summary>
        /// Filled by Read only for files whose version minor is 0, where inputs were saved by GUID;
        /// VariableParameterMaintenance resolves these to indices and empties it.
        /// </summary>
        private Dictionary<string, Guid> mOldParamMap;
        // cached data:
        protected AC_Elem_Type mGDLType; // It is set from derived classes
        /// <summary>
        /// Stays null until CollectData fetches the default part or Read restores one, and
        /// ValidateLibPart sets it back to null when the part is found invalid.
        /// </summary>
        protected AC_LibPart mLibPart;
        protected int mParamOffset = 0; // It is set for specific components

        /// <summary>
        /// Written as 2.1.0 by Write; Read uses a minor version above 0 to tell the index-based map
        /// layout from the GUID-based one.
        /// </summary>
        private readonly GH_Version mVersion;
        public override Guid ComponentGuid => new Guid("{FE51F184-24FB-4D0E-A491-FB769A0EC28B}");


        /// <summary>
        /// Initializes a new instance of the <see cref="AC_GDL_Settings" /> class.
        /// This Component binds with an existing GDL object and is able to get the values of its parameters and pass them to next component as a tuple.
        /// </summary>
        /// <param name="name">Name of the component</param>
        /// <param name="nickname">Nickname of the component</param>
        /// <param name="description">Description of the component</param>
        /// <param name="category">Category of the component</param>
        /// <param name="subCategory">Sub-category of the component</param>
        protected AC_GDL_Settings(string name, string nickname, string description, string category, string subCategory)
            : base(name, nickname, description, category, subCategory)
        {
            mParamMap = new Dictionary<string, int>();
            this.mOldParamMap = new Dictionary<string, Guid>();

            mVersion = new GH_Version(2, 1, 0);

            // These subscriptions are also removed and re-added in AddedToDocument, so a component
            // that is removed and then added back keeps exactly one handler per event.
            AC_LibPartManager.Instance.LibPartsChanged += OnLibPartsChangedEvent;
            AC_ConnectionManager.Instance.ConnectionChangedEvent += ValidateOnConnectionChanged;
        }


        /// <summary>
        /// Finalizes an instance of the <see cref="AC_GDL_Settings" /> class.
        /// </summary>
        ~AC_GDL_Settings()
        {
            AC_LibPartManager.Instance.LibPartsChanged -= OnLibPartsChangedEvent;
            AC_ConnectionManager.Instance.ConnectionChangedEvent -= ValidateOnConnectionChanged;
        }


        private async void OnLibPartsChangedEvent(Object sender, EventArgs args)
        {
            await ValidateLibPart();
        }

        /// <summary>
        /// Only a new connection triggers revalidation; a disconnect leaves the current part and
        /// its inputs as they are.
        /// </summary>
        private async void ValidateOnConnectionChanged(Object sender, ConnectionChangedEventArgs args)
        {
            if (args.IsConnected)
            {
                await ValidateLibPart();
            }
        }

        private async void OnSelectLibPartClick(Object sender, EventArgs args)
        {
            // The menu item is enabled only while mLibPart is not null, so mLibPart can be read
            // here; an invalid part is swapped for the element type's default as the selector's
            // starting point.
            AC_LibPart outdata = mLibPart;

            if (!mLibPart.IsValid)
            {
                outdata = await AC_LibPartManager.Instance.GetDefaultLibPartAsync(mGDLType);
            }

            AC_LibPart_Selector libPartSelector = new AC_LibPart_Selector(mGDLType, outdata);

            if (await libPartSelector.ShowAsync() == AC_Selector_Result.Cancel)
            {
                return;
            }

            if (libPartSelector.Selected == null) // No selection
            {
                return;
            }

            // Collects the display names of mapped inputs that the new selection would drop and
            // that still have wires attached. The query is lazy, so it runs again for Count and
            // for the message box.
            IEnumerable<String> disconnectionList = mParamMap.Keys
                                                              .Except(libPartSelector.Selected.SelectedParameters
                                                                                     .Select(p => p.Name))
                                                              .Where(p => Params.ElementAt(mParamMap[p])
                                                                                .Sources
                                                                                .Count > 0)
                                                              .Select(p => Params.ElementAt(mParamMap[p])
                                                                                 .Name);
            // If any wired input would vanish, the user must confirm; any answer other than Yes
            // leaves the part and the inputs unchanged.
            if (disconnectionList.Count() > 0 &&
                UI.MessageBox.DisconnectParameters(disconnectionList, Resources
                                                               .AC_ConnectionBreaker_Text_LibraryPart) !=
                DialogResult.Yes)
            {
                return;
            }

            mLibPart = libPartSelector.Selected;

            // Rebuilds the inputs to match the new selection, keeping those whose names are in
            // both the old and new sets.
            RegisterLibPartParams();
        }

        /// <summary>
        /// Closes the gap left by removing the input at index: every later index drops by one.
        /// Example: {a:0, b:1, c:2} with index 1 removed gives c:1; b keeps 1 because only strictly
        /// greater values move, and the caller removes b's entry itself. The keys are copied first
        /// so values can be changed while looping.
        /// </summary>
        private void UpdateParamMap(Int32 index)
        {
            foreach (String key in new List<String>(mParamMap.Keys))
            {
                if (mParamMap[key] > index)
                {
                    mParamMap[key]--;
                }
            }
        }

        private async Task ValidateLibPart()
        {
            if (mLibPart == null)
            {
                return;
            }

            // A null result means nothing could be validated, and the current part and inputs are
            // left untouched.
            var validatedData = await AC_LibPartManager.Instance.ValidateLibPart(mLibPart);
            if (validatedData == null)
            {
                return;
            }

            mLibPart = validatedData;

            // A part that is no longer controlled loses its inputs but is kept.
            if (!mLibPart.IsControlled)
            {
                UnregisterLibPartParams();
            }

            // An invalid part loses its inputs and is cleared, so SolveInstance returns early and
            // the next CollectData fetches the default part again.
            if (!mLibPart.IsValid)
            {
                UnregisterLibPartParams();
                mLibPart = null;
            }

            AC_Utility.Invoke(new Action(() => ExpireSolution(true)));
        }

        /// <summary>
        /// Makes the inputs match mLibPart.SelectedParameters by name: it removes mapped names that
        /// are no longer selected and appends selected names that have no input yet.
        /// </summary>
        private void RegisterLibPartParams()
        {
            if (mLibPart == null)
            {
                return;
            }

            // Recorded before any input changes so that Params.Sync afterwards can reconcile the
            // component with the state it was in before.
            GH_ComponentParamServer.IGH_SyncObject syncObject = Params.EmitSyncObject();

            List<String> toUnregister = mParamMap.Keys.Except(mLibPart.SelectedParameters
                                                                      .Select(parameterDataManaged =>
                                                                                  parameterDataManaged.Name))
                                                 .ToList();
            List<String> toRegister = mLibPart.SelectedParameters.Select(parameterDataManaged =>
                                                      parameterDataManaged.Name)
                                             .Except(mParamMap.Keys)
                                             .ToList();
            // Removing the highest index first means the indices still waiting in the list are not
            // shifted by earlier removals. Example: for indices 5 and 3, index 5 goes first and
            // index 3 stays valid.
            toUnregister.Sort((x, y) => mParamMap[y].CompareTo(mParamMap[x])); // Sorting it descending

            foreach (String param in toUnregister)
            {
                // The order matters: the input is removed at its current index, the remaining
                // indices are shifted, and only then is the name's own entry deleted.
                Params.UnregisterInputParameter(Params.ElementAt(mParamMap[param]));
                UpdateParamMap(mParamMap[param]);
                mParamMap.Remove(param); // Parameter index mapping
            }

            foreach (String param in toRegister)
            {
                // Find the parameter at this step in the lib part
                AC_LibParam pData = mLibPart.SelectedParameters.Find(p => p.Name == param);

                // Each GDL parameter type gets a matching Grasshopper parameter type. Angles take
                // degrees on the canvas, and any unlisted type throws.
                IGH_Param ghParam;

                // Convert from controlled parameter type to ghtype
                switch (pData.Type)
                {
                    case AC_LibParam_Type.AC_Int:
                        ghParam = new Param_Integer();

                        break;
                    case AC_LibParam_Type.AC_Angle:
                        ghParam = new Param_Number
                        {
                            AngleParameter = true,
                            UseDegrees = true
                        };

                        break;
                    case AC_LibParam_Type.AC_Length:
                    case AC_LibParam_Type.AC_Real:
                        ghParam = new Param_Number();

                        break;
                    case AC_LibParam_Type.AC_Text:
                        ghParam = new Param_String();

                        break;
                    case AC_LibParam_Type.AC_Bool:
                        ghParam = new Param_Boolean();

                        break;
                    case AC_LibParam_Type.AC_Line:
                        ghParam = new PersistentParameters.Attributes.LineType();

                        break;
                    case AC_LibParam_Type.AC_Material:
                        ghParam = new PersistentParameters.Attributes.Material();

                        break;
                    case AC_LibParam_Type.AC_FillPat:
                        ghParam = new PersistentParameters.Attributes.FillPattern();

                        break;
                    case AC_LibParam_Type.AC_Pen:
                        ghParam = new PersistentParameters.Pen();

                        break;
                    case AC_LibParam_Type.AC_BuildingMaterial:
                        ghParam = new PersistentParameters.Attributes.BuildingMaterial();

                        break;
                    case AC_LibParam_Type.AC_Profile:
                        ghParam = new PersistentParameters.Attributes.Profile();

                        break;
                    case AC_LibParam_Type.AC_None:
                        ghParam = new Param_GenericObject();
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }

                // Setup metadata
                #region MetaData

                ghParam.Name = pData.NameDescription;
                // The nickname follows the canvas full-names setting, and FullNamesChanged
                // reapplies the same rule when that setting changes.
                ghParam.NickName = CentralSettings.CanvasFullNames
                    ? pData.NameDescription
                    : pData.NickName;
                ghParam.Description = pData.Description;
                // Optional so an unwired input does not block the solve; SolveInstance then leaves
                // that parameter's value as it was.
                ghParam.Optional = true;

                #endregion

                // New inputs are always appended, so the index is the count before registering.
                // Example: with 4 inputs, the new one gets index 4.
                mParamMap[param] = Params.Input.Count; // Parameter index mapping
                Params.RegisterInputParam(ghParam);
            }

            Params.OnParametersChanged();
            Params.Sync(syncObject);

            AC_Utility.Invoke(new Action(() => ExpireSolution(true)));
        }

        protected void UnregisterLibPartParams()
        {
            GH_ComponentParamServer.IGH_SyncObject syncObject = Params.EmitSyncObject();

            // Removes inputs from the highest index down so the lower indices stay valid, then
            // empties the whole map.
            foreach (KeyValuePair<string, int> entry in mParamMap.OrderByDescending(entry => entry.Value))
            {
                Params.UnregisterInputParameter(Params.ElementAt(entry.Value));
            }

            mParamMap.Clear();

            Params.OnParametersChanged();
            Params.Sync(syncObject);
        }

        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            base.AppendAdditionalComponentMenuItems(menu);

            Menu_AppendSeparator(menu);
            // Enabled only with an active connection and a known part, which OnSelectLibPartClick
            // needs because it reads mLibPart without a null check.
            Menu_AppendItem(menu, Resources.AC_GDL_Settings_Comp_ContextMenuSelectLibPart, OnSelectLibPartClick,
                            IsConnectionEnabled && mLibPart != null);
            Menu_AppendSeparator(menu);
        }

        protected override void FullNamesChanged()
        {
            // Library part output
            if (Params.Output.Count > 1) // Library parts output may be invalid
            {
                Params.Output[1].NickName
                    = CentralSettings.CanvasFullNames
                        ? Resources.AC_GDL_Settings_Comp_OParam1_Name
                        : Resources.AC_GDL_Settings_Comp_OParam1_NickName;
            }

            // Library part parameters
            if (mLibPart != null)
            {
                foreach (string paramName in mParamMap.Keys)
                {
                    // Each mapped name is expected to be found in SelectedParameters, since the
                    // mapping was built from that list.
                    AC_LibParam pData = mLibPart.SelectedParameters.Find(p => p.Name == paramName);

                    Params.ElementAt(mParamMap[paramName])
                          .NickName = CentralSettings.CanvasFullNames
                        ? pData.NameDescription
                        : pData.NickName;
                }
            }
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(
                new Param_String
                {
                    Name = Resources.AC_GDL_Settings_Comp_OParam1_Name,
                    NickName = Resources.AC_GDL_Settings_Comp_OParam1_NickName,
                    Description = Resources.AC_GDL_Settings_Comp_OParam1_Description,
                });
        }

        /// <summary>
        /// Copies each wired input value into the matching AC_LibParam of mLibPart, after
        /// converting it to the form Archicad expects. A null part yields nothing and no message,
        /// while an invalid part reports an error.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {
            if (mLibPart == null)
            {
                return;
            }

            if (!mLibPart.IsValid)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error,
                                  Resources.AC_GDL_Settings_Comp_InvalidLibPart);
                return;
            }


            dataAccess.SetData(1, new GH_String(mLibPart.Name));

            foreach (KeyValuePair<string, int> param in mParamMap)
            {
                // This looks up the full Parameters list, unlike the registration code, which
                // works from SelectedParameters.
                AC_LibParam pData =
                    mLibPart.Parameters.Find(p => p.Name == param.Key); // Find the parameter at this step in the lib part

                IGH_Goo val = null;

                // When the part has no parameter of that name, or the input holds no data, the
                // stored value is left unchanged.
                if (pData != null && dataAccess.GetData<IGH_Goo>(
                                                                 param.Value,
                                                                 ref val))
                {
                    switch (pData.Type)
                    {
                        // The casts rely on each input having been created with the Grasshopper
                        // type that RegisterLibPartParams chose for this parameter type.
                        case AC_LibParam_Type.AC_Int:
                            pData.Value = ((GH_Integer)val).Value;

                            break;

                        case AC_LibParam_Type.AC_Length:
                            pData.Value = AC_Utility.Geometry.ConvertToAc(((GH_Number)val).Value, 1);

                            break;
                        case AC_LibParam_Type.AC_Angle:
                            pData.Value = ((GH_Number)val).Value;
                            // The input is found by display name to check its angle settings.
                            // Example: 90 entered in degrees is stored as about 1.5708 radians.
                            int indexM = Params.Input.FindIndex(p => p.Name == pData.NameDescription);
                            if (indexM >= 0 && indexM < Params.Input.Count && ((Param_Number)this.Params.Input[indexM]).AngleParameter &&

                                ((Param_Number)this.Params.Input[indexM]).UseDegrees)
                            {
                                pData.Value =
                                    RhinoMath.ToRadians((Double)pData.Value);
                            }

                            break;
                        case AC_LibParam_Type.AC_Real:
                            pData.Value = ((GH_Number)val).Value;

                            break;

                        case AC_LibParam_Type.AC_Text:
                            pData.Value = ((GH_String)val).Value;

                            break;

                        case AC_LibParam_Type.AC_Bool:
                            // Example: true is stored as 1.0 and false as 0.0.
                            pData.Value = ((GH_Boolean)val).Value
                                ? 1.0
                                : 0.0; // Booleans seem to be represented by 1.0/0.0

                            break;

                        case AC_LibParam_Type.AC_Line:
                            // Attribute inputs store the inner Id.Id of the referenced attribute,
                            // while pens store their Index.
                            pData.Value = ((Ref<Model.Attributes.LineType>)val).Value.Id.Id;

                            break;
                        case AC_LibParam_Type.AC_Material:
                            pData.Value = ((Ref<Model.Attributes.Material>)val).Value.Id.Id;

                            break;
                        case AC_LibParam_Type.AC_FillPat:
                            pData.Value = ((Ref<Model.Attributes.FillPattern>)val).Value.Id.Id;

                            break;
                        case AC_LibParam_Type.AC_Pen:
                            pData.Value = ((GeneralData<Model.Pen>)val).Value.Index;

                            break;
                        case AC_LibParam_Type.AC_BuildingMaterial:
                            pData.Value = ((Ref<Model.Attributes.BuildingMaterial>)val).Value.Id.Id;

                            break;
                        case AC_LibParam_Type.AC_Profile:
                            pData.Value = ((Ref<Model.Attributes.Profile>)val).Value.Id.Id;

                            break;
                        case AC_LibParam_Type.AC_None:
                            pData.Value = null;
                            break;

                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
        }

        /// <summary>
        /// Users cannot add or remove inputs from the canvas; inputs change only through
        /// RegisterLibPartParams and UnregisterLibPartParams.
        /// </summary>
        public virtual bool CanInsertParameter(GH_ParameterSide side, Int32 index)
        {
            return false;
        } // Not supported
        public virtual bool CanRemoveParameter(GH_ParameterSide side, Int32 index)
        {
            return false;
        } // Not supported

        /// <summary>
        /// Without a connection this is plain base behavior. Without a part, base.CollectData is
        /// skipped for this pass.
        /// </summary>
        public override async void CollectData()
        {
            if (!IsConnectionEnabled)
            {
                base.CollectData();
                return;
            }

            // Get the default LibPart
            if (mLibPart == null)
            {
                // Marking the phase as Failed before the await takes the place of base.CollectData
                // for this pass. After the default part arrives, a phase that is still Failed
                // means no other solve has run since, so a new solve is scheduled.
                Phase = GH_SolutionPhase.Failed; // Cheat base.CollectData();
                mLibPart = await AC_LibPartManager.Instance.GetDefaultLibPartAsync(mGDLType);

                if (mLibPart != null && Phase == GH_SolutionPhase.Failed) // Reset phase if no one else interfered.
                {
                    AC_Utility.Invoke(new Action(() => ExpireSolution(true)));
                }
            }
            else
            {
                base.CollectData();
            }
        }

        /// <summary>
        /// Removing the handlers before adding them back keeps exactly one subscription each,
        /// whether the handlers came from the constructor or were dropped in RemovedFromDocument.
        /// </summary>
        public override async void AddedToDocument(GH_Document document)
        {
            base.AddedToDocument(document);
            AC_LibPartManager.Instance.LibPartsChanged -= OnLibPartsChangedEvent;
            AC_ConnectionManager.Instance.ConnectionChangedEvent -= ValidateOnConnectionChanged;
            AC_LibPartManager.Instance.LibPartsChanged += OnLibPartsChangedEvent;
            AC_ConnectionManager.Instance.ConnectionChangedEvent += ValidateOnConnectionChanged;
            // Revalidates a part restored by Read or carried over from before removal, but only
            // while a connection is enabled.
            if (IsConnectionEnabled)
            {
                await ValidateLibPart();
            }
        }

        public override void RemovedFromDocument(GH_Document document)
        {
            AC_LibPartManager.Instance.LibPartsChanged -= OnLibPartsChangedEvent;
            AC_ConnectionManager.Instance.ConnectionChangedEvent -= ValidateOnConnectionChanged;
            base.RemovedFromDocument(document);
        }

        public virtual IGH_Param CreateParameter(GH_ParameterSide side, Int32 index)
        {
            return null;
        } // Not supported
        public virtual Boolean DestroyParameter(GH_ParameterSide side, Int32 index)
        {
            return false;
        } // Not supported

        /// <summary>
        /// Restores the part and the name map before base.Read runs. A NullReferenceException
        /// anywhere in this block returns false, and base.Read is then skipped.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                GH_Version readVersion = reader.GetVersion("AC_GDLSettingsComponent");

                if (reader.ItemExists("AC_GDL_LibPart"))
                {
                    // Deserializes the part through the type binder from IO.FileSerializer. The
                    // item is optional because Write stores it only when a part exists.
                    BinaryFormatter bfDeserializer = new BinaryFormatter(new SurrogateSelector(),
                                                                         new StreamingContext(StreamingContextStates.File)) { Binder = IO.FileSerializer.Binder };

                    using (MemoryStream byteStream = new MemoryStream(reader.GetByteArray("AC_GDL_LibPart")))
                    {
                        mLibPart = (AC_LibPart)bfDeserializer.Deserialize(byteStream);
                    }
                }

                for (int i = 0; i < reader.GetInt32("AC_GDL_ParamMapCount"); ++i)
                {
                    string paramName = reader.GetString("AC_GDL_Param_Name", i);

                    // Files at minor version 0 saved a GUID per input, which can only be turned
                    // into an index once the inputs exist, so those entries wait in mOldParamMap.
                    if (readVersion.minor > 0)
                    {
                        int paramIndex = reader.GetInt32("AC_GDL_Param_Index", i);

                        this.mParamMap[paramName] = paramIndex;
                    }
                    else
                    {
                        Guid paramGuid = reader.GetGuid("AC_GDL_Param_Guid", i);
                        this.mOldParamMap[paramName] = paramGuid;
                    }
                }
            }
            catch (NullReferenceException)
            {
                return false;
            }

            return base.Read(reader);
        }

        /// <summary>
        /// Turns any GUID entries left by Read into input indices by looking up the input with each
        /// GUID, then empties mOldParamMap so this happens only once.
        /// </summary>
        public virtual void VariableParameterMaintenance()
        {
            // Convert OldMap to new Map
            if (mOldParamMap != null && mOldParamMap.Count > 0)
            {
                foreach (KeyValuePair<string, Guid> entry in mOldParamMap)
                {
                    this.mParamMap[entry.Key] = this.Params.IndexOfInputParam(entry.Value);
                }

                mOldParamMap.Clear();
            }
        }

        /// <summary>
        /// Always writes version 2.1.0, so the saved map uses the index layout that Read checks
        /// for.
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            writer.SetVersion("AC_GDLSettingsComponent", this.mVersion);

            BinaryFormatter bf = new BinaryFormatter(new SurrogateSelector(), new StreamingContext(StreamingContextStates.File));

            if (this.mLibPart != null)
            {
                using (MemoryStream byteStream = new MemoryStream())
                {
                    bf.Serialize(byteStream, this.mLibPart);
                    writer.SetByteArray("AC_GDL_LibPart", byteStream.ToArray());
                }
            }

            writer.SetInt32("AC_GDL_ParamMapCount", this.mParamMap.Count);

            // Keys and Values of a Dictionary enumerate in the same order, so the i-th name is
            // saved with its own index.
            for (int i = 0; i < this.mParamMap.Count; ++i)
            {
                writer.SetString("AC_GDL_Param_Name", i, this.mParamMap.Keys.ElementAt(i));
                writer.SetInt32("AC_GDL_Param_Index", i, this.mParamMap.Values.ElementAt(i));
            }

            return base.Write(writer);
        }
    }
}
