/*
 * Builds curtain wall frame settings objects for ArchiCAD in a Grasshopper component, switching
 * between three input layouts depending on the chosen library part. The outer component subscribes
 * to the singleton library-part and connection managers. It validates or fetches a library part
 * for the active state on a library-part change, on a new connection, on being added to a
 * document, and when a solve finds no part. SwitchToLibPart reads the part's frame type, profile
 * ID and butt-glazing flag to pick which nested state becomes active. Each nested state registers
 * its own inputs, copies library-part values into them as persistent defaults, and assembles a
 * CurtainWall_Frame settings object in SolveInstance.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using ArchiCAD.Types;
using System;

namespace ArchiCAD.Components
{
    using ArchiCAD.Resources;

    /// <summary>
    /// Handlers are attached in the constructor and again, after removal, in AddedToDocument. The
    /// nested GDL states below hold the library part and inputs that every method here casts
    /// StateManager.ActiveState to reach.
    /// </summary>
    public sealed class AC_CurtainWall_Frame_Settings : AC_StructuralSettingsComponent
    {
        /// <summary>
        /// Default value of the intersection-priority integer input in all three states, so an
        /// unconnected priority input yields 15.
        /// </summary>
        private const int AC_ConnectionPriority = 15;

        /// <summary>
        /// Written by Write under the key "AC_CwFrameSettingsComponent"; Read only probes whether
        /// that key exists and never compares the value.
        /// </summary>
        readonly GH_IO.Types.GH_Version mVersion = new GH_IO.Types.GH_Version(1, 0, 0);

        protected override System.Drawing.Bitmap Icon
        {
            get { return ImageResources.Settings_CWFrame_General; }
        }

        /// <summary>
        /// Fixed GUID by which Grasshopper recognises instances of this component in saved
        /// documents, so it must stay the same for existing files to load.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{8909FDB4-4545-4B6D-9909-853204298ABC}");

        public AC_CurtainWall_Frame_Settings()
            : base(Resources.AC_CurtainWall_Frame_Settings_Comp_Name,
                  Resources.AC_CurtainWall_Frame_Settings_Comp_NickName,
                  Resources.AC_CurtainWall_Frame_Settings_Comp_Description,
                  Resources.AC_ARCHICAD, Resources.AC_Settings, typeof(AC_CurtainWall_GDLNormal))
        {
            // The managers are singletons, so they keep a reference to this component until
            // RemovedFromDocument removes both handlers.
            AC_LibPartManager.Instance.LibPartsChanged += OnLibPartsChangedEvent;
            AC_ConnectionManager.Instance.ConnectionChangedEvent += ValidateOnConnectionChanged;
        }

        /// <summary>
        /// Removes the same two handlers from the singleton managers; removing a handler that is no
        /// longer attached, as after RemovedFromDocument, has no effect.
        /// </summary>
        ~AC_CurtainWall_Frame_Settings()
        {
            AC_LibPartManager.Instance.LibPartsChanged -= OnLibPartsChangedEvent;
            AC_ConnectionManager.Instance.ConnectionChangedEvent -= ValidateOnConnectionChanged;
        }

        /// <summary>
        /// Declared async void to fit the event handler signature, so the manager raising the event
        /// does not wait for validation to finish.
        /// </summary>
        private async void OnLibPartsChangedEvent(object sender, EventArgs args)
        {
            await ValidateLibPart();
        }

        /// <summary>
        /// Reacts only to a connection being established; a disconnect leaves the current library
        /// part untouched.
        /// </summary>
        private async void ValidateOnConnectionChanged(object sender, ConnectionChangedEventArgs args)
        {
            if (args.IsConnected == false)
                return;

            await ValidateLibPart();
        }

        #region Context menus

        /// <summary>
        /// Opens the selector filtered to curtain wall frame parts and seeded with the active
        /// state's current part. Any result other than Cancel applies the selection without
        /// forcing; a null selection is ignored by SwitchToLibPart.
        /// </summary>
        private async void OnSelectLibPartClick(object sender, EventArgs args)
        {
            AC_LibPart_Selector libPartSelector = new AC_LibPart_Selector(Base.AC_Elem_Type.CurtainWall_Frame, ((AC_SubComponent_GDL)StateManager.ActiveState).LibPart);
            if (await libPartSelector.ShowAsync() != Dialogs.AC_Selector_Result.Cancel)
                SwitchToLibPart(libPartSelector.Selected, false);
        }

        /// <summary>
        /// Chooses a state type from the part's parameters and hands the part to SwitchToState,
        /// passing force through except in the profiled branch. Example: ac_iCWFrameType 2 on a
        /// butt-glazed part selects GDLWithoutOffset, while the same type on a part that is not
        /// butt glazed selects GDLNormal; type 3 behaves identically.
        /// </summary>
        private void SwitchToLibPart(Base.AC_LibPart libPart, bool force)
        {
            if (libPart == null)
                return;

            // GetParameterValue returns a nullable value, so a part without ac_iCWFrameType leaves
            // frameType null and no state is switched.
            var frameType = libPart.GetParameterValue<int>("ac_iCWFrameType");
            var beamProfileId = libPart.GetParameterValue<int>("ac_beamProfileID");
            var isButtGlazed = libPart.IsButtGlazed;

            // Nullable comparison treats a missing ac_beamProfileID as not equal to 0, so a type-4
            // part without that parameter also selects the profiled state. This branch always
            // passes false for force. Type 4 with a profile ID of 0 falls into the switch, which
            // has no case 4, so the state stays as it is.
            if (frameType == 4 && beamProfileId != 0)
                SwitchToState(typeof(AC_CurtainWall_GDLProfiled), libPart, false);
            else if (frameType != null)
                switch (frameType)
                {
                    // Type 0 maps to GDLNormal and type 1 to GDLWithoutOffset; butt glazing is
                    // consulted only for types 2 and 3. Any other value, such as 5, matches no
                    // case and changes nothing.
                    case 0:
                        SwitchToState(typeof(AC_CurtainWall_GDLNormal), libPart, force);
                        break;

                    case 1:
                        SwitchToState(typeof(AC_CurtainWall_GDLWithoutOffset), libPart, force);
                        break;

                    case 2:
                        SwitchToState(isButtGlazed ? 
                            typeof(AC_CurtainWall_GDLWithoutOffset) : 
                            typeof(AC_CurtainWall_GDLNormal), libPart, force);
                        break;

                    case 3:
                        SwitchToState(isButtGlazed ? 
                            typeof(AC_CurtainWall_GDLWithoutOffset) : 
                            typeof(AC_CurtainWall_GDLNormal), libPart, force);
                        break;
                }
        }

        /// <summary>
        /// Shared by both event handlers and AddedToDocument. Nothing happens when there is no
        /// active state or it has no library part. Otherwise the manager checks the part, and a
        /// null or invalid result is replaced by the default curtain wall frame part, applied with
        /// force set to true; if no default exists SwitchToLibPart returns without switching.
        /// </summary>
        private async System.Threading.Tasks.Task ValidateLibPart()
        {
            if (StateManager.ActiveState == null)
                return;

            Base.AC_LibPart libPart = ((AC_SubComponent_GDL)StateManager.ActiveState).LibPart;
            if (libPart == null)
                return;

            var libPartValidated = await AC_LibPartManager.Instance.ValidateLibPart(libPart);

            if (libPartValidated == null || libPartValidated.IsValid == false)
            {
                libPartValidated = await AC_LibPartManager.Instance.GetDefaultLibPartAsync(Base.AC_Elem_Type.CurtainWall_Frame);
                SwitchToLibPart(libPartValidated, true);
            }
        }

        /// <summary>
        /// Adds the library-part selection item between two separators. It is enabled only while
        /// the connection is enabled and the active state holds a library part, so the selector
        /// always opens with a part to start from.
        /// </summary>
        protected override void AppendAdditionalComponentMenuItems(System.Windows.Forms.ToolStripDropDown menu)
        {
            base.AppendAdditionalComponentMenuItems(menu);

            Menu_AppendSeparator(menu);
            Menu_AppendItem(menu, Resources.AC_CurtainWall_Frame_Settings_Comp_ContextMenu_LibPart, OnSelectLibPartClick, IsConnectionEnabled && ((AC_SubComponent_GDL)StateManager.ActiveState).LibPart != null);
            Menu_AppendSeparator(menu);
        }

        #endregion Context menus

        /// <summary>
        /// The constructor has already attached both handlers; removing each before adding keeps
        /// exactly one subscription, since a second += would make every event run validation twice.
        /// It also reattaches handlers that RemovedFromDocument took off. Validation runs only
        /// while the connection is enabled.
        /// </summary>
        public override async void AddedToDocument(GH_Document document)
        {
            base.AddedToDocument(document);
            AC_LibPartManager.Instance.LibPartsChanged -= OnLibPartsChangedEvent;
            AC_LibPartManager.Instance.LibPartsChanged += OnLibPartsChangedEvent;
            AC_ConnectionManager.Instance.ConnectionChangedEvent -= ValidateOnConnectionChanged;
            AC_ConnectionManager.Instance.ConnectionChangedEvent += ValidateOnConnectionChanged;
            if (IsConnectionEnabled)
                await ValidateLibPart();
        }

        /// <summary>
        /// Detaches both handlers before the base removal, so the singleton managers stop calling
        /// into a component that is no longer in a document.
        /// </summary>
        public override void RemovedFromDocument(GH_Document document)
        {
            AC_LibPartManager.Instance.LibPartsChanged -= OnLibPartsChangedEvent;
            AC_ConnectionManager.Instance.ConnectionChangedEvent -= ValidateOnConnectionChanged;
            base.RemovedFromDocument(document);
        }

        /// <summary>
        /// With the connection disabled the base collection runs as usual. With it enabled, a state
        /// without a library part skips base collection for this solve, and the default part is
        /// fetched asynchronously into the active state.
        /// </summary>
        public async override void CollectData()
        {
            if (!IsConnectionEnabled)
            {
                base.CollectData();
                return;
            }

            if (((AC_SubComponent_GDL)StateManager.ActiveState).LibPart == null)
            {
                // Set before the await because CollectData returns to the solver at the first
                // unfinished await, and the solution continues without waiting for the default
                // part.
                Phase = GH_SolutionPhase.Failed;

                AC_SubComponent_GDL subComponent = (AC_SubComponent_GDL)StateManager.ActiveState;
                subComponent.LibPart = await AC_LibPartManager.Instance.GetDefaultLibPartAsync(Base.AC_Elem_Type.CurtainWall_Frame);
                // ExpireSolution is dispatched through AC_Utility.Invoke instead of being called
                // here. This is because the await may resume off the solver thread and outside the
                // current solution. Without a default part no new solution is scheduled.
                if (subComponent.LibPart != null)
                    AC_Utility.Invoke(new Action(() => ExpireSolution(true)));
            }
            else
                base.CollectData();
        }

        /// <summary>
        /// Files without this component's version key make GetVersion throw. Such older files are
        /// tolerated, and the base data is still read.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // The returned version is discarded; the call only probes whether the key is
                // present.
                reader.GetVersion("AC_CwFrameSettingsComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }
            // Reached when the key exists; both paths read the base data the same way.
            return base.Read(reader);
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // Stores version 1.0.0 under the key Read probes, then writes the base data.
            writer.SetVersion("AC_CwFrameSettingsComponent", mVersion);
            return base.Write(writer);
        }

        #region AC State Logic

        #region GDLNormal

        /// <summary>
        /// State with nine inputs: name, width, two values passed to SetB1B2, gap depth, gap width,
        /// intersection priority, optional ID and optional property settings. Selected for frame
        /// type 0, and for types 2 and 3 when the part is not butt glazed. The indices used in
        /// ClearLibPartParams, UpdateLibpartParams and SolveInstance follow registration order, so
        /// inserting or reordering a registration shifts all of them.
        /// </summary>
        private sealed class AC_CurtainWall_GDLNormal : AC_SubComponent_GDL
        {
            public override string Description => Resources.AC_CurtainWall_Frame_Settings_Comp_Description;
            /// <summary>
            /// Each state has its own GUID, distinct from the component GUID and from the other two
            /// states.
            /// </summary>
            public override Guid Guid => new Guid("{837EF3C9-9AFA-4BE4-9614-E05878D6386A}");
            public override System.Drawing.Bitmap Icon { get { return ImageResources.Settings_CWFrame_General; } }
            public override string Name => Resources.AC_CurtainWall_Frame_Settings_Comp_Name;
            public override string NickName => Resources.AC_CurtainWall_Frame_Settings_Comp_NickName;

            /// <summary>
            /// Builds the state with no library part, leaving LibPart null.
            /// </summary>
            public AC_CurtainWall_GDLNormal(Guid parentGuid) : this(parentGuid, null)
            { }

            /// <summary>
            /// LibPart is assigned last, once InputParams holds every index that ClearLibPartParams
            /// and UpdateLibpartParams cast and access.
            /// </summary>
            public AC_CurtainWall_GDLNormal(Guid parentGuid, Base.AC_LibPart libPart) : base(parentGuid)
            {
                this.RegisterInputParam(new Param_String()
                {
                    Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams9_Name,
                    NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams9_NickName,
                    Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams9_Description
                });

                this.RegisterInputParam(new Param_Number()
                {
                    Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams1_Name,
                    NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams1_NickName,
                    Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams1_Description,
                    Access = GH_ParamAccess.item
                });
                this.RegisterInputParam(new Param_Number()
                {
                    Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams2_Name,
                    NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams2_NickName,
                    Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams2_Description,
                    Access = GH_ParamAccess.item
                });
                this.RegisterInputParam(new Param_Number()
                {
                    Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams3_Name,
                    NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams3_NickName,
                    Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams3_Description,
                    Access = GH_ParamAccess.item
                });
                this.RegisterInputParam(new Param_Number()
                {
                    Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_Name,
                    NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_NickName,
                    Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_Description,
                    Access = GH_ParamAccess.item
                });
                this.RegisterInputParam(new Param_Number()
                {
                    Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_Name,
                    NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_NickName,
                    Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_Description,
                    Access = GH_ParamAccess.item
                });
                // The priority input gets 15 as persistent data, and ClearLibPartParams leaves it
                // in place.
                this.RegisterInputParam(new Param_Integer()
                {
                    Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams8_Name,
                    NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams8_NickName,
                    Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams8_Description
                }, new GH_Integer(AC_ConnectionPriority));

                // The ID and property-settings inputs are optional, so Grasshopper does not flag
                // them when empty and SolveInstance simply skips them.
                this.RegisterInputParam(new Param_String()
                {
                    Name = Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.AC_CWFrame_Settings_Comp_ID_Description,
                    Optional = true
                });

                this.RegisterInputParam(new PersistentParams.AC_Property_Settings
                {
                    Name = Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });

                // Output 0 receives the settings object, or null after an exception; SolveInstance
                // writes nothing to the string output registered next.
                this.RegisterOutputParam(new PersistentParameters.Settings.CurtainWall_Frame()
                {
                    Name = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_Name,
                    NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_NickName,
                    Description = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_Description
                });

                this.RegisterOutputParam(new Param_String()
                {
                    Name = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams2_Name,
                    NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams2_NickName,
                    Description = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams2_Description
                });

                this.LibPart = libPart;
            }

            /// <summary>
            /// Empties persistent data only on number inputs 1 to 5, keeping name, priority, ID and
            /// property settings.
            /// </summary>
            protected override void ClearLibPartParams()
            {
                ((Param_Number)this.InputParams[1]).PersistentData.ClearData();
                ((Param_Number)this.InputParams[2]).PersistentData.ClearData();
                ((Param_Number)this.InputParams[3]).PersistentData.ClearData();
                ((Param_Number)this.InputParams[4]).PersistentData.ClearData();
                ((Param_Number)this.InputParams[5]).PersistentData.ClearData();
            }

            /// <summary>
            /// Copies library-part values into number inputs as persistent data: ac_frameWidth into
            /// 1, ac_frameDepth into 2 and 4, ac_frameOffsetSide into 3, ac_clampWidth into 5. A
            /// parameter the part lacks becomes 0, and a wired input still overrides its persistent
            /// value.
            /// </summary>
            protected override void UpdateLibpartParams()
            {
                // Updates the Latest Settings params based on the LibPart

                if (this.LibPart == null)
                    return;

                ((Param_Number)this.InputParams[1]).SetPersistentData(new GH_Number(this.LibPart.GetParameterValue<double>("ac_frameWidth").GetValueOrDefault(0)));
                ((Param_Number)this.InputParams[2]).SetPersistentData(new GH_Number(this.LibPart.GetParameterValue<double>("ac_frameDepth").GetValueOrDefault(0)));
                ((Param_Number)this.InputParams[3]).SetPersistentData(new GH_Number(this.LibPart.GetParameterValue<double>("ac_frameOffsetSide").GetValueOrDefault(0)));
                ((Param_Number)this.InputParams[4]).SetPersistentData(new GH_Number(this.LibPart.GetParameterValue<double>("ac_frameDepth").GetValueOrDefault(0)));
                ((Param_Number)this.InputParams[5]).SetPersistentData(new GH_Number(this.LibPart.GetParameterValue<double>("ac_clampWidth").GetValueOrDefault(0)));
            }

            /// <summary>
            /// Builds a new settings object on every solve, lets the base class process the library
            /// part first, then copies each input that has data; an input without data leaves the
            /// matching property as the new object sets it.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                try
                {
                    Model.Settings.CurtainWall_Frame settingsOut = new Model.Settings.CurtainWall_Frame();

                    // Call parent solve instance (for LibParts)
                    base.SolveInstance(dataAccess);
                    // Read after base.SolveInstance so the object carries the part as it stands
                    // after that call.
                    settingsOut.LibPart = LibPart;

                    GH_String nameValue = null;
                    if (dataAccess.GetData(0, ref nameValue))
                        settingsOut.Name = nameValue.Value;

                    GH_Number widthValue = null;
                    if (dataAccess.GetData(1, ref widthValue))
                    {
                        // The single width is split evenly between both sides; a width of 0.1
                        // gives 0.05 inside and 0.05 outside.
                        settingsOut.InsideWidth = widthValue.Value / 2;
                        settingsOut.OutsideWidth = widthValue.Value / 2;
                    }

                    GH_Number b1Value = null;
                    // The GetData result is not checked here; an empty input leaves the value
                    // null, and the null-conditional passes null on to SetB1B2 instead of
                    // throwing.
                    dataAccess.GetData(2, ref b1Value);

                    GH_Number b2Value = null;
                    dataAccess.GetData(3, ref b2Value);

                    settingsOut.SetB1B2(b1Value?.Value, b2Value?.Value);

                    GH_Number gapDepthValue = null;
                    if (dataAccess.GetData(4, ref gapDepthValue))
                        settingsOut.GapDepth = gapDepthValue.Value;

                    GH_Number gapWidthValue = null;
                    if (dataAccess.GetData(5, ref gapWidthValue))
                        settingsOut.GapWidth = gapWidthValue.Value;

                    GH_Integer priorityValue = null;
                    if (dataAccess.GetData(6, ref priorityValue))
                        settingsOut.IntersectionPriority = priorityValue.Value;

                    GH_String idValue = null;
                    if (dataAccess.GetData(7, ref idValue))
                        settingsOut.Id = idValue.Value;

                    AC_PropertySettings propertySettings = null;
                    if (dataAccess.GetData(8, ref propertySettings))
                        settingsOut.PropertySettings = propertySettings.Value;

                    // Reached only when the base solve and every input read finished without an
                    // exception.
                    dataAccess.SetData(0, settingsOut);
                }
                catch (Exception)
                {
                    // Any exception from the base solve or the input reads leaves output 0 null
                    // rather than a partly filled settings object.
                    dataAccess.SetData(0, null);
                    return;
                }
            }
        }

        #endregion GDLNormal

        #region GDLWithoutOffset

        /// <summary>
        /// Like GDLNormal but with eight inputs: name, width, a single SetB1B2 value, gap depth,
        /// gap width, priority, optional ID and optional property settings. Selected for frame type
        /// 1, and for types 2 and 3 when the part is butt glazed.
        /// </summary>
        private sealed class AC_CurtainWall_GDLWithoutOffset : AC_SubComponent_GDL
        {
            public override string Description => Resources.AC_CurtainWall_Frame_Settings_Comp_Description;
            public override Guid Guid => new Guid("{E6EB4C22-8C34-475A-90DD-207A389766DF}");
            public override System.Drawing.Bitmap Icon { get { return ImageResources.Settings_CWFrame_General; } }
            public override string Name => Resources.AC_CurtainWall_Frame_Settings_Comp_Name;
            public override string NickName => Resources.AC_CurtainWall_Frame_Settings_Comp_NickName;

            public AC_CurtainWall_GDLWithoutOffset(Guid parentGuid) : this(parentGuid, null)
            { }

            /// <summary>
            /// LibPart is assigned only after all eight inputs exist, since ClearLibPartParams and
            /// UpdateLibpartParams access them by index.
            /// </summary>
            public AC_CurtainWall_GDLWithoutOffset(Guid parentGuid, Base.AC_LibPart libPart) : base(parentGuid)
            {
                this.RegisterInputParam(new Param_String()
                {
                    Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams9_Name,
                    NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams9_NickName,
                    Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams9_Description
                });

                this.RegisterInputParam(new Param_Number()
                {
                    Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams1_Name,
                    NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams1_NickName,
                    Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams1_Description,
                    Access = GH_ParamAccess.item
                });
                this.RegisterInputParam(new Param_Number()
                {
                    Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams2_Name,
                    NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams2_NickName,
                    Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams2_Description,
                    Access = GH_ParamAccess.item
                });
                this.RegisterInputParam(new Param_Number()
                {
                    Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_Name,
                    NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_NickName,
                    Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_Description,
                    Access = GH_ParamAccess.item
                });
                this.RegisterInputParam(new Param_Number()
                {
                    Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_Name,
                    NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_NickName,
                    Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_Description,
                    Access = GH_ParamAccess.item
                });
                // Same default priority of 15 as in the other states.
                this.RegisterInputParam(new Param_Integer()
                {
                    Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams8_Name,
                    NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams8_NickName,
                    Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams8_Description
                }, new GH_Integer(AC_ConnectionPriority));

                this.RegisterInputParam(new Param_String()
                {
                    Name = Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.AC_CWFrame_Settings_Comp_ID_Description,
                    Optional = true
                });

                this.RegisterInputParam(new PersistentParams.AC_Property_Settings
                {
                    Name = Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });

                this.RegisterOutputParam(new PersistentParameters.Settings.CurtainWall_Frame()
                {
                    Name = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_Name,
                    NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_NickName,
                    Description = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_Description
                });

                this.RegisterOutputParam(new Param_String()
                {
                    Name = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams2_Name,
                    NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams2_NickName,
                    Description = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams2_Description
                });

                this.LibPart = libPart;
            }

            /// <summary>
            /// Clears number inputs 1 to 4; with one input fewer than GDLNormal, index 4 here is
            /// gap width.
            /// </summary>
            protected override void ClearLibPartParams()
            {
                ((Param_Number)this.InputParams[1]).PersistentData.ClearData();
                ((Param_Number)this.InputParams[2]).PersistentData.ClearData();
                ((Param_Number)this.InputParams[3]).PersistentData.ClearData();
                ((Param_Number)this.InputParams[4]).PersistentData.ClearData();
            }

            /// <summary>
            /// Fills ac_frameWidth into 1, ac_frameDepth into 2 and 3, ac_clampWidth into 4; a
            /// missing parameter becomes 0.
            /// </summary>
            protected override void UpdateLibpartParams()
            {
                // Updates the Latest Settings params based on the LibPart

                if (this.LibPart == null)
                    return;

                ((Param_Number)this.InputParams[1]).SetPersistentData(new GH_Number(this.LibPart.GetParameterValue<double>("ac_frameWidth").GetValueOrDefault(0)));
                ((Param_Number)this.InputParams[2]).SetPersistentData(new GH_Number(this.LibPart.GetParameterValue<double>("ac_frameDepth").GetValueOrDefault(0)));
                ((Param_Number)this.InputParams[3]).SetPersistentData(new GH_Number(this.LibPart.GetParameterValue<double>("ac_frameDepth").GetValueOrDefault(0)));
                ((Param_Number)this.InputParams[4]).SetPersistentData(new GH_Number(this.LibPart.GetParameterValue<double>("ac_clampWidth").GetValueOrDefault(0)));
            }

            /// <summary>
            /// Reads inputs in the same order as GDLNormal, with every index after 2 shifted down
            /// by one because this state has a single SetB1B2 input.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                try
                {
                    Model.Settings.CurtainWall_Frame settingsOut = new Model.Settings.CurtainWall_Frame();

                    // Call parent solve instance (for LibParts)
                    base.SolveInstance(dataAccess);
                    settingsOut.LibPart = LibPart;

                    GH_String nameValue = null;
                    if (dataAccess.GetData(0, ref nameValue))
                        settingsOut.Name = nameValue.Value;

                    GH_Number widthValue = null;
                    if (dataAccess.GetData(1, ref widthValue))
                    {
                        settingsOut.InsideWidth = widthValue.Value / 2;
                        settingsOut.OutsideWidth = widthValue.Value / 2;
                    }

                    GH_Number b1Value = null;
                    dataAccess.GetData(2, ref b1Value);

                    // The second SetB1B2 value is always 0 in this state, whatever the library
                    // part holds; an empty input 2 passes null as the first.
                    settingsOut.SetB1B2(b1Value?.Value, 0);

                    GH_Number gapDepthValue = null;
                    if (dataAccess.GetData(3, ref gapDepthValue))
                        settingsOut.GapDepth = gapDepthValue.Value;

                    GH_Number gapWidthValue = null;
                    if (dataAccess.GetData(4, ref gapWidthValue))
                        settingsOut.GapWidth = gapWidthValue.Value;

                    GH_Integer priorityValue = null;
                    if (dataAccess.GetData(5, ref priorityValue))
                        settingsOut.IntersectionPriority = priorityValue.Value;

                    GH_String idValue = null;
                    if (dataAccess.GetData(6, ref idValue))
                        settingsOut.Id = idValue.Value;

                    AC_PropertySettings propertySettings = null;
                    if (dataAccess.GetData(7, ref propertySettings))
                        settingsOut.PropertySettings = propertySettings.Value;

                    // Reached only when every read finished without an exception.
                    dataAccess.SetData(0, settingsOut);
                }
                catch (Exception)
                {
                    // Any exception leaves output 0 null.
                    dataAccess.SetData(0, null);
                    return;
                }
            }
        }

        #endregion GDLWithoutOffset

        #region GDLProfiled

        /// <summary>
        /// Selected for frame type 4 parts, with six inputs: name, gap depth, gap width, priority,
        /// optional ID and optional property settings. It has no width or SetB1B2 inputs, so
        /// SolveInstance never assigns InsideWidth or OutsideWidth and never calls SetB1B2.
        /// </summary>
        private sealed class AC_CurtainWall_GDLProfiled : AC_SubComponent_GDL
        {
            public override string Description => Resources.AC_CurtainWall_Frame_Settings_Comp_Description;
            public override Guid Guid => new Guid("{75433677-9D04-4D7C-8205-B3B19E3600D6}");
            public override System.Drawing.Bitmap Icon { get { return ImageResources.Settings_CWFrame_General; } }
            public override string Name => Resources.AC_CurtainWall_Frame_Settings_Comp_Name;
            public override string NickName => Resources.AC_CurtainWall_Frame_Settings_Comp_NickName;

            public AC_CurtainWall_GDLProfiled(Guid parentGuid) : this(parentGuid, null)
            { }

            /// <summary>
            /// LibPart is assigned after both number inputs at indices 1 and 2 exist.
            /// </summary>
            public AC_CurtainWall_GDLProfiled(Guid parentGuid, Base.AC_LibPart libPart) : base(parentGuid)
            {
                this.RegisterInputParam(new Param_String()
                {
                    Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams9_Name,
                    NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams9_NickName,
                    Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams9_Description
                });

                // Index 1 here uses the IParams4 resources and is read as gap depth, the role
                // input 4 has in GDLNormal.
                this.RegisterInputParam(new Param_Number()
                {
                    Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_Name,
                    NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_NickName,
                    Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_Description,
                    Access = GH_ParamAccess.item
                });
                this.RegisterInputParam(new Param_Number()
                {
                    Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_Name,
                    NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_NickName,
                    Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_Description,
                    Access = GH_ParamAccess.item
                });
                // Same default priority of 15 as in the other states.
                this.RegisterInputParam(new Param_Integer()
                {
                    Name = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams8_Name,
                    NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams8_NickName,
                    Description = Resources.AC_CurtainWall_Frame_Settings_Comp_IParams8_Description
                }, new GH_Integer(AC_ConnectionPriority));

                this.RegisterInputParam(new Param_String()
                {
                    Name = Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.AC_CWFrame_Settings_Comp_ID_Description,
                    Optional = true
                });

                this.RegisterInputParam(new PersistentParams.AC_Property_Settings
                {
                    Name = Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });

                this.RegisterOutputParam(new PersistentParameters.Settings.CurtainWall_Frame()
                {
                    Name = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_Name,
                    NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_NickName,
                    Description = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_Description
                });

                this.RegisterOutputParam(new Param_String()
                {
                    Name = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams2_Name,
                    NickName = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams2_NickName,
                    Description = Resources.AC_CurtainWall_Frame_Settings_Comp_OParams2_Description
                });

                this.LibPart = libPart;
            }

            /// <summary>
            /// Only two number inputs exist in this state, so only indices 1 and 2 are cleared.
            /// </summary>
            protected override void ClearLibPartParams()
            {
                ((Param_Number)this.InputParams[1]).PersistentData.ClearData();
                ((Param_Number)this.InputParams[2]).PersistentData.ClearData();
            }

            /// <summary>
            /// Fills ac_frameDepth into 1 and ac_clampWidth into 2; a missing parameter becomes 0.
            /// </summary>
            protected override void UpdateLibpartParams()
            {
                // Updates the Latest Settings params based on the LibPart

                if (this.LibPart == null)
                    return;

                ((Param_Number)this.InputParams[1]).SetPersistentData(new GH_Number(this.LibPart.GetParameterValue<double>("ac_frameDepth").GetValueOrDefault(0)));
                ((Param_Number)this.InputParams[2]).SetPersistentData(new GH_Number(this.LibPart.GetParameterValue<double>("ac_clampWidth").GetValueOrDefault(0)));
            }

            /// <summary>
            /// Reads inputs 0 to 5 in registration order after the base solve; an input without
            /// data leaves the matching property unset.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                try
                {
                    Model.Settings.CurtainWall_Frame settingsOut = new Model.Settings.CurtainWall_Frame();

                    // Call parent solve instance (for LibParts)
                    base.SolveInstance(dataAccess);
                    settingsOut.LibPart = LibPart;

                    GH_String nameValue = null;
                    if (dataAccess.GetData(0, ref nameValue))
                        settingsOut.Name = nameValue.Value;

                    GH_Number gapDepthValue = null;
                    if (dataAccess.GetData(1, ref gapDepthValue))
                        settingsOut.GapDepth = gapDepthValue.Value;

                    GH_Number gapWidthValue = null;
                    if (dataAccess.GetData(2, ref gapWidthValue))
                        settingsOut.GapWidth = gapWidthValue.Value;

                    GH_Integer priorityValue = null;
                    if (dataAccess.GetData(3, ref priorityValue))
                        settingsOut.IntersectionPriority = priorityValue.Value;

                    GH_String idValue = null;
                    if (dataAccess.GetData(4, ref idValue))
                        settingsOut.Id = idValue.Value;

                    AC_PropertySettings propertySettings = null;
                    if (dataAccess.GetData(5, ref propertySettings))
                        settingsOut.PropertySettings = propertySettings.Value;

                    // Reached only when every read finished without an exception.
                    dataAccess.SetData(0, settingsOut);
                }
                catch (Exception)
                {
                    // Any exception leaves output 0 null.
                    dataAccess.SetData(0, null);
                    return;
                }
            }
        }

        #endregion GDLProfiled

        #endregion AC State Logic
    }
}
