/*
 * Keeps a list of navigator items fetched once from ArchiCAD and serves copies of it, and lets
 * callers broadcast item creation, change, deletion and validation to subscribers. Create, change
 * and delete each clear the list before raising their event, so a handler that asks for items gets
 * a fresh fetch. Fetching and single-item validation both go through the shared command processor
 * singleton and cast its untyped result.
 */
using ArchiCAD;
using ArchiCAD.Base;
using ArchiCAD.Commands;
using Rhino;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ArchiCAD
{
    /// <summary>
    /// Carries the affected navigator item to handlers of the created, changed and deleted events;
    /// the item is set once in the constructor and is never replaced.
    /// </summary>
    public class AC_NavigatorItemEventArgs : EventArgs
    {
        #region Properties
        private readonly AC_NavigatorItem mNavigatorItem;

        public AC_NavigatorItem NavigatorItem => mNavigatorItem;

        #endregion
        public AC_NavigatorItemEventArgs(AC_NavigatorItem navigatorItem)
        {
            mNavigatorItem = navigatorItem;
        }
    }
    public sealed class AC_NavigatorItemManager
    {
        #region Static Properties

        /// <summary>
        /// Built eagerly by the static initializer; the private constructor means this is the only
        /// instance.
        /// </summary>
        private static readonly AC_NavigatorItemManager mInstance = new AC_NavigatorItemManager();

        /// <summary>
        /// The singleton instance of the class
        /// </summary>
        public static AC_NavigatorItemManager Instance => mInstance;

        #endregion

        #region Delegates

        public delegate void AC_NavigatorItemChangedDelegate(object sender, AC_NavigatorItemEventArgs eventArgs);
        public delegate void AC_NavigatorItemCreatedDelegate(object sender, AC_NavigatorItemEventArgs eventArgs);
        public delegate void AC_NavigatorItemDeletedDelegate(object sender, AC_NavigatorItemEventArgs eventArgs);
        /// <summary>
        /// Validation handlers receive only the sender, with no item attached.
        /// </summary>
        public delegate void AC_NavigatorItemValidateDelegate(object sender);

        #endregion

        #region Events

        public event AC_NavigatorItemChangedDelegate NavigatorItemChanged;
        public event AC_NavigatorItemCreatedDelegate NavigatorItemCreated;
        public event AC_NavigatorItemDeletedDelegate NavigatorItemDeleted;

        public event AC_NavigatorItemValidateDelegate NavigatorItemValidate;
        #endregion

        #region Variables

        /// <summary>
        /// An empty list means "not loaded", so an empty result from ArchiCAD is fetched again on
        /// every call.
        /// </summary>
        private readonly List<AC_NavigatorItem> mNavigatorItemCache;
        #endregion

        private AC_NavigatorItemManager()
        {
            mNavigatorItemCache = new List<AC_NavigatorItem>();
        }

        #region Methods
        /// <summary>
        /// The cache is wiped before the event is raised, so subscribers that reload inside their
        /// handler do not see the stale list.
        /// </summary>
        public void AddNavigatorItem(AC_NavigatorItem navigatorItem)
        {
            WipeCaches();
            NavigatorItemCreated?.Invoke(this, new AC_NavigatorItemEventArgs(navigatorItem));
        }

        public void ChangeNavigatorItem(AC_NavigatorItem navigatorItem)
        {
            WipeCaches();
            NavigatorItemChanged?.Invoke(this, new AC_NavigatorItemEventArgs(navigatorItem));
        }



        public void DeleteNavigatorItem(AC_NavigatorItem navigatorItem)
        {
            WipeCaches();
            NavigatorItemDeleted?.Invoke(this, new AC_NavigatorItemEventArgs(navigatorItem));
        }

        /// <summary>
        /// Only raises the validate event; it touches neither the cache nor the command processor,
        /// unlike the async ValidateNavigatorItem below.
        /// </summary>
        public void ValidatenavigatorItem()
        {
            NavigatorItemValidate?.Invoke(this);
        }

        public async Task<List<AC_NavigatorItem>> GetNavigatorItemsAsync()
        {
            // Returns a new list so that callers cannot change the cached entries list.
            if (mNavigatorItemCache.Count > 0)
            {
                return new List<AC_NavigatorItem>(mNavigatorItemCache);
            }
            var acResult = await AC_CommandProcessor.Instance.ExecuteCommand(new AC_GetNavigatorItems());
            try
            {
                mNavigatorItemCache.Clear();
                // If the result is not a List of navigator items, the cast throws; if it is null,
                // AddRange throws. Either way the catch leaves the cache empty and the caller gets
                // an empty list.
                mNavigatorItemCache.AddRange((List<AC_NavigatorItem>)acResult);
            } catch (Exception)
            {
                mNavigatorItemCache.Clear();
            }
            return new List<AC_NavigatorItem>(mNavigatorItemCache);
        }

        /// <summary>
        /// A null command result comes back as null; a result of any other type throws
        /// InvalidCastException to the caller.
        /// </summary>
        public async Task<AC_NavigatorItem> ValidateNavigatorItem(AC_NavigatorItem navigatorItem) 
        {
            var result = await AC_CommandProcessor.Instance.ExecuteCommand(new AC_ValidateNavigatorItem(navigatorItem));
            return (AC_NavigatorItem)result;
        }

        public void WipeCaches()
        {
            mNavigatorItemCache.Clear();
        }


        #endregion
    }
}
