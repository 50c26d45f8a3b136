/*
 * Abstract Grasshopper settings components that neither bake nor preview. The two plain bases
 * subscribe to CentralSettings.CanvasFullNamesChanged while they are in a document and write a
 * versioned entry when saved. AC_StructuralSettingsComponent hands its naming, solving, downstream
 * expiry and part of its serialization to an active IAC_SubComponent "state" held by an
 * AC_ParamServer. States are nested types of the concrete component, created through reflection
 * with the component's InstanceGuid. On reading, legacy type names are translated and the saved
 * state is restored from either of two format versions.
 */
using System;
using Grasshopper;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;
using RH = Rhino;
using ArchiCAD.Base;
using ArchiCAD.Components;
using ArchiCAD.Environment;

namespace ArchiCAD
{
	public abstract class AC_Deconstruct_SettingsComponent : AC_Component
	{
		/// <summary>
		/// Written as version 1.0.0 under the "AC_Deconstruct_Settings_Component" key.
		/// </summary>
		private readonly GH_Version mVersion;

		public override Guid ComponentGuid { get { return Guid.Empty; } }

		public override bool IsBakeCapable
		{
			get { return false; }
		}

		public override bool IsPreviewCapable
		{
			get { return false; }
		}

		protected IAttributeProvider AttributeProvider
		{
			get { return Environment.Environment.Project.AttributeProvider; }
		}

		protected IViewpointProvider ViewpointProvider
		{
			get { return Environment.Environment.Project.ViewpointProvider; }
		}

		protected AC_Deconstruct_SettingsComponent(string name, string nickname, string description, string category, string subCategory) :
			base(name, nickname, description, category, subCategory)
		{
			mVersion = new GH_Version(1, 0, 0);
		}

		~AC_Deconstruct_SettingsComponent()
		{
			CentralSettings.CanvasFullNamesChanged -= FullNamesChanged;
		}

		public override void AddedToDocument(GH_Document document)
		{
			base.AddedToDocument(document);

			// Unsubscribing before subscribing keeps a single handler when the component is added
			// to a document again.
			CentralSettings.CanvasFullNamesChanged -= FullNamesChanged;
			CentralSettings.CanvasFullNamesChanged += FullNamesChanged;
		}

		public override void RemovedFromDocument(GH_Document document)
		{
			CentralSettings.CanvasFullNamesChanged -= FullNamesChanged;

			base.RemovedFromDocument(document);
		}

		public override void DocumentContextChanged(GH_Document document, GH_DocumentContext context)
		{
			base.DocumentContextChanged(document, context);

			// Closing the document drops the static event subscription even if RemovedFromDocument
			// is not called.
			if (context == GH_DocumentContext.Close) {
				CentralSettings.CanvasFullNamesChanged -= FullNamesChanged;
			}
		}

		protected override void AfterSolveInstance()
		{
		}

		protected override void BeforeSolveInstance()
		{
		}

