using System;
using System.Collections.Generic;
using System.Linq;
using GrassHopperConnection;

namespace PelbeRen
{
    /// <summary>
    /// Inherited from EventArgs
    /// Holds data for GetViewpoints method of ArchiCADViewpointManager singleton object
    /// </summary>
    public class GetViewpointsArgs : EventArgs
    {
        /// <summary>
        /// Invoked with the floor list either from cache or after the command round trip through
        /// CacheViewpoints.
        /// </summary>
        public GetViewpointsDelegate Callback {
            get;set;
        }
        public List<NavigatorItemManaged> Viewpoints {
            get; set;
        }
    }
    /// <summary>
    /// Inherited from EventArgs
    /// Holds data for ValidateViewpoint method of ArchiCADViewpointManager singleton object
    /// </summary>
    public class ValidateViewpointArgs : EventArgs
    {
        public NavigatorItemManaged NavigatorItem {
            get; set;
        }
        public ValidateViewpointDelegate Callback {
            get; set;
        }
    }
    /// <summary>
    /// Holds data for ViewpointChanged Event of ArchiCADViewpointManager singleton object
    /// </summary>
    public class ViewpointChangedEventArgs : EventArgs
    {
        public String Guid { get; private set; }
        public ViewpointChangedEventArgs (String guid) { this.Guid = guid; }
    }
    /// <summary>
    /// Singleton object which manage all connections with ArchiCAD in Viewpoints thematic. 
    /// </summary>
    public sealed class ArchiCADViewpointManager
    {
        public event ViewpointCreatedDelegate ViewpointCreated;
        public event ViewpointChangedDelegate ViewpointChanged;
        public event ViewpointDeletedDelegate ViewpointDeleted;
        public event ViewpointValidateDelegate ViewpointValidate;

        /// <summary>
        /// Built eagerly once per AppDomain; the private constructor keeps it the only instance.
        /// </summary>
        private static readonly ArchiCADViewpointManager mInstance = new ArchiCADViewpointManager ();
        public static ArchiCADViewpointManager Instance { get { return mInstance; } }
        private readonly List<NavigatorItemManaged> mViewpointsCache = new List<NavigatorItemManaged>();
        private ArchiCADViewpointManager ()
        {
            
        }
        public void GetViewpoints (GetViewpointsArgs args)
        {
            if (args == null) {
                return;
            }
            // An empty cache is treated as not loaded, so a project with no viewpoints re-queries
            // on every call.
            if (mViewpointsCache.Count == 0) {
                PelbeRenCommand command = new PelbeRenCommand (PelbeRenCommandStr.GetACViewPoints, args);
                PelbeRenManager.Instance.ExecuteCommand (command);
            } else {
                // The callback receives the live cache list, not a copy, so changes by the
                // receiver alter the cache.
                args.Callback (mViewpointsCache);
            }
        }
        public void WipeCaches ()
        {
            mViewpointsCache.Clear ();
        }
        /// <summary>
        /// Refills the cache and passes the same data on; args.Viewpoints must not be null.
        /// </summary>
        public void CacheViewpoints (GetViewpointsArgs args)
        {
            mViewpointsCache.Clear ();
            mViewpointsCache.AddRange (args.Viewpoints);
            args.Callback (args.Viewpoints);
        }
        /// <summary>
        /// Callback function of PelbeRenManager for OnViewpointCreated event
        /// Wipe cach and activate own ViewpointCreated event
        /// </summary>
        /// <param name="guid">New created Viewpoint Guid</param>
        public void OnViewpointCreated (String guid)
        {
            // Created and changed viewpoints clear the whole cache so the next GetViewpoints
            // reloads everything.
            WipeCaches ();
            if (ViewpointCreated != null) {
                ViewpointCreated (this, new ViewpointChangedEventArgs (guid));
            }
        }
        /// <summary>
        /// Callback function of PelbeRenManager for OnViewpointChanged event
        /// Wipe cach and activate own ViewpointChanged event
        /// </summary>
        /// <param name="guid">Guid of changed Viewpoint</param>
        public void OnViewpointChanged (String guid)
        {
            WipeCaches ();
            if (ViewpointChanged != null) {
                ViewpointChanged (this, new ViewpointChangedEventArgs (guid));
            }
        }
        /// <summary>
        /// Callback function of PelbeRenManager for OnViewpointDeleted event
        /// Remove item from cach and activate own ViewpointDeleted event
        /// </summary>
        /// <param name="guid">Guid of deleted Viewpoint</param>
        public void OnViewpointDeleted (String guid)
        {
            // Only the first item with the given Guid is removed; the break also avoids modifying
            // the list during enumeration after the removal.
            foreach (NavigatorItemManaged item in mViewpointsCache) {
                if (item.Guid == guid) {
                    mViewpointsCache.Remove (item);
                    break;
                }
            }
            if (ViewpointDeleted != null) {
                ViewpointDeleted (this, new ViewpointChangedEventArgs (guid));
            }
        }
        /// <summary>
        /// Callback function of PelbeRenManager for OnViewpointValidate event
        /// Activate own ViewpointValidate event
        /// </summary>
        public void OnViewpointValidate ()
        {
            if (ViewpointValidate != null) {
                ViewpointValidate (this);
            }
        }
        public void ValidateViewpoint (ValidateViewpointArgs args)
        {
            PelbeRenCommand command = new PelbeRenCommand (PelbeRenCommandStr.ValidateViewpoint, args);
            PelbeRenManager.Instance.ExecuteCommand (command);
        }
        /// <summary>
        /// Reply half of ValidateViewpoint: hands the checked item back to the caller's callback.
        /// </summary>
        public void OnValidateViewpoint (ValidateViewpointArgs args)
        {
            args.Callback (args.NavigatorItem);
        }
    }
}
