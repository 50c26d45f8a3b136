/*
 * Two abstract Grasshopper component bases. AC_SettingsComponent tracks the connection state
 * reported by PelbeRenManager and flags an error when the connection is lost. It keeps its event
 * subscriptions in step with the document: they are attached when the component is added or the
 * document opens, and detached when it is removed or the document closes.
 * AC_StructuralSettingsComponent adds a state held by an AC_ParamServer. The active state supplies
 * the displayed names and the solve, and it is saved by type name and rebuilt on read. Exceptions
 * thrown inside a state surface as an error message and a null first output.
 */
using System;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper;
using Grasshopper.Kernel;

namespace PelbeRen
{
	/// <summary>
	/// Component that manages connectivity.
	/// </summary>
	public abstract class AC_SettingsComponent : GH_Component, IAC_Connection
	{
		/// <summary>
		/// Version 1.0.0, written under the AC_BaseComponent key.
		/// </summary>
		private readonly GH_Version mVersion;
		//==========================================================================================================
		public bool IsConnected
		{
			// True until a connection change event reports otherwise.
			get { return mIsConnected; }
		}
		//==========================================================================================================
		public string IsConnectedWhyNot
		{
			// Returns the same connection error text whatever the current state is.
			get { return Resources.Resources.Connection_Error; }
		}
		public override bool IsPreviewCapable
		{
			get { return false; }
		}

		//==========================================================================================================
		public override Guid ComponentGuid
		{
			// Returns Guid.Empty here; concrete components such as AC_ExtShellSettingsComponent
			// return their own fixed Guid.
			get { return Guid.Empty; }
		}
		//==========================================================================================================
		//==========================================================================================================
		private bool mIsConnected = true;