		/// <summary>
		/// Called by the CentralSettings.CanvasFullNamesChanged event while the component is
		/// subscribed. The base implementation does nothing.
		/// </summary>
		protected virtual void FullNamesChanged()
		{
		}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
		}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
		}

		protected override void SolveInstance(IGH_DataAccess dataAccess)
		{
		}

		#region ISerializable
		public override bool Read(GH_IReader reader)
		{
			try {
				// The version value is not used; when the entry is absent, as in older files, the
				// base data is still read.
				reader.GetVersion("AC_Deconstruct_Settings_Component");
			} catch(NullReferenceException) {
				// This branch returns the same thing as the normal path. Either way, the base data
				// is read.
				return base.Read(reader);
			}

			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			writer.SetVersion("AC_Deconstruct_Settings_Component", mVersion);

			return base.Write(writer);
		}

		#endregion
	}

	/// <summary>
	/// Mirrors the deconstruct base in its event handling and empty solve hooks, but writes its
	/// version under the "AC_BaseComponent" key.
	/// </summary>
	public abstract class AC_SettingsComponent : AC_Component
	{
		private readonly GH_Version mVersion;

		public override Guid ComponentGuid { get { return Guid.Empty; } }

		public override bool IsBakeCapable
		{
			get { return false; }
		}

		public override bool IsPreviewCapable
		{
			get { return false; }
		}

		protected AC_SettingsComponent(string name, string nickname, string description, string category, string subCategory) :
			base(name, nickname, description, category, subCategory)
		{
			mVersion = new GH_Version(1, 0, 0);
		}

		~AC_SettingsComponent()
		{
			CentralSettings.CanvasFullNamesChanged -= FullNamesChanged;
		}

		public override void AddedToDocument(GH_Document document)
		{
			base.AddedToDocument(document);

			// Remove-then-add keeps exactly one FullNamesChanged subscription across repeated
			// additions.
			CentralSettings.CanvasFullNamesChanged -= FullNamesChanged;
			CentralSettings.CanvasFullNamesChanged += FullNamesChanged;
		}

		public override void RemovedFromDocument(GH_Document document)
		{
			CentralSettings.CanvasFullNamesChanged -= FullNamesChanged;

			base.RemovedFromDocument(document);
		}

		public override void DocumentContextChanged(GH_Document document, GH_DocumentContext context)
		{
			base.DocumentContextChanged(document, context);

			if (context == GH_DocumentContext.Close) {
				CentralSettings.CanvasFullNamesChanged -= FullNamesChanged;
			}
		}

		protected override void AfterSolveInstance()
		{
		}

		protected override void BeforeSolveInstance()
		{
		}

		protected virtual void FullNamesChanged()
		{
		}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
		}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
		}

		protected override void SolveInstance(IGH_DataAccess dataAccess)
		{
		}

		#region ISerializable
		public override bool Read(GH_IReader reader)
		{
			try {
				// Like the deconstruct variant, a missing version here is ignored and reading
				// continues with the base data.
				reader.GetVersion("AC_BaseComponent");
			} catch(NullReferenceException) {
			}

			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			writer.SetVersion("AC_BaseComponent", mVersion);

			return base.Write(writer);
		}

		#endregion
	}

	/// <summary>
	/// Delegates behaviour to an interchangeable state object. The state's Name, NickName and
	/// Description replace the component's own, and solving is forwarded to the state.
	/// </summary>
	public abstract class AC_StructuralSettingsComponent : AC_SettingsComponent
	{
		/// <summary>
		/// Created in the constructor from the type passed in. It becomes active in AddedToDocument
		/// only if Read has not already loaded a state.
		/// </summary>
		private readonly IAC_SubComponent mDefaultState;

		private readonly AC_ParamServer mStateManager;

		/// <summary>
		/// Version 2.0.0 under "AC_StructuralSettingsComponent", separate from the 1.0.0
		/// "AC_BaseComponent" entry that the base class writes as well.
		/// </summary>
		private readonly GH_Version mVersion;

		protected AC_ParamServer StateManager
		{
			get { return mStateManager; }
		}

		public IAC_SubComponent DefaultState
		{
			get { return mDefaultState; }
		}

		/// <summary>
		/// Falls back to the base description while no state is active, for example before the
		/// component is added to a document. Name and NickName follow the same rule.
		/// </summary>
		public sealed override string Description
		{
			get
			{
				if (StateManager.ActiveState != null) {
					return StateManager.ActiveState.Description;
				}

				return base.Description;
			}
			set { base.Description = value; }
		}

		public sealed override string Name
		{
			get
			{
				if (StateManager.ActiveState != null) {
					return StateManager.ActiveState.Name;
				}

				return base.Name;
			}
			set { base.Name = value;}
		}

		public sealed override string NickName
		{
			get
			{
				if (StateManager.ActiveState != null) {
					return StateManager.ActiveState.NickName;
				}

				return base.NickName;
			}
			set { base.NickName = value;}
		}

		protected AC_StructuralSettingsComponent(string name, string nickname, string description, string category, string subCategory, Type defaultState) :
			base(name, nickname, description, category, subCategory)
		{
			// The default state type must have a constructor taking a single Guid.
			// Activator.CreateInstance throws when no matching constructor exists.
			mDefaultState = (IAC_SubComponent) Activator.CreateInstance(defaultState, InstanceGuid);

			mStateManager = new AC_ParamServer(this);

			mVersion = new GH_Version(2, 0, 0);
		}

		/// <summary>
		/// Translates legacy saved type names into "Outer+Nested" names of the current settings
		/// components. Any name that does not match is returned unchanged, including short names
		/// written by the current Write.
		/// </summary>
		private string GetNewTypeName(string oldType)
		{
			switch(oldType) {
				// Walls
				case "PelbeRen.AC_CompositeSlantedWall":
					return "ArchiCAD.Components.AC_Wall_Settings+CompositeSlanted";
				case "PelbeRen.AC_BasicTrapezoidWall":
					return "ArchiCAD.Components.AC_Wall_Settings+BasicTrapezoid";
				case "PelbeRen.AC_BasicSlantedWall":
					return "ArchiCAD.Components.AC_Wall_Settings+BasicSlanted";
				case "PelbeRen.AC_CompositeTrapezoidWall":
					return "ArchiCAD.Components.AC_Wall_Settings+CompositeTrapezoid";
				case "PelbeRen.AC_ProfileWall":
					return "ArchiCAD.Components.AC_Wall_Settings+Profile";

				// Columns
				case "PelbeRen.AC_RectangularColumn":
					return "ArchiCAD.Components.AC_Column_Settings+Rectangular";
				case "PelbeRen.AC_CircularColumn":
					return "ArchiCAD.Components.AC_Column_Settings+Circular";
				case "PelbeRen.AC_ProfileColumn":
					return "ArchiCAD.Components.AC_Column_Settings+Profile";

				// Beams
				case "PelbeRen.AC_RectangularBeam":
					return "ArchiCAD.Components.AC_Beam_Settings+Rectangular";
				case "PelbeRen.AC_ProfileBeam":
					return "ArchiCAD.Components.AC_Beam_Settings+Profile";

				// Slabs
				case "PelbeRen.AC_BasicSlab":
					return "ArchiCAD.Components.AC_Slab_Settings+Basic";
				case "PelbeRen.AC_CompositeSlab":
					return "ArchiCAD.Components.AC_Slab_Settings+Composite";

				// Roofs
				case "PelbeRen.AC_BasicPlaneRoof":
					return "ArchiCAD.Components.AC_Roof_Settings+Basic";
				case "PelbeRen.AC_CompositePlaneRoof":
					return "ArchiCAD.Components.AC_Roof_Settings+Composite";

				// Shells
				case "PelbeRen.AC_BasicExtShell":
					return "ArchiCAD.Components.AC_Shell_Extruded_Settings+Basic";
				case "PelbeRen.AC_CompositeExtShell":
					return "ArchiCAD.Components.AC_Shell_Extruded_Settings+Composite";
				case "PelbeRen.AC_BasicRevShell":
					return "ArchiCAD.Components.AC_Shell_Revolved_Settings+Basic";
				case "PelbeRen.AC_CompositeRevShell":
					return "ArchiCAD.Components.AC_Shell_Revolved_Settings+Composite";
				case "PelbeRen.AC_BasicRulShell":
					return "ArchiCAD.Components.AC_Shell_Ruled_Settings+Basic";
				case "PelbeRen.AC_CompositeRulShell":
					return "ArchiCAD.Components.AC_Shell_Ruled_Settings+Composite";

				// Hatch
				case "PelbeRen.AC_DraftingHatch":
					return "ArchiCAD.Components.AC_Hatch_Settings+Drafting";
				case "PelbeRen.AC_CoverHatch":
					return "ArchiCAD.Components.AC_Hatch_Settings+Cover";
				case "PelbeRen.AC_CutHatch":
					return "ArchiCAD.Components.AC_Hatch_Settings+Cut";
				case "PelbeRen.AC_CutMatHatch":
					return "ArchiCAD.Components.AC_Hatch_Settings+CutMaterial";

				// Curtain Wall
				case "PelbeRen.ArchiCADSettings.AC_CwFrameGeneric":
					return "ArchiCAD.Components.AC_CurtainWall_Frame_Settings+Generic";
				case "PelbeRen.ArchiCADSettings.AC_CwFrameInvisible":
					return "ArchiCAD.Components.AC_CurtainWall_Frame_Settings+Invisible";
				case "PelbeRen.ArchiCADSettings.AC_CwFrameButtGlazed":
					return "ArchiCAD.Components.AC_CurtainWall_Frame_Settings+ButtGlazed";
				case "PelbeRen.ArchiCADSettings.AC_CwFrameGDL":
					return "ArchiCAD.Components.AC_CurtainWall_Frame_Settings+Gdl";
				case "PelbeRen.ArchiCADSettings.AC_GenericCwPanel":
					return "ArchiCAD.Components.AC_CurtainWall_Panel_Settings+Generic";
				case "PelbeRen.ArchiCADSettings.AC_LibPartCwPanel":
					return "ArchiCAD.Components.AC_CurtainWall_Panel_Settings+Gdl";

				default:
					return oldType;
			}
		}

		private void Read_V1(GH_IReader reader)
		{
			// Example: a legacy profile wall name becomes
			// "ArchiCAD.Components.AC_Wall_Settings+Profile", and the Substring keeps "Profile".
			// If there is no "+", IndexOf returns -1, so the start index is 0 and the whole string
			// is kept.
			string fullStateName = GetNewTypeName(reader.GetString("AC_StructuralSettings_StateName"));
			string stateName = fullStateName.Substring(fullStateName.IndexOf("+") + 1);
			// States must be non-public nested types of the concrete component; a name that no
			// longer resolves is skipped, so the default state is used.
			Type stateType = GetType().GetNestedType(stateName, System.Reflection.BindingFlags.NonPublic);
			if (stateType == null)
				return;
			var activeState = (IAC_SubComponent) Activator.CreateInstance(stateType, InstanceGuid);

			// Version 1 files store the state data under a different chunk key than version 2
			// files.
			activeState.Read(reader.FindChunk("AC_StructuralSettings_ActiveState"));

			// LoadState switches without expiring the solution, as needed while a file is being
			// read.
			LoadState(activeState);
		}

		private void Read_V2(GH_IReader reader)
		{
			// Version 2 stores the short nested type name, which Write takes from GetType().Name,
			// so no "+" splitting is needed. GetType() is the concrete subclass, so its own nested
			// states are searched.
			string stateName = GetNewTypeName(reader.GetString("AC_ActiveState_Name"));
			Type stateType = GetType().GetNestedType(stateName, System.Reflection.BindingFlags.NonPublic);
			if (stateType == null)
				return;
			var activeState = (IAC_SubComponent) Activator.CreateInstance(stateType, InstanceGuid);
			activeState.Read(reader.FindChunk("AC_ActiveState_Data"));

			LoadState(activeState);
		}

		protected sealed override void AfterSolveInstance()
		{
			base.AfterSolveInstance();
			// Any exception from the state, including one caused by having no active state,
			// becomes an error message instead of propagating out of the solve.
			try {
				StateManager.ActiveState.AfterSolveInstance();
			} catch (Exception exception) {
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, exception.Message);
			}
		}

		protected sealed override void BeforeSolveInstance()
		{
			base.BeforeSolveInstance();
			try {
				StateManager.ActiveState.BeforeSolveInstance();
			} catch (Exception exception) {
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, exception.Message);
			}
		}

		protected sealed override void ExpireDownStreamObjects()
		{
			// The base implementation is not called, so whether downstream objects expire depends
			// entirely on the active state.
			StateManager.ActiveState.ExpireDownStreamObjects();
		}

		protected sealed override void FullNamesChanged()
		{
			if (StateManager.ActiveState != null) {
				StateManager.ActiveState.FullNamesChanged();
			}
		}

		protected sealed override void RegisterInputParams(GH_InputParamManager pManager)
		{
		}

		protected sealed override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
		}

		protected sealed override void SolveInstance(IGH_DataAccess dataAccess)
		{
			try {
				StateManager.ActiveState.SolveInstance(dataAccess);
			} catch (Exception exception) {
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, exception.Message);

				// After a failure, output 0 is set to null.
				dataAccess.SetData(0, null);
			}
		}

		public override void CollectData()
		{
			if (StateManager.ActiveState != null) {
				// Re-synchronised before every collection so the state's ParentGuid matches the
				// component's current InstanceGuid.
				StateManager.ActiveState.ParentGuid = InstanceGuid;
			}

			base.CollectData();
		}

		public override void AddedToDocument(GH_Document document)
		{
			base.AddedToDocument(document);

			if (StateManager.ActiveState == null) {
				// Uses the two-argument manager overload with force set to false. A state restored
				// by Read is kept.
				StateManager.SwitchToState(mDefaultState, false);
			}

			// The icon and display are refreshed from whichever state is now active.
			SetIconOverride(StateManager.ActiveState.Icon);
			OnDisplayExpired(true);
		}

		public override void RemovedFromDocument(GH_Document document)
		{
			base.RemovedFromDocument(document);

			try {
				// Deactivation errors, and the missing-state case, are swallowed so that removing
				// the component does not fail.
				StateManager.ActiveState.InstanceDeactivated();
			} catch (Exception) {}
		}

		#region ISerializable
		public override bool Read(GH_IReader reader)
		{
			try {
				// Major version 1 goes to Read_V1 and major version 2 to Read_V2. Other versions
				// restore no state. A NullReferenceException is ignored, and base.Read still runs
				// in every case.
				switch (reader.GetVersion("AC_StructuralSettingsComponent").major) {
					case 1:
						Read_V1(reader);
						break;
					case 2:
						Read_V2(reader);
						break;
				}
			} catch (NullReferenceException) {
			}

			return base.Read(reader);
		}

		#endregion

		/// <summary>
		/// Switches with an empty menu name and force set to false. If the manager refuses the
		/// switch, the icon is left as it is. Unlike the SwitchToState overloads, it does not
		/// recompute the solution.
		/// </summary>
		public void LoadState(IAC_SubComponent state)
		{
			if (!StateManager.SwitchToState(state, string.Empty, false)) {
				return;
			}

			SetIconOverride(state.Icon);
			OnDisplayExpired(true);
		}

		/// <summary>
		/// Convenience overloads that fill in an empty menu name and pass through to the full
		/// overloads.
		/// </summary>
		public void SwitchToState(Type newState, bool force = false)
		{
			SwitchToState(newState, string.Empty, force);
		}

		public void SwitchToState(Type newState, AC_LibPart libPart, bool force = false)
		{
			SwitchToState(newState, libPart, string.Empty, force);
		}

		public void SwitchToState(Type newState, string menuName, bool force = false)
		{
			// The state type must have a (Guid) constructor. The libPart overload needs a (Guid,
			// AC_LibPart) constructor instead.
			var state = (IAC_SubComponent) Activator.CreateInstance(newState, InstanceGuid);
			if (!StateManager.SwitchToState(state, menuName, force)) {
				return;
			}

			SetIconOverride(state.Icon);
			OnDisplayExpired(true);

			// The solution is expired only after the manager accepts the switch, so the new
			// state's output is computed.
			ExpireSolution(true);
		}

		public void SwitchToState(Type newState, AC_LibPart libPart, string menuName, bool force = false)
		{
			var state = (IAC_SubComponent) Activator.CreateInstance(newState, InstanceGuid, libPart);
			if (!StateManager.SwitchToState(state, menuName, force)) {
				return;
			}

			SetIconOverride(state.Icon);
			OnDisplayExpired(true);

			ExpireSolution(true);
		}

		#region ISerializable
		public override bool Write(GH_IWriter writer)
		{
			// The version is written before the state data so that Read can choose the matching
			// reader.
			writer.SetVersion("AC_StructuralSettingsComponent", mVersion);

			// With no active state, no name or data chunk is written, and only the base data
			// follows.
			if (StateManager.ActiveState != null) {
				// The short nested type name written here is what Read_V2 looks up with
				// GetNestedType.
				writer.SetString("AC_ActiveState_Name", StateManager.ActiveState.GetType().Name);
				StateManager.ActiveState.Write(writer.CreateChunk("AC_ActiveState_Data"));
			}

			return base.Write(writer);
		}

		#endregion
	}
}
