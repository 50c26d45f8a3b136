using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ArchiCAD.Base;
using ArchiCAD.Commands;

namespace ArchiCAD {
    public class AC_AttributeEventArgs : EventArgs {
        private readonly IAC_Attr mAttribute;

        public IAC_Attr Attribute => mAttribute;

        public AC_AttributeEventArgs(IAC_Attr attribute) {
            mAttribute = attribute;
        }
    }

    /// <summary>
    /// Helper class to manage AC_Attributes
    /// </summary>
    public sealed class AC_AttributeManager {
        #region Delegates

        public delegate void AC_AttributeChangedDelegate(object sender, AC_AttributeEventArgs eventArgs);
        public delegate void AC_AttributeCreatedDelegate(object sender, AC_AttributeEventArgs eventArgs);
        public delegate void AC_AttributeDeletedDelegate(object sender, AC_AttributeEventArgs eventArgs);
        public delegate void AC_AttributeValidateDelegate(object sender);

        #endregion Delegates

        #region Events

        public event AC_AttributeChangedDelegate AttributeChanged;
        public event AC_AttributeCreatedDelegate AttributeCreated;
        public event AC_AttributeDeletedDelegate AttributeDeleted;
        public event AC_AttributeValidateDelegate AttributeValidate;

        #endregion Events

        #region Static Properties

        private static readonly AC_AttributeManager mInstance = new AC_AttributeManager();
    
        /// <summary>
        /// Gets the singleton instance of the AC_AttributeManager
        /// </summary>
        public static AC_AttributeManager Instance => mInstance;
    
        #endregion Static Properties

        #region Fields and Properties

        /// <summary>
        /// The inner lists are plain List instances mutated in place, so only adding and looking up
        /// a type is guarded by the dictionary; concurrent edits of one type's list are not.
        /// </summary>
        private readonly ConcurrentDictionary<Type, List<IAC_Attr>> mAttributesCache;

        #endregion Fields and Properties

        /// <summary>
        /// Private constructor
        /// </summary>
        private AC_AttributeManager() {
            mAttributesCache = new ConcurrentDictionary<Type, List<IAC_Attr>>();
        }

        #region Init Methods

        /// <summary>
        /// Public API function to add a new Attribute in the AttributeManager.
        /// </summary>
        /// <param name="type">The Attribute type in that will be created</param>
        /// <param name="attribute">The Attribute properties for the new element</param>
        public void AddAttribute(Type type, IAC_Attr attribute) {
            // Only types already fetched by one of the Get methods are cached; for an unknown type
            // nothing is stored, yet the event still fires.
            if (mAttributesCache.TryGetValue(type, out var value) && !value.Contains(attribute))
                value.Add(attribute);
           
            AttributeCreated?.Invoke(this, new AC_AttributeEventArgs(attribute));
        }
    
        /// <summary>
        /// Public API function to update an already existing Attribute
        /// </summary>
        /// <param name="type">The Attribute type in that will be updated</param>
        /// <param name="attribute">The new properties of the Attribute</param>
        public void ChangeAttribute(Type type, IAC_Attr attribute) {
            // Update cached Attribute
            if (mAttributesCache.TryGetValue(type, out var value)) {
                // Entries are matched by Index, not by reference, so the new attribute replaces
                // any entry with the same Index and moves to the end of the list.
                value.RemoveAll(attr => attr.Index == attribute.Index);
                value.Add(attribute);
            }

            AttributeChanged?.Invoke(this, new AC_AttributeEventArgs(attribute));
        }
    
        /// <summary>
        /// Public API function to delete an Attribute
        /// </summary>
        /// <param name="type">The Attribute type from which it will be deleted</param>
        /// <param name="attribute">The Attribute to delete</param>
        public void DeleteAttribute(Type type, IAC_Attr attribute) {
            // Removal is by Index; if the type is not cached or no entry matches, nothing changes
            // but listeners are still told of the deletion.
            if (mAttributesCache.TryGetValue(type, out var value))
                value.RemoveAll(attr => attr.Index == attribute.Index);

            AttributeDeleted?.Invoke(this, new AC_AttributeEventArgs(attribute));
        }
        #endregion Add Methods

        #region Utility Methods

        /// <summary>
        /// Public API function to request validation of the Attributes in the AttributeManager
        /// </summary>
        public void ValidateAttribute() {
            // Raising this only notifies listeners; the manager itself checks nothing here.
            AttributeValidate?.Invoke(this);
        }

        /// <summary>
        /// Public API function to get an Attribute list, by type, by index (type of Attribute we want to query from the AttributeManager)
        /// </summary>
        /// <param name="type">The Attribute type that can be Attributes, PropertyDefinitions or IFCTranslators</param>
        /// <returns>Task-struct to support async operation</returns>
        public async Task<List<IAC_Attr>> GetAttributesAsync(Type type) {
            if (mAttributesCache.TryGetValue(type, out var attrs))
                return new List<IAC_Attr>(attrs); //Return a copy to avoid Collection Changed Exception

            var result = await AC_CommandProcessor.Instance.ExecuteCommand(new AC_GetAttributes(type));
            // On a cache miss the fetched list is stored and a copy returned; if another caller
            // filled this type first, TryAdd fails and null is returned even though the command
            // succeeded, so callers must handle null for that race as well as for a failed fetch.
            return result != null && mAttributesCache.TryAdd(type, (List<IAC_Attr>) result) ? new List<IAC_Attr>((List<IAC_Attr>) result) : null;
        }

    
        /// <summary>
        /// Public API function to get an Attribute by type, by index (type of Attribute we want to query from the AttributeManager)
        /// </summary>
        /// <param name="type">The Attribute type that can be Attributes, PropertyDefinitions or IFCTranslators</param>
        /// <param name="index">The index of the Attribute we want from the list</param>
        /// <returns>The Attribute not copied!</returns>
        public async Task<IAC_Attr> GetAttributeAsync(Type type, int index) {
            if (mAttributesCache.TryGetValue(type, out var attrs))
                return attrs.Find(attr=>attr.Index == index);
            
            var result = await AC_CommandProcessor.Instance.ExecuteCommand(new AC_GetAttributes(type));
            // Same race as the list fetch: a lost TryAdd yields null, and a found entry is the
            // cached instance itself, so changes to it reach every reader.
            return result != null && mAttributesCache.TryAdd(type, (List<IAC_Attr>) result) ?
                ((List<IAC_Attr>)result).Find(attr => attr.Index == index) : null;
        }
    
        /// <summary>
        /// Helper function to validate 1 Attribute
        /// </summary>
        /// <param name="attribute">The attribute we want to validate</param>
        /// <returns></returns>
        public async Task<IAC_Attr> ValidateAttribute(IAC_Attr attribute) {
            // A cache hit relies on Contains, which uses the attribute's equality, so an instance
            // that is not equal to the cached entry goes to the command even if its Index is
            // cached; the exact type is the key, so a derived type misses the cache.
            if (mAttributesCache.TryGetValue(attribute.GetType(), out var value) && value.Contains(attribute))
                return attribute;
            
            var result = await AC_CommandProcessor.Instance.ExecuteCommand(new AC_ValidateAttribute(attribute));
            return (IAC_Attr) result;
        }

        /// <summary>
        /// Public API function to wipe out the caches.
        /// </summary>
        public void WipeCaches() {
            // After clearing, the next Get call for each type runs the fetch command again, and
            // Add/Change/Delete stop updating the cache until then.
            mAttributesCache.Clear();
        }
        #endregion Utility Methods
    }
}
