/*
 * Keeps one process-wide cache of ArchiCAD properties and element categories and serves them
 * through callbacks carried in event-argument objects. A request is answered at once from the
 * cache when it holds entries. Otherwise it is forwarded as a PelbeRenCommand carrying the same
 * args, and CacheProperties or CacheCategories later store the returned list and call the
 * callback. OnPropertiesChanged drops the property cache and notifies subscribers.
 */
using System;
using System.Collections.Generic;

using Rhino.DocObjects;

using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Types;
using Grasshopper.GUI.Gradient;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel.Parameters;
using Rhino.Geometry;
using System.Windows.Forms;
using Grasshopper.Kernel.Parameters.Hints;
using PelbeRen;
using PelbeRen.Components;
using Grasshopper.GUI;
using Grasshopper.Kernel.Utility;
using GrassHopperConnection;

namespace PelbeRen
{
    /// <summary>
    /// Carries a category request: the callback to answer with and, once filled, the received
    /// categories.
    /// </summary>
    public class GetElemCategoriesArgs : EventArgs
    
    {
        public GetElemCategoriesDelegate Callback { get; set; }
        public List<ElemCategoryManaged> Categories { get; set; }
    }

    /// <summary>
    /// Same shape for property requests: the callback plus the received properties.
    /// </summary>
    public class GetPropertiesArgs : EventArgs
    {
        public GetPropertiesDelegate Callback { get; set; }
        public List<PropertyManaged> Properties { get; set; }
    }

    public sealed class ArchiCADPropertyManager
    {
        
        public static ArchiCADPropertyManager Instance { get { return mInstance; } }
        /// <summary>
        /// Created by the static initializer; the private constructor keeps it the only instance.
        /// </summary>
        static readonly ArchiCADPropertyManager mInstance = new ArchiCADPropertyManager();

        private readonly List<PropertyManaged> mPropertiesCache = new List<PropertyManaged>();

        private readonly List<ElemCategoryManaged> mElemCategoriesCache = new List<ElemCategoryManaged>();
       
        ArchiCADPropertyManager() { }

       
        public void GetProperties(GetPropertiesArgs args)
        {
            // A null request is ignored without calling anyone back.
            if (args == null) return;
            if (mPropertiesCache.Count > 0)
            {
                // Each cached entry is copied, so a client can change its list without touching
                // the cache.
                List<PropertyManaged> copyForClient = new List<PropertyManaged>();
                foreach (PropertyManaged pcache in mPropertiesCache)
                {
                    copyForClient.Add(new PropertyManaged(pcache));
                }
                args.Callback(copyForClient);
                return;
            }            
            // Cache miss: the args travel with the command, and the callback is not called here.
            PelbeRenManager.Instance.ExecuteCommand(new PelbeRenCommand(PelbeRenCommandStr.GetACProperties, args));
        }

        public void GetElemCategories(GetElemCategoriesArgs args)
        {
            if (args == null) return;
            if (mElemCategoriesCache.Count > 0)
            {
                List<ElemCategoryManaged> copyForClient = new List<ElemCategoryManaged>();
                foreach (ElemCategoryManaged pcache in mElemCategoriesCache)
                {
                    copyForClient.Add(new ElemCategoryManaged(pcache));
                }
                args.Callback(copyForClient);
                return;
            }
            // Categories are requested with the GetPropertyCategories command.
            PelbeRenManager.Instance.ExecuteCommand(new PelbeRenCommand(PelbeRenCommandStr.GetPropertyCategories, args));
        }

        public void WipePropertyCaches()
        {
            mPropertiesCache.Clear();
        }

        public void WipeCategoryCaches()
        {
            mElemCategoriesCache.Clear();
        }

        public void CacheProperties(GetPropertiesArgs args)
        {
            // Only an empty cache is filled, so the first stored result stays until a wipe. An
            // empty result leaves the cache empty, and the next request sends the command again.
            if (mPropertiesCache.Count == 0)
            {
                // copy the received settings
                foreach (PropertyManaged p in args.Properties)
                {
                    mPropertiesCache.Add(new PropertyManaged(p));
                }
            }
            // The caller gets the received list itself, not the cached copies.
            args.Callback(args.Properties);
        }

        public void CacheCategories(GetElemCategoriesArgs args)
        {
            if (mElemCategoriesCache.Count == 0)
            {
                // copy the received settings
                foreach (ElemCategoryManaged p in args.Categories)
                {
                    // Copied the same way as properties, so later changes to the received list
                    // leave the cache intact.
                    mElemCategoriesCache.Add(new ElemCategoryManaged(p));
                }
            }
            args.Callback(args.Categories);
        }

        public void OnPropertiesChanged()
        {
            // Only the property cache is wiped; cached categories stay until WipeCategoryCaches.
            WipePropertyCaches();
            if (PropertiesChangedEvent != null)
            {
                PropertiesChangedEvent(this, System.EventArgs.Empty);
            }
        }

        #region Change notifications to the outside world

        /// <summary>
        /// Raised after the property cache is cleared, so a handler that requests properties
        /// triggers a fresh command.
        /// </summary>
        internal event PropertiesChangedDelegate PropertiesChangedEvent;

        #endregion
    }
}
