/*
 * Swaps a Grasshopper component's input and output parameters between sets supplied by state
 * objects, keeping existing wiring where it can. SwitchToState takes the LoadState path when no
 * state is active yet and the ChangeState path otherwise. ChangeState first finds connected
 * parameters that would vanish and asks the user to confirm. It then copies sources and data onto
 * same-named parameters and replaces the registered parameters. mActiveState records the current
 * set and is updated only at the end of a completed switch.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Special;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace PelbeRen
{

    public class AC_ParamServer
    {
        //Handles changing States of AC-Components
        private readonly IAC_StructuralSettingsComponent mComponent;
        /// <summary>
        /// Null until the first switch completes; SwitchToState tests it to choose between loading
        /// and changing state.
        /// </summary>
        private IAC_ComponentState mActiveState;
        public IAC_ComponentState ActiveState
        {
            get
            {
                return mActiveState;
            }
        }

        public AC_ParamServer(IAC_StructuralSettingsComponent component)
        {
            mComponent = component;
        }

        /// <summary>
        /// Lists names of active-state parameters with no same-named parameter in the new state
        /// that still carry connections: inputs with sources, outputs with recipients. Example:
        /// active inputs A (wired) and B (unwired), new inputs B and C, gives ["A"]. An unwired
        /// parameter that disappears is not listed. Needs mActiveState to be non-null.
        /// </summary>
        private List<string> GetBreakableParams(IAC_ComponentState newState)
        {

            List<string> breakableParams = new List<string>();
            List<IGH_Param> breakableInParams = mActiveState.InputParams.Where(p1 => newState.InputParams.All(p2 => p2.Name != p1.Name)).ToList();
            List<IGH_Param> breakableOutParams = mActiveState.OutputParams.Where(p1 => newState.OutputParams.All(p2 => p2.Name != p1.Name)).ToList();

            breakableParams.AddRange(breakableInParams.Where(inputParam => inputParam.Sources.Count != 0).Select(p => p.Name));
            breakableParams.AddRange(breakableOutParams.Where(outputParam => outputParam.Recipients.Count != 0).Select(p => p.Name));
            return breakableParams;
        }

        /// <summary>
        /// Pairs parameters by name across both states; Single throws if either state holds two
        /// parameters with the same name, so names must be unique within each side.
        /// </summary>
        private void SyncParams(IAC_ComponentState newState)
        {
            List<IGH_Param> syncInParams = mActiveState.InputParams.Where(p1 => newState.InputParams.Any(p2 => p2.Name == p1.Name)).ToList();
            List<IGH_Param> syncOutParams = mActiveState.OutputParams.Where(p1 => newState.OutputParams.Any(p2 => p2.Name == p1.Name)).ToList();

            foreach (var param in syncInParams)
            {
                var oldParam = mActiveState.InputParams.Single(p => p.Name == param.Name);
                var newParam = newState.InputParams.Single(p => p.Name == param.Name);
                SyncParam(oldParam, newParam);
            }
            foreach (var param in syncOutParams)
            {
                var oldParam = mActiveState.OutputParams.Single(p => p.Name == param.Name);
                var newParam = newState.OutputParams.Single(p => p.Name == param.Name);
                SyncParam(oldParam, newParam);
            }
        }

        /// <summary>
        /// Copies every upstream source of the old parameter onto the new one, then its data.
        /// Recipients of the old parameter are not copied here.
        /// </summary>
        private void SyncParam(IGH_Param oldParam, IGH_Param newParam)
        {
            foreach (var source in oldParam.Sources)
            {
                newParam.AddSource(source);
            }
            // Parameters that do not offer SetPersistentData fall back to taking over the volatile data.
            try
            {
                // Binding is resolved at run time, so a parameter type without SetPersistentData
                // or PersistentData throws here and takes the catch path; so does any exception
                // thrown by SetPersistentData itself.
                dynamic dynamicParam = newParam;
                dynamicParam.SetPersistentData(((dynamic)oldParam).PersistentData);
            } catch (Exception)
            {
              newParam.AddVolatileDataTree(oldParam.VolatileData);
            }

        }

        /// <summary>
        /// First-time path: there is nothing to unregister, so only the new state's parameters are
        /// registered; always returns true.
        /// </summary>
        private bool LoadState(IAC_ComponentState newState)
        {

            // Taken before any registration changes so that the Sync call at the end can refer to
            // the layout as it was before.
            GH_ComponentParamServer.IGH_SyncObject syncObject = mComponent.Params.EmitSyncObject();

            foreach (IGH_Param newParam in newState.InputParams)
            {
                mComponent.Params.RegisterInputParam(newParam);
            }

            foreach (IGH_Param newParam in newState.OutputParams)
            {
                mComponent.Params.RegisterOutputParam(newParam);
            }

            mComponent.Params.OnParametersChanged();
            mComponent.Params.Sync(syncObject);

            mActiveState = newState;
            return true;
        }
        /// <summary>
        /// Returns false without touching the component if the user declines. SyncParams must run
        /// before the old parameters are unregistered, because it reads their sources and data.
        /// </summary>
        private bool ChangeState(IAC_ComponentState newState, string menuName)
        {
            var breakableParams = this.GetBreakableParams(newState);
            // The dialog appears only when at least one connected parameter would be dropped.
            if (breakableParams.Count != 0 )
            {

                ACComponentConnectionBreaker connectionBreaker = new ACComponentConnectionBreaker(menuName, breakableParams);

                // Any result other than OK, such as Cancel, aborts the switch.
                if (connectionBreaker.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
            }

            SyncParams(newState);

            GH_ComponentParamServer.IGH_SyncObject syncObject = mComponent.Params.EmitSyncObject();

            // Every old parameter is removed, including same-named ones; their new counterparts
            // already hold the copied sources.
            foreach (IGH_Param oldParam in mActiveState.InputParams)
            {
                mComponent.Params.UnregisterInputParameter(oldParam);
            }
            foreach (IGH_Param oldParam in mActiveState.OutputParams)
            {
                mComponent.Params.UnregisterOutputParameter(oldParam);
            }

            foreach (IGH_Param newParam in newState.InputParams)
            {
                mComponent.Params.RegisterInputParam(newParam);
            }

            foreach (IGH_Param newParam in newState.OutputParams)
            {
                mComponent.Params.RegisterOutputParam(newParam);
            }


            mComponent.Params.OnParametersChanged();
            mComponent.Params.Sync(syncObject);

            // Set only after registration, so a declined switch leaves the previous state active.
            mActiveState = newState;
            return true;

        }

        public bool SwitchToState(IAC_ComponentState newState)
        {
            // Passes an empty menu name on to the confirmation dialog.
            return SwitchToState(newState, string.Empty);
        }

        public bool SwitchToState(IAC_ComponentState newState, string menuName)
        {

            if(mActiveState != null)
            {
                return ChangeState(newState, menuName);
            }
            else
            {
                return LoadState(newState);
            }
        }
        
    }
}
