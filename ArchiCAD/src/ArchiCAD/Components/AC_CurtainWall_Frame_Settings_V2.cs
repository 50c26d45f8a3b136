/*
 * Builds a curtain wall frame settings object for Grasshopper from inputs that are seeded with a
 * selected library part's parameter values. Three nested states are the switchable variants, and
 * each defines a different input layout and maps it onto a frame model. The outer component picks
 * the state from the part's frame type and butt-glazed flag. It re-checks the part whenever the
 * library changes, a connection is made or the component joins a document, and falls back to the
 * default frame part when the check fails. The active state is always treated as an
 * AC_SubComponent_GDL, so its LibPart is the state shared between the component and its variants.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

using GH_IO.Types;
using GH_IO.Serialization;

using ArchiCAD.Base;
using ArchiCAD.Dialogs;
using ArchiCAD.Model;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using ArchiCAD.Types;

namespace ArchiCAD.Components
{
    /// <summary>
    /// Component hidden from the toolbar that switches among three GDL-based variants, normal,
    /// without offset and profiled, according to the library part it holds. It also stores a
    /// settings version in the document.
    /// </summary>
    [Obsolete]
    public sealed class AC_CurtainWall_Frame_Settings_V2 : AC_StructuralSettingsComponent
    {
        /// <summary>
        /// Default value placed in each variant's intersection priority input, so that input has
        /// data even when nothing is wired to it.
        /// </summary>
        private const int AC_ConnectionPriority = 15;

        /// <summary>
        /// Written by Write under the "AC_CwFrameSettingsComponent" key, so saved documents carry
        /// version 2.0.0 of these settings.
        /// </summary>
        private readonly GH_Version mVersion;

        protected override Bitmap Icon => ImageResources.Settings_CWFrame_General;

        public override Guid ComponentGuid => new Guid("{E919170F-ABB1-4A09-AA9D-2278A650E7E0}");

        /// <summary>
        /// Hidden exposure keeps the component out of the toolbar, while documents that already
        /// contain it still load and solve.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        /// <summary>
        /// Passes the normal variant as the initial state type, so a new component starts with the
        /// ten-input layout until a library part selects another variant.
        /// </summary>
        public AC_CurtainWall_Frame_Settings_V2()
          : base(
                Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_Name,
                Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_NickName,
                Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Settings,
                typeof(AC_CurtainWall_GDLNormal))
        {
            mVersion = new GH_Version(2, 0, 0);
            // Subscribes to the shared library and connection managers. Both handlers are removed
            // when the component leaves its document or the document closes.
            AC_LibPartManager.Instance.LibPartsChanged += OnLibPartsChangedEvent;
            AC_ConnectionManager.Instance.ConnectionChangedEvent += ValidateOnConnectionChanged;
        }

        /// <summary>
        /// Detaches both handlers from the singleton managers. Removing a handler that is no longer
        /// subscribed has no effect, so running this after UnsubscribeManagers has already run does
        /// nothing further.
        /// </summary>
        ~AC_CurtainWall_Frame_Settings_V2()
        {
            AC_LibPartManager.Instance.LibPartsChanged -= OnLibPartsChangedEvent;
            AC_ConnectionManager.Instance.ConnectionChangedEvent -= ValidateOnConnectionChanged;
        }

        /// <summary>
        /// Any change in the shared library may remove or alter the active part, so it is
        /// re-validated. The method is async void because it is an event handler, so the caller
        /// does not wait for validation to finish.
        /// </summary>
        private async void OnLibPartsChangedEvent(object sender, EventArgs args)
        {
            await ValidateLibPart();
        }

        /// <summary>
        /// Validation runs only when a connection is established. A disconnect leaves the current
        /// part untouched, because the library cannot be queried without a connection.
        /// </summary>
        private async void ValidateOnConnectionChanged(object sender, ConnectionChangedEventArgs args)
        {
            if (args.IsConnected)
                await ValidateLibPart();
        }

        /// <summary>
        /// Opens the part selector filtered to curtain wall frames, with the current part
        /// preselected. Any result other than Cancel switches to the chosen part without forcing,
        /// so the state switch may keep existing input data.
        /// </summary>
        private async void OnSelectLibPartClick(object sender, EventArgs args)
        {
            AC_LibPart_Selector libPartSelector = new AC_LibPart_Selector(
                AC_Elem_Type.CurtainWall_Frame,
                ((AC_SubComponent_GDL)StateManager.ActiveState).LibPart);
            AC_Selector_Result result = await libPartSelector.ShowAsync();
            if (result != AC_Selector_Result.Cancel)
                SwitchToLibPart(libPartSelector.Selected, false);
        }

        /// <summary>
        /// Maps a library part to one of the three variants. The frame type and beam profile
        /// parameters decide the variant, and force is passed on for the normal and without-offset
        /// cases. A null part, or a part with no frame type, leaves the current state unchanged.
        /// </summary>
        private void SwitchToLibPart(AC_LibPart libPart, bool force)
        {
            if (libPart == null)
                return;
            // GetParameterValue returns a nullable value, so a part that lacks the parameter gives
            // null rather than 0. The checks below rely on that difference.
            int? frameType = libPart.GetParameterValue<int>("ac_iCWFrameType");
            int? beamProfile = libPart.GetParameterValue<int>("ac_beamProfileID");
            bool isButtGlazed = libPart.IsButtGlazed;
            // Frame type 4 selects the profiled variant unless the beam profile ID is exactly 0. A
            // missing profile ID also selects profiled, because the negated test is then true.
            // This switch never forces. Example: type 4 with profile 7 goes to profiled. Type 4
            // with profile 0 falls through to the switch, which has no case 4, so the state stays
            // as it is.
            if (frameType.HasValue && frameType.GetValueOrDefault() == 4 && !(beamProfile.HasValue && beamProfile.GetValueOrDefault() == 0))
            {
                SwitchToState(typeof(AC_CurtainWall_GDLProfiled), libPart, false);
            }
            else if (frameType.HasValue)
            {
                // Only values 0 to 3 are handled. Any other frame type, such as 5, leaves the
                // current state and part unchanged.
                switch (frameType.GetValueOrDefault())
                {
                    case 0:
                        SwitchToState(typeof(AC_CurtainWall_GDLNormal), libPart, force);
                        break;
                    case 1:
                        SwitchToState(typeof(AC_CurtainWall_GDLWithoutOffset), libPart, force);
                        break;
                    case 2:
                        // Types 2 and 3 share a rule: a butt-glazed part uses the without-offset
                        // layout, and any other part uses the normal layout. For example, type 3
                        // with IsButtGlazed true switches to AC_CurtainWall_GDLWithoutOffset.
                        SwitchToState(isButtGlazed ? typeof(AC_CurtainWall_GDLWithoutOffset) : typeof(AC_CurtainWall_GDLNormal), libPart, force);
                        break;
                    case 3:
                        SwitchToState(isButtGlazed ? typeof(AC_CurtainWall_GDLWithoutOffset) : typeof(AC_CurtainWall_GDLNormal), libPart, force);
                        break;
                }
            }
        }

        /// <summary>
        /// Checks that the active state's part is still valid in the library and replaces it with
        /// the default frame part if it is not. It returns early when there is no state or no part
        /// yet, because CollectData loads the default part in that case.
        /// </summary>
        private async Task ValidateLibPart()
        {
            if (StateManager.ActiveState == null)
                return;
            AC_LibPart activeLibPart = ((AC_SubComponent_GDL)StateManager.ActiveState).LibPart;
            if (activeLibPart == null)
                return;
            // The manager returns the validated part. Null or IsValid false both count as failure
            // and trigger the fallback.
            AC_LibPart validatedLibPart = await AC_LibPartManager.Instance.ValidateLibPart(activeLibPart);
            if (validatedLibPart == null || !validatedLibPart.IsValid)
            {
                // The fallback is forced, so the switch to the default part happens even if its
                // type maps to the variant already active. A null default part makes
                // SwitchToLibPart return without any change.
                validatedLibPart = await AC_LibPartManager.Instance.GetDefaultLibPartAsync(AC_Elem_Type.CurtainWall_Frame);
                SwitchToLibPart(validatedLibPart, true);
            }
        }

        /// <summary>
        /// Adds the library part selector item between two separators. The item is enabled only
        /// when a connection is available and the active state already holds a part, because the
        /// selector opens with that part preselected.
        /// </summary>
        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            base.AppendAdditionalComponentMenuItems(menu);
            GH_DocumentObject.Menu_AppendSeparator((ToolStrip)menu);
            GH_DocumentObject.Menu_AppendItem((ToolStrip)menu, Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_ContextMenu_LibPart, new EventHandler(OnSelectLibPartClick), this.IsConnectionEnabled && ((AC_SubComponent_GDL)StateManager.ActiveState).LibPart != null);
            GH_DocumentObject.Menu_AppendSeparator((ToolStrip)menu);
        }

        /// <summary>
        /// Registers the handlers again for the document the component has joined and validates the
        /// part if a connection exists. It is async void, so base registration completes before
        /// validation starts, and the caller does not wait for the validation.
        /// </summary>
        public override async void AddedToDocument(GH_Document document)
        {
            base.AddedToDocument(document);
            // The constructor has already subscribed, and adding a C# event handler twice makes it
            // run twice. Removing first ensures each handler is registered once, however often the
            // component is added.
            UnsubscribeManagers();
            AC_LibPartManager.Instance.LibPartsChanged += OnLibPartsChangedEvent;
            AC_ConnectionManager.Instance.ConnectionChangedEvent += ValidateOnConnectionChanged;
            // Without a connection the library cannot be queried, so validation waits for
            // ValidateOnConnectionChanged instead.
            if (IsConnectionEnabled)
                await ValidateLibPart();
        }

        /// <summary>
        /// Handlers are removed before the base removal, so no library or connection event reaches
        /// a component that is leaving its document.
        /// </summary>
        public override void RemovedFromDocument(GH_Document document)
        {
            UnsubscribeManagers();
            base.RemovedFromDocument(document);
        }

        /// <summary>
        /// Only the Close context detaches the handlers. Other context changes keep them, so the
        /// component keeps reacting while the document stays open.
        /// </summary>
        public override void DocumentContextChanged(GH_Document document, GH_DocumentContext context)
        {
            base.DocumentContextChanged(document, context);
            if (context == GH_DocumentContext.Close)
                UnsubscribeManagers();
        }

        /// <summary>
        /// Shared by AddedToDocument, RemovedFromDocument and DocumentContextChanged, so the two
        /// managers always lose both handlers together.
        /// </summary>
        private void UnsubscribeManagers()
        {
            AC_LibPartManager.Instance.LibPartsChanged -= OnLibPartsChangedEvent;
            AC_ConnectionManager.Instance.ConnectionChangedEvent -= ValidateOnConnectionChanged;
        }

        /// <summary>
        /// The override is async void, so the await on the default part returns control to
        /// Grasshopper before the part arrives. Without a connection, data is collected through the
        /// base as usual.
        /// </summary>
        public override async void CollectData()
        {
            if (!IsConnectionEnabled)
            {
                base.CollectData();
            }
            else if (((AC_SubComponent_GDL)StateManager.ActiveState).LibPart == null)
            {
                // With no library part yet, this branch loads the default part, stores it on the
                // active state and re-solves through AC_Utility.Invoke. It does not call
                // base.CollectData in this pass. The second pass sees a non-null LibPart and
                // collects normally. If no default part is found, no re-solve is triggered.
                this.Phase = GH_SolutionPhase.Collecting;
                AC_SubComponent_GDL activeState = (AC_SubComponent_GDL)StateManager.ActiveState;
                AC_LibPart defaultLibPart = await AC_LibPartManager.Instance.GetDefaultLibPartAsync(AC_Elem_Type.CurtainWall_Frame);
                activeState.LibPart = defaultLibPart;
                // A null default part leaves LibPart null, so the next solution takes this branch
                // again instead of re-solving now.
                if (defaultLibPart != null)
                    AC_Utility.Invoke(new Action(() => this.ExpireSolution(true)));
            }
            else
                base.CollectData();
        }

        /// <summary>
        /// Both the success path and the tolerated exception path end in base.Read, so the stored
        /// state is read in either case.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The version is read under the same key that Write uses. A NullReferenceException
                // here (older files) is tolerated, and the base state is still read.
                reader.GetVersion("AC_CwFrameSettingsComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }
            return base.Read(reader);
        }

        /// <summary>
        /// The version is written before the base state, under the same key that Read looks up.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            writer.SetVersion("AC_CwFrameSettingsComponent", mVersion);
            return base.Write(writer);
        }

        /// <summary>
        /// Normal variant with ten inputs: name, five numbers, priority, ID, renovation status and
        /// property settings. Inputs 1 to 5 are seeded from the library part, and input 3 feeds the
        /// second side value that only this variant reads.
        /// </summary>
        private sealed class AC_CurtainWall_GDLNormal : AC_SubComponent_GDL
        {
            public override string Description => Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_Description;

            public override Guid Guid => new Guid("62CBCA79-E0EB-4C85-BAB8-CD0A7A446861");

            public override Bitmap Icon => ImageResources.Settings_CWFrame_General;

            public override string Name => Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_Name;

            public override string NickName => Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_NickName;

            public AC_CurtainWall_GDLNormal(Guid parentGuid)
              : this(parentGuid, null)
            {
            }

            /// <summary>
            /// The single-argument constructor passes null, so a state built that way has no part
            /// until one is assigned later.
            /// </summary>
            public AC_CurtainWall_GDLNormal(Guid parentGuid, AC_LibPart libPart)
              : base(parentGuid)
            {
                // Input 0 is the name. SolveInstance reads inputs by position, so this
                // registration order must match the indices used there.
                RegisterInputParam(new Param_String
                {
                    Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams9_Name,
                    NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams9_NickName,
                    Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams9_Description
                });
                // Input 1 is the full frame width, which SolveInstance splits evenly between the
                // inside and outside widths.
                RegisterInputParam(new Param_Number
                {
                    Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams1_Name,
                    NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams1_NickName,
                    Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams1_Description,
                    Access = GH_ParamAccess.item
                });
                RegisterInputParam(new Param_Number
                {
                    Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams2_Name,
                    NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams2_NickName,
                    Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams2_Description,
                    Access = GH_ParamAccess.item
                });
                // Input 3 exists only in this variant. It carries the second value passed to
                // SetB1B2, and every input after it sits one index higher than in the
                // without-offset variant.
                RegisterInputParam(new Param_Number
                {
                    Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams3_Name,
                    NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams3_NickName,
                    Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams3_Description,
                    Access = GH_ParamAccess.item
                });
                RegisterInputParam(new Param_Number
                {
                    Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_Name,
                    NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_NickName,
                    Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_Description,
                    Access = GH_ParamAccess.item
                });
                RegisterInputParam(new Param_Number
                {
                    Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_Name,
                    NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_NickName,
                    Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_Description,
                    Access = GH_ParamAccess.item
                });
                // Input 6, the intersection priority, starts with persistent data of 15 from
                // AC_ConnectionPriority, so GetData succeeds even when the input is not wired.
                RegisterInputParam((GH_PersistentParam<GH_Integer>)new Param_Integer()
                {
                    Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams8_Name,
                    NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams8_NickName,
                    Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams8_Description
                }, new GH_Integer(AC_ConnectionPriority));
                // Inputs 7 to 9 are optional. Leaving them empty does not stop the solution, and
                // the matching frame fields are simply left unset.
                RegisterInputParam(new Param_String
                {
                    Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.Resources.AC_CWFrame_Settings_Comp_ID_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Integer()
                {
                    Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.Resources.AC_CWFrame_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                });
                RegisterInputParam(new PersistentParams.AC_Property_Settings
                {
                    Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });
                // Output 0 receives the frame object, or null on failure. Output 1 is registered
                // here but is not written by this class's SolveInstance.
                RegisterOutputParam(new CurtainWall_Frame
                {
                    Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_Name,
                    NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_NickName,
                    Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_Description
                });
                RegisterOutputParam(new Param_String
                {
                    Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_OParams2_Name,
                    NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_OParams2_NickName,
                    Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_OParams2_Description
                });
                // The part is assigned only after every input exists, because UpdateLibpartParams
                // refers to inputs by index.
                LibPart = libPart;
            }

            /// <summary>
            /// Clears exactly the five numeric inputs (indices 1 to 5) that UpdateLibpartParams
            /// fills. Name, priority and the optional inputs keep their data when the part changes.
            /// </summary>
            protected override void ClearLibPartParams()
            {
                ((GH_PersistentParam<GH_Number>)(Param_Number)InputParams[1]).PersistentData.ClearData();
                ((GH_PersistentParam<GH_Number>)(Param_Number)InputParams[2]).PersistentData.ClearData();
                ((GH_PersistentParam<GH_Number>)(Param_Number)InputParams[3]).PersistentData.ClearData();
                ((GH_PersistentParam<GH_Number>)(Param_Number)InputParams[4]).PersistentData.ClearData();
                ((GH_PersistentParam<GH_Number>)(Param_Number)InputParams[5]).PersistentData.ClearData();
            }

            /// <summary>
            /// Copies library parameters into the persistent data of the numeric inputs. A
            /// parameter the part lacks becomes 0.0 through GetValueOrDefault, not an empty input.
            /// With no part, the inputs keep whatever data they hold.
            /// </summary>
            protected override void UpdateLibpartParams()
            {
                if (LibPart == null)
                    return;
                ((GH_PersistentParam<GH_Number>)(Param_Number)InputParams[1]).SetPersistentData(new GH_Number(LibPart.GetParameterValue<double>("ac_frameWidth").GetValueOrDefault()));
                ((GH_PersistentParam<GH_Number>)(Param_Number)InputParams[2]).SetPersistentData(new GH_Number(LibPart.GetParameterValue<double>("ac_frameDepth").GetValueOrDefault()));
                ((GH_PersistentParam<GH_Number>)(Param_Number)InputParams[3]).SetPersistentData(new GH_Number(LibPart.GetParameterValue<double>("ac_frameOffsetSide").GetValueOrDefault()));
                ((GH_PersistentParam<GH_Number>)(Param_Number)InputParams[4]).SetPersistentData(new GH_Number(LibPart.GetParameterValue<double>("ac_frameDepth").GetValueOrDefault()));
                ((GH_PersistentParam<GH_Number>)(Param_Number)InputParams[5]).SetPersistentData(new GH_Number(LibPart.GetParameterValue<double>("ac_clampWidth").GetValueOrDefault()));
            }

            /// <summary>
            /// Reads each input by index into a new frame model and sets it on output 0. Inputs
            /// with no data leave their field at the model's default, and any exception sets output
            /// 0 to null.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                try
                {
                    ArchiCAD.Model.Settings.CurtainWall_Frame frame = new ArchiCAD.Model.Settings.CurtainWall_Frame();
                    // The base solve runs after the model is created and before any input is read,
                    // and the frame takes the state's current LibPart.
                    base.SolveInstance(dataAccess);
                    frame.LibPart = LibPart;
                                        GH_String name = null;
                    if (dataAccess.GetData<GH_String>(0, ref name))
                        frame.Name = name.Value;
                                        GH_Number frameWidth = null;
                    if (dataAccess.GetData<GH_Number>(1, ref frameWidth))
                    {
                        // The width is shared evenly. For example, an input of 80 gives
                        // InsideWidth 40 and OutsideWidth 40. Without width data, neither field is
                        // set.
                        frame.InsideWidth = (frameWidth.Value / 2.0);
                        frame.OutsideWidth = (frameWidth.Value / 2.0);
                    }
                                        GH_Number b1 = null;
                    // The return value is ignored here. An empty input leaves b1 null, which
                    // becomes a null double? and is passed on to SetB1B2 as "no value".
                    dataAccess.GetData<GH_Number>(2, ref b1);
                    double? b1Value = (b1 != null ? new double?(b1.Value) : new double?());
                                        GH_Number b2 = null;
                    dataAccess.GetData<GH_Number>(3, ref b2);
                    double? b2Value = (b2 != null ? new double?(b2.Value) : new double?());
                    // Both values go through one call even when either is null, so the model gets
                    // the pair together rather than as separate property assignments.
                    frame.SetB1B2(b1Value, b2Value);
                                        GH_Number frameDepth = null;
                    if (dataAccess.GetData<GH_Number>(4, ref frameDepth))
                        frame.GapDepth = (frameDepth.Value);
                                        GH_Number gapWidth = null;
                    if (dataAccess.GetData<GH_Number>(5, ref gapWidth))
                        frame.GapWidth = (gapWidth.Value);
                                        GH_Integer priority = null;
                    // Because of the persistent default, this normally yields 15 unless the user
                    // changes or clears the input.
                    if (dataAccess.GetData<GH_Integer>(6, ref priority))
                        frame.IntersectionPriority = (priority.Value);
                                        GH_String id = null;
                    if (dataAccess.GetData<GH_String>(7, ref id))
                        frame.Id = id.Value;
                                        GH_Integer renovationStatus = null;
                    if (dataAccess.GetData<GH_Integer>(8, ref renovationStatus))
                        frame.RenovationStatus = renovationStatus.Value;
                                        AC_PropertySettings property = null;
                    if (dataAccess.GetData<AC_PropertySettings>(9, ref property))
                        frame.PropertySettings = property.Value;
                    // Only the frame is written. An exception in any read above skips this line
                    // and goes to the catch block.
                    dataAccess.SetData(0, frame);
                }
                catch (Exception)
                {
                    // Any failure, including from the base solve or the model setters, gives a
                    // null frame instead of stopping the solution.
                    dataAccess.SetData(0, null);
                }
            }
        }

        /// <summary>
        /// Variant without offset, with nine inputs: it drops the second side input of the normal
        /// variant, so every input from frame depth on sits one index lower. The second value
        /// passed to SetB1B2 is fixed at zero.
        /// </summary>
        private sealed class AC_CurtainWall_GDLWithoutOffset : AC_SubComponent_GDL
        {
            public override string Description => Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_Description;

            public override Guid Guid => new Guid("64A88464-CAF4-43BD-B8D9-5437C7F08ADF");

            public override Bitmap Icon => ImageResources.Settings_CWFrame_General;

            public override string Name => Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_Name;

            public override string NickName => Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_NickName;

            public AC_CurtainWall_GDLWithoutOffset(Guid parentGuid)
              : this(parentGuid, null)
            {
            }

            public AC_CurtainWall_GDLWithoutOffset(Guid parentGuid, AC_LibPart libPart)
              : base(parentGuid)
            {
                RegisterInputParam(new Param_String
                {
                    Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams9_Name,
                    NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams9_NickName,
                    Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams9_Description
                });
                // Input 1 is the full width and is split in half as in the normal variant.
                RegisterInputParam(new Param_Number
                {
                    Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams1_Name,
                    NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams1_NickName,
                    Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams1_Description,
                    Access = GH_ParamAccess.item
                });
                RegisterInputParam(new Param_Number
                {
                    Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams2_Name,
                    NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams2_NickName,
                    Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams2_Description,
                    Access = GH_ParamAccess.item
                });
                // Input 3 here carries the same depth parameter that sits at index 4 in the normal
                // variant. Indices in SolveInstance and in both parameter methods must follow this
                // shifted order.
                RegisterInputParam(new Param_Number
                {
                    Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_Name,
                    NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_NickName,
                    Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_Description,
                    Access = GH_ParamAccess.item
                });
                RegisterInputParam(new Param_Number
                {
                    Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_Name,
                    NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_NickName,
                    Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_Description,
                    Access = GH_ParamAccess.item
                });
                // Input 5, the priority, again defaults to 15.
                RegisterInputParam((GH_PersistentParam<GH_Integer>)new Param_Integer()
                {
                    Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams8_Name,
                    NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams8_NickName,
                    Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams8_Description
                }, new GH_Integer(AC_ConnectionPriority));
                // Inputs 6 to 8 are optional and map to ID, renovation status and property
                // settings.
                RegisterInputParam(new Param_String
                {
                    Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.Resources.AC_CWFrame_Settings_Comp_ID_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Integer()
                {
                    Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.Resources.AC_CWFrame_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                });
                RegisterInputParam(new PersistentParams.AC_Property_Settings
                {
                    Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });
                RegisterOutputParam(new CurtainWall_Frame
                {
                    Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_Name,
                    NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_NickName,
                    Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_Description
                });
                RegisterOutputParam(new Param_String
                {
                    Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_OParams2_Name,
                    NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_OParams2_NickName,
                    Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_OParams2_Description
                });
                LibPart = libPart;
            }

            /// <summary>
            /// Clears the four numeric inputs, indices 1 to 4, which match the four values set in
            /// UpdateLibpartParams.
            /// </summary>
            protected override void ClearLibPartParams()
            {
                ((GH_PersistentParam<GH_Number>)(Param_Number)InputParams[1]).PersistentData.ClearData();
                ((GH_PersistentParam<GH_Number>)(Param_Number)InputParams[2]).PersistentData.ClearData();
                ((GH_PersistentParam<GH_Number>)(Param_Number)InputParams[3]).PersistentData.ClearData();
                ((GH_PersistentParam<GH_Number>)(Param_Number)InputParams[4]).PersistentData.ClearData();
            }

            /// <summary>
            /// Same source parameters as the normal variant but without the offset side. Index 3
            /// takes the depth value and index 4 takes the clamp width. Missing parameters give
            /// 0.0.
            /// </summary>
            protected override void UpdateLibpartParams()
            {
                if (LibPart == null)
                    return;
                ((GH_PersistentParam<GH_Number>)(Param_Number)InputParams[1]).SetPersistentData(new GH_Number(LibPart.GetParameterValue<double>("ac_frameWidth").GetValueOrDefault()));
                ((GH_PersistentParam<GH_Number>)(Param_Number)InputParams[2]).SetPersistentData(new GH_Number(LibPart.GetParameterValue<double>("ac_frameDepth").GetValueOrDefault()));
                ((GH_PersistentParam<GH_Number>)(Param_Number)InputParams[3]).SetPersistentData(new GH_Number(LibPart.GetParameterValue<double>("ac_frameDepth").GetValueOrDefault()));
                ((GH_PersistentParam<GH_Number>)(Param_Number)InputParams[4]).SetPersistentData(new GH_Number(LibPart.GetParameterValue<double>("ac_clampWidth").GetValueOrDefault()));
            }

            /// <summary>
            /// Same flow as the normal variant, with every index from 3 on one lower. For example,
            /// priority is read from input 5 instead of 6.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                try
                {
                    ArchiCAD.Model.Settings.CurtainWall_Frame frame = new ArchiCAD.Model.Settings.CurtainWall_Frame();
                    base.SolveInstance(dataAccess);
                    frame.LibPart = LibPart;
                                        GH_String name = null;
                    if (dataAccess.GetData<GH_String>(0, ref name))
                        frame.Name = name.Value;
                                        GH_Number frameWidth = null;
                    if (dataAccess.GetData<GH_Number>(1, ref frameWidth))
                    {
                        frame.InsideWidth = (frameWidth.Value / 2.0);
                        frame.OutsideWidth = (frameWidth.Value / 2.0);
                    }
                                        GH_Number b1 = null;
                    dataAccess.GetData<GH_Number>(2, ref b1);
                    double? b1Value = (b1 != null ? new double?(b1.Value) : new double?());
                    // The second value is always 0.0 here, never null, so the model gets an
                    // explicit zero for the side this layout has no input for. An empty input 2
                    // still passes null as the first value.
                    frame.SetB1B2(b1Value, new double?(0.0));
                                        GH_Number frameDepth = null;
                    // Index 3 is the depth input in this layout. Reading index 4 here would pick
                    // up the gap width instead.
                    if (dataAccess.GetData<GH_Number>(3, ref frameDepth))
                        frame.GapDepth = (frameDepth.Value);
                                        GH_Number gapWidth = null;
                    if (dataAccess.GetData<GH_Number>(4, ref gapWidth))
                        frame.GapWidth = (gapWidth.Value);
                                        GH_Integer priority = null;
                    if (dataAccess.GetData<GH_Integer>(5, ref priority))
                        frame.IntersectionPriority = (priority.Value);
                                        GH_String id = null;
                    if (dataAccess.GetData<GH_String>(6, ref id))
                        frame.Id = id.Value;
                                        GH_Integer renovationStatus = null;
                    if (dataAccess.GetData<GH_Integer>(7, ref renovationStatus))
                        frame.RenovationStatus = renovationStatus.Value;
                                        AC_PropertySettings property = null;
                    if (dataAccess.GetData<AC_PropertySettings>(8, ref property))
                        frame.PropertySettings = property.Value;
                    // As in the normal variant, output 0 gets the frame, and the catch below
                    // replaces it with null on any exception.
                    dataAccess.SetData(0, frame);
                }
                catch (Exception)
                {
                    dataAccess.SetData(0, null);
                }
            }
        }

        /// <summary>
        /// Profiled variant, used for frame type 4 with a beam profile other than 0. It has seven
        /// inputs with no width and no side values, so the model's width fields and SetB1B2 are
        /// never set here.
        /// </summary>
        private sealed class AC_CurtainWall_GDLProfiled : AC_SubComponent_GDL
        {
            public override string Description => Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_Description;

            public override Guid Guid => new Guid("80879093-C545-4229-BFEF-6C1EFB07FFCC");

            public override Bitmap Icon => ImageResources.Settings_CWFrame_General;

            public override string Name => Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_Name;

            public override string NickName => Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_NickName;

            public AC_CurtainWall_GDLProfiled(Guid parentGuid)
              : this(parentGuid, null)
            {
            }

            public AC_CurtainWall_GDLProfiled(Guid parentGuid, AC_LibPart libPart)
              : base(parentGuid)
            {
                // Input 0 is the name. The numeric inputs start at 1 and are only depth and gap
                // width.
                RegisterInputParam(new Param_String
                {
                    Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams9_Name,
                    NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams9_NickName,
                    Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams9_Description
                });
                // Inputs 1 and 2 take the depth and clamp width parameters, the last two numeric
                // inputs of the other variants.
                RegisterInputParam(new Param_Number
                {
                    Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_Name,
                    NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_NickName,
                    Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_Description,
                    Access = GH_ParamAccess.item
                });
                RegisterInputParam(new Param_Number
                {
                    Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_Name,
                    NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_NickName,
                    Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_Description,
                    Access = GH_ParamAccess.item
                });
                // Input 3 is the priority with the default of 15. ID, renovation status and
                // property settings follow at 4 to 6.
                RegisterInputParam((GH_PersistentParam<GH_Integer>)new Param_Integer()
                {
                    Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams8_Name,
                    NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams8_NickName,
                    Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams8_Description
                }, new GH_Integer(AC_ConnectionPriority));
                RegisterInputParam(new Param_String
                {
                    Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.Resources.AC_CWFrame_Settings_Comp_ID_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Integer()
                {
                    Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.Resources.AC_CWFrame_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                });
                RegisterInputParam(new PersistentParams.AC_Property_Settings
                {
                    Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });
                RegisterOutputParam(new CurtainWall_Frame
                {
                    Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_Name,
                    NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_NickName,
                    Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_Description
                });
                RegisterOutputParam(new Param_String
                {
                    Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_OParams2_Name,
                    NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_OParams2_NickName,
                    Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_OParams2_Description
                });
                LibPart = libPart;
            }

            /// <summary>
            /// Only inputs 1 and 2 are part-driven in this layout, so only they are cleared.
            /// </summary>
            protected override void ClearLibPartParams()
            {
                ((GH_PersistentParam<GH_Number>)(Param_Number)InputParams[1]).PersistentData.ClearData();
                ((GH_PersistentParam<GH_Number>)(Param_Number)InputParams[2]).PersistentData.ClearData();
            }

            /// <summary>
            /// Copies depth and clamp width from the part into inputs 1 and 2, using 0.0 for a
            /// missing parameter. With no part, the inputs keep their data.
            /// </summary>
            protected override void UpdateLibpartParams()
            {
                if (LibPart == null)
                    return;
                ((GH_PersistentParam<GH_Number>)(Param_Number)InputParams[1]).SetPersistentData(new GH_Number(LibPart.GetParameterValue<double>("ac_frameDepth").GetValueOrDefault()));
                ((GH_PersistentParam<GH_Number>)(Param_Number)InputParams[2]).SetPersistentData(new GH_Number(LibPart.GetParameterValue<double>("ac_clampWidth").GetValueOrDefault()));
            }

            /// <summary>
            /// Builds the frame from the seven inputs. The width fields and SetB1B2 are left at the
            /// model's defaults because this layout has no inputs for them.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                try
                {
                    ArchiCAD.Model.Settings.CurtainWall_Frame frame = new ArchiCAD.Model.Settings.CurtainWall_Frame();
                    base.SolveInstance(dataAccess);
                    frame.LibPart = LibPart;
                                        GH_String name = null;
                    if (dataAccess.GetData<GH_String>(0, ref name))
                        frame.Name = name.Value;
                                        GH_Number frameDepth = null;
                    // Index 1 holds the depth and sets GapDepth, matching the depth input of the
                    // other variants.
                    if (dataAccess.GetData<GH_Number>(1, ref frameDepth))
                        frame.GapDepth = frameDepth.Value;
                                        GH_Number gapWidth = null;
                    if (dataAccess.GetData<GH_Number>(2, ref gapWidth))
                        frame.GapWidth = gapWidth.Value;
                                        GH_Integer priority = null;
                    if (dataAccess.GetData<GH_Integer>(3, ref priority))
                        frame.IntersectionPriority = priority.Value;
                                        GH_String id = null;
                    if (dataAccess.GetData<GH_String>(4, ref id))
                        frame.Id = id.Value;
                                        GH_Integer renovationStatus = null;
                    if (dataAccess.GetData<GH_Integer>(5, ref renovationStatus))
                        frame.RenovationStatus = renovationStatus.Value;
                                        AC_PropertySettings property = null;
                    if (dataAccess.GetData<AC_PropertySettings>(6, ref property))
                        frame.PropertySettings = property.Value;
                    // On success output 0 gets the frame. Any exception above leads to null on
                    // output 0 instead.
                    dataAccess.SetData(0, frame);
                }
                catch (Exception)
                {
                    dataAccess.SetData(0, null);
                }
            }
        }
    }
}
