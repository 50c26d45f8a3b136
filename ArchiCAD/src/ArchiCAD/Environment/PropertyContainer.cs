/*
 * Keeps an in-memory cache of property definitions and property groups in two concurrent
 * dictionaries keyed by ObjectId, filled from queries run through
 * Environment.Project.CommandExecutor. Init loads both kinds in parallel, each by fetching every
 * id and then querying those ids for the objects. The batch add and update methods re-query the
 * listed ids, while remove works from the ids alone. Each batch method returns only the ids whose
 * cache entry actually changed. Failures are caught and reported as false or an empty id list
 * rather than thrown, and Init inserts only with TryAdd, so calling it again without Clear leaves
 * existing entries as they were.
 */
using ArchiCAD.Commands.Http;
using ArchiCAD.Model;
using ArchiCAD.Notification;
using PropertyDefinition = ArchiCAD.Model.PropertyDefinition;
using PropertyGroup = ArchiCAD.Model.PropertyGroup;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ArchiCAD.Environment
{
    public class PropertyContainer
    {
        /// <summary>
        /// Concurrent dictionaries let the two loaders started together in Init and the batch
        /// methods read and write without outside locking.
        /// </summary>
        private ConcurrentDictionary<ObjectId, PropertyDefinition> PropertyDefinitions { get; } = new ConcurrentDictionary<ObjectId, PropertyDefinition>();
        private ConcurrentDictionary<ObjectId, PropertyGroup> PropertyGroups { get; } = new ConcurrentDictionary<ObjectId, PropertyGroup>();

        /// <summary>
        /// Returns true only when both loaders report success, and a false from one does not undo
        /// what the other loaded. For example, if groups fail and definitions succeed, the result
        /// is false but the definitions stay cached.
        /// </summary>
        public async Task<bool> Init()
        {
            try
            {
                return (await Task.WhenAll(GetAllPropertyGroups(), GetAllPropertyDefinitions())).All(r => r is true);
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// The two maps are cleared one after the other, not atomically, so a concurrent reader can
        /// briefly see definitions gone while groups remain.
        /// </summary>
        public void Clear()
        {
            this.PropertyDefinitions.Clear();
            this.PropertyGroups.Clear();
        }

        /// <summary>
        /// ConcurrentDictionary.Values is a snapshot taken at call time, so later adds or removals
        /// do not show up in a sequence already obtained.
        /// </summary>
        public IEnumerable<PropertyDefinition> GetPropertyDefinitions() => this.PropertyDefinitions.Values;
        public PropertyDefinition? GetPropertyDefinition(ObjectId id)
        {
            // An absent id gives null instead of the KeyNotFoundException the indexer would throw.
            if (!this.PropertyDefinitions.ContainsKey(id))
            {
                return null;
            }

            return this.PropertyDefinitions[id];
        }

        public IEnumerable<PropertyGroup> GetPropertyGroups() => this.PropertyGroups.Values;
        public PropertyGroup? GetPropertyGroup(ObjectId id)
        {
            if (!this.PropertyGroups.ContainsKey(id))
            {
                return null;
            }

            return this.PropertyGroups[id];
        }

        /// <summary>
        /// The listed ids are queried, null results are skipped, and entries whose Id is already
        /// cached are left unchanged. Example: with ids A and B, where B is already cached and both
        /// resolve, A is added and the result is just A.
        /// </summary>
        public async Task<IEnumerable<ObjectId>> AddPropertyDefinitions(PropertyDefinitionArgs args)
        {
            try
            {
                // Entries may be null where the query could not resolve an id.
                IEnumerable<PropertyDefinition?> propertyDefinitions = await this.GetPropertyDefinitions(args.IdInformations);

                List<ObjectId> updatedPropertyDefinitionIds = new List<ObjectId>();
                foreach (PropertyDefinition? propertyDefinition in propertyDefinitions)
                {
                    if (propertyDefinition is not null)
                    {
                        if (this.AddPropertyDefinition(propertyDefinition))
                        {
                            updatedPropertyDefinitionIds.Add(propertyDefinition.Id);
                        }
                    }
                }

                return updatedPropertyDefinitionIds;
            }
            catch (Exception)
            {
            }

            // Any exception, including one from the query, ends here; entries added before it stay
            // in the cache but are not reported.
            return Enumerable.Empty<ObjectId>();
        }
        public async Task<IEnumerable<ObjectId>> UpdatePropertyDefinitions(PropertyDefinitionArgs args)
        {
            try
            {
                IEnumerable<PropertyDefinition?> propertyDefinitions = await this.GetPropertyDefinitions(args.IdInformations);

                List<ObjectId> updatedPropertyDefinitionIds = new List<ObjectId>();
                foreach (PropertyDefinition? propertyDefinition in propertyDefinitions)
                {
                    if (propertyDefinition is not null)
                    {
                        // UpdatePropertyDefinition reads the current entry through the indexer, so
                        // an id not yet cached throws KeyNotFoundException. That abandons the
                        // whole batch and returns an empty list, even if earlier ids were already
                        // replaced.
                        if (this.UpdatePropertyDefinition(propertyDefinition))
                        {
                            updatedPropertyDefinitionIds.Add(propertyDefinition.Id);
                        }
                    }
                }

                return updatedPropertyDefinitionIds;
            }
            catch (Exception)
            {
            }

            return Enumerable.Empty<ObjectId>();
        }
        /// <summary>
        /// Runs synchronously and wraps its result in a completed task, and nothing is queried. Ids
        /// not in the cache are skipped, so removing A and an uncached C returns only A.
        /// </summary>
        public Task<IEnumerable<ObjectId>> RemovePropertyDefinitions(PropertyDefinitionArgs args)
        {
            try
            {
                List<ObjectId> updatedPropertyDefinitionIds = new List<ObjectId>();
                foreach (ObjectId id in args.IdInformations)
                {
                    if (this.RemovePropertyDefinition(id))
                    {
                        updatedPropertyDefinitionIds.Add(id);
                    }
                }
                return Task.FromResult(updatedPropertyDefinitionIds.AsEnumerable());
            }
            catch (Exception)
            {
            }

            return Task.FromResult(Enumerable.Empty<ObjectId>());
        }

        /// <summary>
        /// Same steps as AddPropertyDefinitions against the group map: query, skip nulls, keep
        /// existing entries, and report the ids added.
        /// </summary>
        public async Task<IEnumerable<ObjectId>> AddPropertyGroups(PropertyGroupArgs args)
        {
            try
            {
                IEnumerable<PropertyGroup?> propertyGroups = await this.GetPropertyGroups(args.IdInformations);

                List<ObjectId> updatedPropertyGroupIds = new List<ObjectId>();
                foreach (PropertyGroup? propertyGroup in propertyGroups)
                {
                    if (propertyGroup is not null)
                    {
                        if (this.AddPropertyGroup(propertyGroup))
                        {
                            updatedPropertyGroupIds.Add(propertyGroup.Id);
                        }
                    }
                }

                return updatedPropertyGroupIds;
            }
            catch (Exception)
            {
            }

            return Enumerable.Empty<ObjectId>();
        }
        /// <summary>
        /// A listed group id missing from the cache throws inside UpdatePropertyGroup and yields an
        /// empty result for the whole batch.
        /// </summary>
        public async Task<IEnumerable<ObjectId>> UpdatePropertyGroups(PropertyGroupArgs args)
        {
            try
            {
                IEnumerable<PropertyGroup?> propertyGroups = await this.GetPropertyGroups(args.IdInformations);

                List<ObjectId> updatedPropertyGroupIds = new List<ObjectId>();
                foreach (PropertyGroup? propertyGroup in propertyGroups)
                {
                    if (propertyGroup is not null)
                    {
                        if (this.UpdatePropertyGroup(propertyGroup))
                        {
                            updatedPropertyGroupIds.Add(propertyGroup.Id);
                        }
                    }
                }

                return updatedPropertyGroupIds;
            }
            catch (Exception)
            {
            }

            return Enumerable.Empty<ObjectId>();
        }
        public Task<IEnumerable<ObjectId>> RemovePropertyGroups(PropertyGroupArgs args)
        {
            try
            {
                List<ObjectId> updatedPropertyGroupIds = new List<ObjectId>();
                foreach (ObjectId id in args.IdInformations)
                {
                    if (this.RemovePropertyGroup(id))
                    {
                        updatedPropertyGroupIds.Add(id);
                    }
                }
                return Task.FromResult(updatedPropertyGroupIds.AsEnumerable());
            }
            catch (Exception)
            {
            }

            return Task.FromResult(Enumerable.Empty<ObjectId>());
        }

        /// <summary>
        /// The catch only rethrows, so a failure reaches the calling batch method or loader, which
        /// catches it there.
        /// </summary>
        private async Task<IEnumerable<PropertyDefinition?>> GetPropertyDefinitions(IEnumerable<ObjectId> propertyDefinitionIds)
        {
            try
            {
                return await Environment.Project.CommandExecutor.Execute(new QueryObjects<PropertyDefinition>(propertyDefinitionIds));
            }
            catch (Exception) { throw; }
        }
        private async Task<IEnumerable<PropertyGroup?>> GetPropertyGroups(IEnumerable<ObjectId> propertyGroupIds)
        {
            try
            {
                return await Environment.Project.CommandExecutor.Execute(new QueryObjects<PropertyGroup>(propertyGroupIds));
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Fetches every definition id, then queries them in a second round trip that needs those
        /// ids, so the two run in sequence. Returns true even when some entries were dropped as
        /// null or duplicate, and false only on an exception.
        /// </summary>
        private async Task<bool> GetAllPropertyDefinitions()
        {
            try
            {
                IEnumerable<ObjectId> propertyDefinitionIds = await Environment.Project.CommandExecutor.Execute(new GetPropertyDefinitionIds());
                IEnumerable<PropertyDefinition?> propertyDefinitions = await this.GetPropertyDefinitions(propertyDefinitionIds);

                foreach (PropertyDefinition? propertyDefinition in propertyDefinitions)
                {
                    // The bool result is ignored: nulls are dropped and a repeated Id keeps the
                    // first definition added.
                    this.AddPropertyDefinition(propertyDefinition);
                }

                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }
        /// <summary>
        /// Same sequence as GetAllPropertyDefinitions, applied to property groups.
        /// </summary>
        private async Task<bool> GetAllPropertyGroups()
        {
            // An exception from either call is caught and reported as false, which makes Init
            // report false.
            try
            {
                IEnumerable<ObjectId> propertyGroups = await Environment.Project.CommandExecutor.Execute(new GetPropertyGroupIds());
                IEnumerable<PropertyGroup?> properties = await this.GetPropertyGroups(propertyGroups);

                foreach (PropertyGroup? property in properties)
                {
                    // Null groups and repeated ids are dropped silently, as with definitions.
                    this.AddPropertyGroup(property);
                }

                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// TryAdd returns false and keeps the existing entry when the Id is already present.
        /// </summary>
        private bool AddPropertyDefinition(PropertyDefinition? propertyDefinition)
        {
            if (propertyDefinition is null)
            {
                return false;
            }

            return this.PropertyDefinitions.TryAdd(propertyDefinition.Id, propertyDefinition);
        }
        /// <summary>
        /// The comparison value is the entry read just before. TryUpdate swaps only if the stored
        /// value still equals it, so a concurrent change in between makes this return false. The
        /// indexer throws KeyNotFoundException for an id not in the map.
        /// </summary>
        private bool UpdatePropertyDefinition(PropertyDefinition? propertyDefinition)
        {
            if (propertyDefinition is null)
            {
                return false;
            }

            return this.PropertyDefinitions.TryUpdate(propertyDefinition.Id, propertyDefinition, this.PropertyDefinitions[propertyDefinition.Id]);
        }
        /// <summary>
        /// Returns false when the id is not cached, which the batch remove uses to leave that id
        /// out of its result.
        /// </summary>
        private bool RemovePropertyDefinition(ObjectId propertyDefinitionId) => this.PropertyDefinitions.TryRemove(propertyDefinitionId, out _);

        private bool AddPropertyGroup(PropertyGroup? propertyGroup)
        {
            if (propertyGroup is null)
            {
                return false;
            }

            return this.PropertyGroups.TryAdd(propertyGroup.Id, propertyGroup);
        }
        private bool UpdatePropertyGroup(PropertyGroup? propertyGroup)
        {
            if (propertyGroup is null)
            {
                return false;
            }

            return this.PropertyGroups.TryUpdate(propertyGroup.Id, propertyGroup, this.PropertyGroups[propertyGroup.Id]);
        }
        private bool RemovePropertyGroup(ObjectId propertyGroupId) => this.PropertyGroups.TryRemove(propertyGroupId, out _);
    }
}
