/*
 * Puts property definitions, property groups and classification data behind one object that owns a
 * PropertyContainer and a ClassificationContainer. Init loads both containers in parallel and
 * reports success only when both do, and Clear empties both. Lookups forward to whichever
 * container holds the data. The availability lookup joins the two by turning ids from the
 * classification side into cached property definitions. The Process methods route a change
 * notification by its Type to the matching add, update or remove method and return the ids that
 * method reports as affected.
 */
using ArchiCAD.Model;
using ArchiCAD.Notification;
using ClassificationItem = ArchiCAD.Model.ClassificationItem;
using ClassificationSystem = ArchiCAD.Model.ClassificationSystem;
using PropertyDefinition = ArchiCAD.Model.PropertyDefinition;
using PropertyGroup = ArchiCAD.Model.PropertyGroup;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ArchiCAD.Environment
{
    public class PropertyManager
    {
        private PropertyContainer PropertyContainer { get; } = new PropertyContainer();
        private ClassificationContainer ClassificationContainer { get; } = new ClassificationContainer();

        /// <summary>
        /// Both loads start before either is awaited, and a false from one does not roll back the
        /// other.
        /// </summary>
        public async Task<bool> Init() => (await Task.WhenAll(this.PropertyContainer.Init(), this.ClassificationContainer.Init())).All(r => r is true);

        public void Clear()
        {
            this.PropertyContainer.Clear();
            this.ClassificationContainer.Clear();
        }

        public PropertyDefinition? GetPropertyDefinition(ObjectId propertyDefinitionId) => this.PropertyContainer.GetPropertyDefinition(propertyDefinitionId);
        public IEnumerable<PropertyDefinition> GetPropertyDefinitions() => this.PropertyContainer.GetPropertyDefinitions();

        public PropertyGroup? GetPropertyGroup(ObjectId propertyGroupId) => this.PropertyContainer.GetPropertyGroup(propertyGroupId);
        public IEnumerable<PropertyGroup> GetPropertyGroups() => this.PropertyContainer.GetPropertyGroups();

        public IEnumerable<ClassificationSystem> GetClassificationSystems() => this.ClassificationContainer.GetClassificationSystems();
        public Collection.Tree<ClassificationItem>? GetClassifications(ObjectId classificationSystemId) => this.ClassificationContainer.GetClassificationItemTree(classificationSystemId);

        /// <summary>
        /// Each id from the classification side is looked up in the property cache, giving null
        /// where no definition is cached. The Select is deferred, so the lookups run on enumeration
        /// and see the cache as it is then.
        /// </summary>
        public IEnumerable<PropertyDefinition?> GetClassificationItemAvailability(ObjectId classificationItemId) => this.ClassificationContainer.GetClassificationItemAvailability(classificationItemId).Select(id => this.PropertyContainer.GetPropertyDefinition(id));

        /// <summary>
        /// Created, Modified and Deleted map to add, update and remove; any other Type value throws
        /// NotSupportedException rather than being ignored.
        /// </summary>
        public async Task<IEnumerable<ObjectId>> ProcessClassificationItemChanges(ClassificationItemArgs args)
        {
            switch (args.Type)
            {
                case ClassificationItemNotificationType.Created:
                    return await this.ClassificationContainer.AddClassificationItems(args);
                case ClassificationItemNotificationType.Modified:
                    return await this.ClassificationContainer.UpdateClassificationItem(args);
                case ClassificationItemNotificationType.Deleted:
                    return await this.ClassificationContainer.RemoveClassificationItem(args);

                default:
                    throw new NotSupportedException();
            }
        }
        /// <summary>
        /// Classification systems use the same three-way routing, with NotSupportedException for an
        /// unrecognized Type.
        /// </summary>
        public async Task<IEnumerable<ObjectId>> ProcessClassificationSystemChanges(ClassificationSystemArgs args)
        {
            switch (args.Type)
            {
                case ClassificationSystemNotificationType.Created:
                    return await this.ClassificationContainer.AddClassificationSystems(args);
                case ClassificationSystemNotificationType.Modified:
                    return await this.ClassificationContainer.UpdateClassificationSystems(args);
                case ClassificationSystemNotificationType.Deleted:
                    return await this.ClassificationContainer.RemoveClassificationSystems(args);

                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// For Deleted, the container removes by id alone without a query, while Created and
        /// Modified re-query the listed ids first. Example: a Deleted notice for ids A and B where
        /// only A is cached returns A.
        /// </summary>
        public async Task<IEnumerable<ObjectId>> ProcessPropertyDefinitionChanges(PropertyDefinitionArgs args)
        {
            switch (args.Type)
            {
                case PropertyDefinitionNotificationType.Created:
                    return await this.PropertyContainer.AddPropertyDefinitions(args);
                case PropertyDefinitionNotificationType.Modified:
                    return await this.PropertyContainer.UpdatePropertyDefinitions(args);
                case PropertyDefinitionNotificationType.Deleted:
                    return await this.PropertyContainer.RemovePropertyDefinitions(args);

                default:
                    throw new NotSupportedException();
            }
        }
        /// <summary>
        /// Group notifications follow the same routing into the property container.
        /// </summary>
        public async Task<IEnumerable<ObjectId>> ProcessPropertyGroupChanges(PropertyGroupArgs args)
        {
            switch (args.Type)
            {
                case PropertyGroupNotificationType.Created:
                    return await this.PropertyContainer.AddPropertyGroups(args);
                case PropertyGroupNotificationType.Modified:
                    return await this.PropertyContainer.UpdatePropertyGroups(args);
                case PropertyGroupNotificationType.Deleted:
                    return await this.PropertyContainer.RemovePropertyGroups(args);

                default:
                    throw new NotSupportedException();
            }
        }
    }
}