		//==========================================================================================================
		//==========================================================================================================
		//==========================================================================================================
		protected AC_SettingsComponent(string name, string nickname, string description, string category, string subCategory)
			: base(name, nickname, description, category, subCategory)
		{
			mVersion = new GH_Version(1, 0, 0);
			// Subscribing here covers the component before it joins a document. AttachEvents later
			// removes these handlers before adding them again, so they are not registered twice.
			CentralSettings.CanvasFullNamesChanged += FullNamesChanged;
			PelbeRenManager.Instance.ConnectionChangedEvent += OnConnectionChangedEvent;
		}
		//==========================================================================================================
		~AC_SettingsComponent()
		{
			CentralSettings.CanvasFullNamesChanged -= FullNamesChanged;
			PelbeRenManager.Instance.ConnectionChangedEvent -= OnConnectionChangedEvent;
		}
		//==========================================================================================================
		private void AttachEvents()
		{
			// Detaching first means repeated calls leave exactly one subscription per event. A
			// delegate added twice would run twice, so without this the constructor's subscription
			// plus AddedToDocument would fire every handler twice.
			DetachEvents();
			CentralSettings.CanvasFullNamesChanged += FullNamesChanged;
			PelbeRenManager.Instance.ConnectionChangedEvent += OnConnectionChangedEvent;
		}
		//==========================================================================================================
		private void DetachEvents()
		{
			CentralSettings.CanvasFullNamesChanged -= FullNamesChanged;
			PelbeRenManager.Instance.ConnectionChangedEvent -= OnConnectionChangedEvent;
		}
		//==========================================================================================================
		public override void AddedToDocument(GH_Document document)
		{
			base.AddedToDocument(document);
			AttachEvents();
		}
		//==========================================================================================================
		public override void RemovedFromDocument(GH_Document document)
		{
			DetachEvents();
			base.RemovedFromDocument(document);
		}
		//==========================================================================================================
		public override void DocumentContextChanged(GH_Document document, GH_DocumentContext context)
		{
			base.DocumentContextChanged(document, context);
			// Closing a document drops the subscriptions and opening it restores them, so
			// components of a closed document stop reacting to name and connection changes.
			if (context == GH_DocumentContext.Close)
				DetachEvents();
			else if (context == GH_DocumentContext.Open)
				AttachEvents();
		}
		//==========================================================================================================
		private void OnConnectionChangedEvent(object sender, ConnectionChangedEventArgs args)
		{
			// The flag follows every event. Only a lost connection adds an error message and
			// redraws; a restored connection just sets the flag back to true.
			mIsConnected = args.ConnectionState;
			if (!mIsConnected)
			{
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, Resources.Resources.Connection_Error);
				OnDisplayExpired(true);
			}
		}
		//==========================================================================================================
		//==========================================================================================================
		//==========================================================================================================
		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
		}

		/// <summary>
		/// These are empty hooks. AC_StructuralSettingsComponent seals them and routes the solve to
		/// its active state.
		/// </summary>
		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
		}

		//==========================================================================================================
		protected override void BeforeSolveInstance()
		{
		}

		protected override void SolveInstance(IGH_DataAccess DA)
		{
		}

		protected override void AfterSolveInstance()
		{
		}
		//==========================================================================================================
		protected virtual void FullNamesChanged()
		{
		}
		//==========================================================================================================
		public override bool Write(GH_IWriter writer)
		{
			// Each level of the hierarchy writes its own version key and then calls base.Write, so
			// one writer carries one key per level.
			writer.SetVersion("AC_BaseComponent", mVersion);

			return base.Write(writer);
		}
		//==========================================================================================================
		public override bool Read(GH_IReader reader)
		{
			try
			{
				// Only a NullReferenceException is swallowed; any other exception propagates, and
				// base.Read runs after a swallowed one.
				GH_Version version = reader.GetVersion("AC_BaseComponent");
				switch (version.major)
				{
				}
			}
			catch (Exception readEx)
			{
				if (readEx.GetType() != typeof(System.NullReferenceException))
					throw;
			}
			return base.Read(reader);
		}
		//==========================================================================================================
	}

	/// <summary>
	/// Component that manages connectivity and states.
	/// </summary>
	public abstract class AC_StructuralSettingsComponent : AC_SettingsComponent, IAC_StructuralSettingsComponent
	{
		//>>Properties>>
		//==========================================================================================================
		//==========================================================================================================

		private readonly AC_ParamServer mStateManager;
		/// <summary>
		/// Written under the AC_StructuralSettingsComponent key. Read rebuilds a state only when
		/// the major version is 1.
		/// </summary>
		private readonly GH_Version mVersion = new GH_Version(1, 0, 0);
		//<<Member variables<<
		//>>Construct/destruct>>
		//==========================================================================================================
		protected AC_StructuralSettingsComponent(string name, string nickname, string description, string category, string subCategory)
			: base(name, nickname, description, category, subCategory)
		{
			// Created once and never replaced. ActiveState can still be null until a state is
			// switched in, which is why the overrides below check it.
			mStateManager = new AC_ParamServer(this);
		}
		//==========================================================================================================
		public abstract IAC_ComponentState CreateDefaultState();
		//==========================================================================================================
		protected sealed override void FullNamesChanged()
		{
			// Name changes are passed on to the active state, if there is one, so it can refresh
			// its own texts.
			if (StateManager.ActiveState != null)
				StateManager.ActiveState.FullNamesChanged();
		}
		//<<Construct/destruct<<
		//>>Component Override>>
		//==========================================================================================================
		public sealed override string Name
		{
			get
			{
				// While a state is active its name wins. The setter still writes the base value,
				// which shows again only when no state is active. NickName and Description follow
				// the same rule.
				if (StateManager.ActiveState != null)
					return StateManager.ActiveState.Name;

				return base.Name;
			}
			set
			{
				base.Name = value;
			}
		}
		//==========================================================================================================
		public sealed override string NickName
		{
			get
			{
				if (StateManager.ActiveState != null)
					return StateManager.ActiveState.NickName;

				return base.NickName;
			}
			set
			{
				base.NickName = value;
			}
		}
		//==========================================================================================================
		public sealed override string Description
		{
			get
			{
				if (StateManager.ActiveState != null)
					return StateManager.ActiveState.Description;

				return base.Description;
			}
			set
			{
				base.Description = value;
			}
		}
		//==========================================================================================================
		protected AC_ParamServer StateManager
		{
			get { return mStateManager; }
		}
		//<<Component Override<<
		//>>Methods>>
		//==========================================================================================================
		protected sealed override void RegisterInputParams(GH_InputParamManager pManager)
		{
			// Not used.
		}
		//==========================================================================================================
		protected sealed override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			// Not used.
		}

		/// <summary>
		/// Solves component instance.
		/// </summary>
		protected sealed override void SolveInstance(IGH_DataAccess DA)
		{
			// Any exception from the state, including the validation exceptions thrown by
			// AC_CompositeExtShell, becomes an error message and sets output 0 to null. Downstream
			// components then receive no settings from this solve.
			try
			{
				StateManager.ActiveState.SolveInstance(DA);
			}
			catch (Exception e)
			{
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
				DA.SetData(0, null);
			}
		}
		//==========================================================================================================
		/// <summary>
		/// When added to Grasshopper document, enforce the default state if there is none.
		/// </summary>
		public override void AddedToDocument(GH_Document document)
		{
			base.AddedToDocument(document);

			// A state that is already set, for instance one rebuilt by Read, is kept. Otherwise
			// the default state of the derived class is switched in.
			if (StateManager.ActiveState == null)
			{
				IAC_ComponentState initialState = CreateDefaultState();
				StateManager.SwitchToState(initialState);
			}

			// The component shows the active state's icon rather than the class icon.
			SetIconOverride(StateManager.ActiveState.Icon);
			OnDisplayExpired(true);
		}
		//==========================================================================================================
		//==========================================================================================================
		public override bool Read(GH_IReader reader)
		{
			try
			{
				GH_Version version = reader.GetVersion("AC_StructuralSettingsComponent");

				switch (version.major)
				{
					case 1:
						// The state is rebuilt from the full type name written by Write. Renaming
						// or moving a state class makes Type.GetType return null. The stored state is
						// then skipped, so the file loads with the default state instead.
						string stateType = reader.GetString("AC_StructuralSettings_StateName");
						Type resolvedStateType = Type.GetType(stateType);
						if (resolvedStateType == null)
							break;
						// Activator.CreateInstance needs a public parameterless constructor on the
						// state type. The state then reads its own settings from the chunk that
						// Write created.
						IAC_ComponentState settingsState = (IAC_ComponentState)Activator.CreateInstance(resolvedStateType);
						settingsState.Read(reader.FindChunk("AC_StructuralSettings_ActiveState"));
						// Switching with an empty menu name also updates the icon and expires the
						// solution, just as a switch from the menu does.
						SwitchToState(settingsState);
						break;
				}
			}
			catch (Exception readEx)
			{
				if (readEx.GetType() != typeof(System.NullReferenceException))
					throw;
			}
			return base.Read(reader);
		}
		//==========================================================================================================
		public override bool Write(GH_IWriter writer)
		{
			writer.SetVersion("AC_StructuralSettingsComponent", mVersion);

			if (StateManager.ActiveState != null)
			{
				// FullName has no assembly part, for example PelbeRen.AC_CompositeExtShell.
				// Type.GetType in Read therefore finds only state types in this assembly or the
				// core library.
				writer.SetString("AC_StructuralSettings_StateName", StateManager.ActiveState.GetType().FullName);
				// The state writes into its own chunk, which keeps its keys apart from the
				// component's keys.
				StateManager.ActiveState.Write(writer.CreateChunk("AC_StructuralSettings_ActiveState"));
			}

			return base.Write(writer);
		}

		//==========================================================================================================
		public void SwitchToState(IAC_ComponentState newState)
		{
			SwitchToState(newState, string.Empty);
		}
		//==========================================================================================================
		public void SwitchToState(IAC_ComponentState newState, string menuName)
		{
			// If the state manager refuses the switch, the icon and the solution stay as they
			// were.
			if (!StateManager.SwitchToState(newState, menuName))
				return;

			SetIconOverride(newState.Icon);
			OnDisplayExpired(true);
			// Expiring the solution recomputes the output with the new state. Redrawing alone
			// would leave the old output in place.
			ExpireSolution(true);
		}
		//<<Methods<<
	}
}
