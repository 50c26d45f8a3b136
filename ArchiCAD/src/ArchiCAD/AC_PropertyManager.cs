/*
 * Caches ArchiCAD element classification systems and properties, each in its own list fetched
 * lazily through the command processor singleton. A cache hit returns a copy, and an empty cache
 * triggers a new fetch. The On...Changed methods clear the matching cache and then notify
 * subscribers, so a handler that reloads sees current data.
 */
using ArchiCAD;
using ArchiCAD.Base;
using ArchiCAD.Commands;
using Rhino;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ArchiCAD
{
    public sealed class AC_PropertyManager
    {
        #region Static Properties

        private static readonly AC_PropertyManager mInstance = new AC_PropertyManager();

        /// <summary>
        /// The singleton instance of the class
        /// </summary>
        public static AC_PropertyManager Instance => mInstance;

        #endregion
        #region Delegates

        public delegate void AC_PropertyChangedDelegate(object sender, EventArgs args);
        public delegate void AC_ClassificationChangedDelegate(object sender, EventArgs args);

        #endregion
        #region Events

        public event AC_PropertyChangedDelegate PropertiesChanged;
        public event AC_ClassificationChangedDelegate ClassificationChanged;

        #endregion
        #region Properties
        /// <summary>
        /// Reports only the cache state, so this is false before the first successful fetch and
        /// after a wipe, even if ArchiCAD has classifications.
        /// </summary>
        public bool HasElementClassificationSystems => mElemClassificationsCache.Count > 0;
        public bool HasProperties => mPropertiesCache.Count > 0;

        #endregion
        #region Variables

        #endregion
        private readonly List<AC_ElemClassificationSystem> mElemClassificationsCache;
        private readonly List<AC_Property_AC21> mPropertiesCache;

        private AC_PropertyManager()
        {
            mPropertiesCache = new List<AC_Property_AC21>();
            mElemClassificationsCache = new List<AC_ElemClassificationSystem>();
        }

        #region Methods

        public async Task<List<AC_ElemClassificationSystem>> GetElemClassificationsAsync()
        {
            var result = new List<AC_ElemClassificationSystem>();
            // Returns a copy of the cached entries, not the cache list itself.
            if (mElemClassificationsCache.Count > 0)
            {
                result.AddRange(mElemClassificationsCache);
                return result;
            }

            // An empty list from ArchiCAD leaves the cache empty, so the next call fetches again.
            var parsedResult = await AC_CommandProcessor.Instance.ExecuteCommand(new AC_GetElementClassifications());
            if (parsedResult is List<AC_ElemClassificationSystem> parsedClassifications)
            {
                mElemClassificationsCache.Clear();
                mElemClassificationsCache.AddRange(parsedClassifications);
                // The command's own list is returned here, while the cache holds its own copy of
                // the entries.
                return parsedClassifications;
            }
            // Returns null rather than an empty list when the result is not the expected list
            // type; the cache stays empty.
            return null;
        }

        /// <summary>
        /// Uses the same cache-or-fetch steps as GetElemClassificationsAsync, but with the property
        /// cache and the AC_GetProperties command.
        /// </summary>
        public async Task<List<AC_Property_AC21>> GetPropertiesAsync()
        {
            var result = new List<AC_Property_AC21>();
            if (mPropertiesCache.Count > 0)
            {
                result.AddRange(mPropertiesCache);
                return result;
            }

            var parsedResult = await AC_CommandProcessor.Instance.ExecuteCommand(new AC_GetProperties());
            if (parsedResult is List<AC_Property_AC21> parsedProperties)
            {
                mPropertiesCache.Clear();
                mPropertiesCache.AddRange(parsedProperties);
                return parsedProperties;
            }
            return null;
        }

        /// <summary>
        /// Clears the cache before raising the event, so handlers that call GetPropertiesAsync
        /// fetch again. The classification cache is left unchanged.
        /// </summary>
        public void OnPropertiesChanged()
        {
            WipePropertyCaches();
            PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        public void WipePropertyCaches()
        {
            mPropertiesCache.Clear();
        }

        /// <summary>
        /// Clears only the classification cache before notifying, which is the same order of steps
        /// as OnPropertiesChanged.
        /// </summary>
        public void OnClassificationsChanged()
        {
            WipeClassificationCaches();
            ClassificationChanged?.Invoke(this, EventArgs.Empty);
        }

        public void WipeClassificationCaches()
        {
            mElemClassificationsCache.Clear();
        }


        #endregion


    }
}
