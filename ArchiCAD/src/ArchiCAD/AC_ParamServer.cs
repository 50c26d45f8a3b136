/*
 * Switches the inputs and outputs of a structural settings component between sub-component states.
 * Each state carries its own lists of input and output parameters. The first switch simply
 * registers the new state's parameters. Later switches carry wires and data across for parameters
 * with the same name. If switching would drop a wired parameter, it asks the user first unless
 * forced. After the parameter lists change, the active state is swapped, and the old state is
 * notified before the new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Grasshopper.Kernel;

using ArchiCAD.Components;
using ArchiCAD.UI;

namespace ArchiCAD
{
	public class AC_ParamServer
	{
		private IAC_SubComponent mActiveState = null;

		private readonly AC_StructuralSettingsComponent mComponent;
		public IAC_SubComponent ActiveState => mActiveState;

		public AC_ParamServer(AC_StructuralSettingsComponent component)
		{
			mComponent = component;
		}

		public bool SwitchToState(IAC_SubComponent newState, bool force = false)
		{
			return SwitchToState(newState, string.Empty, force);
		}

		public bool SwitchToState(IAC_SubComponent newState, string menuName, bool force = false)
		{
			// Whether a state is already active decides between the two paths; only ChangeState
			// can prompt or refuse.
			if (mActiveState != null)
			{
				return ChangeState(newState, menuName, force);
			}
			else
			{
				return LoadState(newState);
			}
		}

		private bool ChangeState(IAC_SubComponent newState, string menuName, bool force)
		{
			List<string> breakableParams = GetBreakableParams(newState);
			// The dialog appears only when a wired parameter would disappear; force skips it. Any
			// answer other than Yes returns false and leaves the component unchanged.
			if (breakableParams.Count != 0 && !force)
			{
				Eto.Forms.DialogResult result = MessageBox.DisconnectParameters(breakableParams, menuName);
				if (result != Eto.Forms.DialogResult.Yes)
				{
					return false;
				}
			}

			// Wires and data are copied before the old parameters are unregistered, while both
			// parameter sets still exist.
			SyncParams(newState);
			// The sync object is taken before any registration change and passed to Sync once the
			// new parameters are in place.
			GH_ComponentParamServer.IGH_SyncObject syncObject = mComponent.Params.EmitSyncObject();
			foreach (IGH_Param inputParam in mActiveState.InputParams)
			{
				mComponent.Params.UnregisterInputParameter(inputParam);
			}
			foreach (IGH_Param outputParam in mActiveState.OutputParams)
			{
				mComponent.Params.UnregisterOutputParameter(outputParam);
			}
			foreach (IGH_Param inputParam in newState.InputParams)
			{
				mComponent.Params.RegisterInputParam(inputParam);
			}
			foreach (IGH_Param outputParam in newState.OutputParams)
			{
				mComponent.Params.RegisterOutputParam(outputParam);
			}
			mComponent.Params.OnParametersChanged();
			mComponent.Params.Sync(syncObject);
			SwapState(newState);
			return true;
		}

		private List<string> GetBreakableParams(IAC_SubComponent newState)
		{
			List<string> breakableParamsName = [];
			// A parameter counts as breakable when no parameter in the new state has its name. For
			// example, old inputs A and B with new inputs A and C make B a candidate.
			var breakableInputParams = mActiveState.InputParams.Where(p1 => newState.InputParams.All(p2 => p2.Name != p1.Name));
			var breakableOutputParams = mActiveState.OutputParams.Where(p1 => newState.OutputParams.All(p2 => p2.Name != p1.Name));
			// Of the candidates, only wired ones are reported: inputs with sources and outputs
			// with recipients.
			breakableParamsName.AddRange(breakableInputParams.Where(inputParam => inputParam.Sources.Count != 0).Select(p => p.Name));
			breakableParamsName.AddRange(breakableOutputParams.Where(outputParam => outputParam.Recipients.Count != 0).Select(p => p.Name));
			return breakableParamsName;
		}

		private bool LoadState(IAC_SubComponent newState)
		{
			GH_ComponentParamServer.IGH_SyncObject syncObject = mComponent.Params.EmitSyncObject();
			foreach (IGH_Param inputParam in newState.InputParams)
			{
				mComponent.Params.RegisterInputParam(inputParam);
			}
			foreach (IGH_Param outputParam in newState.OutputParams)
			{
				mComponent.Params.RegisterOutputParam(outputParam);
			}
			mComponent.Params.OnParametersChanged();
			mComponent.Params.Sync(syncObject);
			SwapState(newState);
			return true;
		}

		private void SyncParam(IGH_Param oldParam, ref IGH_Param newParam)
		{
			foreach (IGH_Param source in oldParam.Sources)
			{
				// The new parameter takes every wire feeding the old one.
				newParam.AddSource(source);
			}
			foreach (IGH_Param recipient in oldParam.Recipients)
			{
				// Each downstream parameter is wired to the new parameter as an additional source.
				recipient.AddSource(newParam);
			}
			try
			{
				dynamic oldDynamicParam = oldParam;
				dynamic newDynamicParam = newParam;
				// Runs through dynamic dispatch because persistent data is not on IGH_Param. If
				// the runtime binding fails, the catch copies the old volatile data instead.
				newDynamicParam.SetPersistentData(oldDynamicParam.PersistentData);
			}
			catch (Exception)
			{
				newParam.AddVolatileDataTree(oldParam.VolatileData);
			}
		}

		private void SyncParams(IAC_SubComponent newState)
		{
			List<IGH_Param> commonInputParams = [.. mActiveState.InputParams.Where(p1 => newState.InputParams.Any(p2 => p2.Name == p1.Name))];
			List<IGH_Param> commonOutputParams = [.. mActiveState.OutputParams.Where(p1 => newState.OutputParams.Any(p2 => p2.Name == p1.Name))];

			foreach (IGH_Param param in commonInputParams)
			{
				// Single throws if a state has two parameters with the same name, so names must be
				// unique within each state's input and within its output list.
				IGH_Param oldParam = mActiveState.InputParams.Single(p => p.Name == param.Name);
				IGH_Param newParam = newState.InputParams.Single(p => p.Name == param.Name);
				SyncParam(oldParam, ref newParam);
			}

			foreach (IGH_Param param in commonOutputParams)
			{
				IGH_Param oldParam = mActiveState.OutputParams.Single(p => p.Name == param.Name);
				IGH_Param newParam = newState.OutputParams.Single(p => p.Name == param.Name);
				SyncParam(oldParam, ref newParam);
			}
		}

		private void SwapState(IAC_SubComponent state)
		{
			// Deactivation and activation are null-safe, so the first load activates without
			// deactivating anything.
			if (mActiveState != null)
			{
				mActiveState.InstanceDeactivated();
			}
			mActiveState = state;
			if (mActiveState != null)
			{
				mActiveState.InstanceActivated();
			}
		}
	}
}
