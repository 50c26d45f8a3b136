/*
 * Gives read-only access to attributes, folder trees and the active model pens by passing each
 * request straight to the AttributeManager it wraps. Results reflect whatever the manager's
 * database holds at call time, so they depend on the manager having been initialised and kept up
 * to date.
 */
using System.Collections.Generic;
using ArchiCAD.Collection;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;

namespace ArchiCAD.Environment
{
    public class AttributeProvider : IAttributeProvider
    {
        #region ..properties
        private AttributeManager AttributeManager { get; }
        public PenCollection ActiveModelPens => AttributeManager.ActiveModelPens;
        #endregion

        #region ..ctors
        public AttributeProvider(AttributeManager attributeManager)
        {
            AttributeManager = attributeManager;
        }
        #endregion

        #region ..methods
        public TAttribute GetAttribute<TAttribute>(ObjectId id) where TAttribute : IAttribute
        {
            return AttributeManager.Get<TAttribute>(id);
        }

        public IEnumerable<TAttribute> GetAttributes<TAttribute>() where TAttribute : IAttribute
        {
            return AttributeManager.Get<TAttribute>();
        }

        public Tree<Folder> GetFolderStructure<TAttribute>() where TAttribute : IAttribute
        {
            return AttributeManager.GetFolderStructure<TAttribute>();
        }
        #endregion
    }
}
