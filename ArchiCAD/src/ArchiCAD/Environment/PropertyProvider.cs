/*
 * Implements IPropertyProvider as a read-only view over a PropertyManager. Each member forwards to
 * the manager except the single classification item lookup, which walks every classification
 * system in order and searches its flattened item tree for the id.
 */
using ArchiCAD.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ArchiCAD.Environment
{
    public class PropertyProvider : IPropertyProvider
    {
        private PropertyManager PropertyManager { get; }
        public PropertyProvider(PropertyManager propertyManager) => this.PropertyManager = propertyManager;

        public PropertyDefinition? GetPropertyDefinition(ObjectId id) => this.PropertyManager.GetPropertyDefinition(id);
        public IEnumerable<PropertyDefinition> GetPropertyDefinitions() => this.PropertyManager.GetPropertyDefinitions();

        public PropertyGroup? GetPropertyGroup(ObjectId id) => this.PropertyManager.GetPropertyGroup(id);
        public IEnumerable<PropertyGroup> GetPropertyGroups() => this.PropertyManager.GetPropertyGroups();

        public IEnumerable<ClassificationSystem> GetClassificationSystems() => this.PropertyManager.GetClassificationSystems();
        public Collection.Tree<ClassificationItem>? GetClassificationOfSystem(ObjectId id) => this.PropertyManager.GetClassifications(id);
        /// <summary>
        /// Returns the first match, so if the same id appeared in two systems, the one listed
        /// earlier wins. Returns null when nothing matches, and the cost grows with the total
        /// number of items across all systems.
        /// </summary>
        public ClassificationItem? GetClassificationItem(ObjectId id)
        {
            foreach (ClassificationSystem system in this.PropertyManager.GetClassificationSystems())
            {
                ClassificationItem? item = this.PropertyManager.GetClassifications(system.Id).Flatten().FirstOrDefault(item => item.Data?.Id == id)?.Data;

                if (item is not null)
                {
                    return item;
                }
            }

            return null;
        }
        public IEnumerable<PropertyDefinition?> GetClassificationItemAvailability(ObjectId id) => this.PropertyManager.GetClassificationItemAvailability(id);
    }
}
