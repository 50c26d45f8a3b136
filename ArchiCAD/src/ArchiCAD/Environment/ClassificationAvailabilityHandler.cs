/*
 * Caches, for each classification item id, a list of ids fetched with the GetAvailableProperties
 * command, which runs through the shared Environment.Project command executor. AddAvailability and
 * UpdateAvailability both fetch through GetClassificationItemAvailability and then insert or
 * replace cache entries. They report any failure as false instead of throwing. RemoveAvailability
 * and Clear only drop cached entries. The concurrent dictionary lets these calls come from
 * different threads, but the stored lists are plain Lists and GetAvailability hands them out
 * directly.
 */
using ArchiCAD.Commands.Http;
using ArchiCAD.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ArchiCAD.Environment
{
    public class ClassificationAvailabilityHandler
    {
        private ConcurrentDictionary<ObjectId, List<ObjectId>> AvailabilityMap { get; } = new ConcurrentDictionary<ObjectId, List<ObjectId>>();

        public IEnumerable<ObjectId> GetAvailability(ObjectId classificationItemId)
        {
            // An unknown id yields an empty sequence, never null, so callers can enumerate the
            // result without checking it.
            if (!AvailabilityMap.TryGetValue(classificationItemId, out var availabilityList))
            {
                return Enumerable.Empty<ObjectId>();
            }

            return availabilityList;
        }

        public void Clear()
        {
            AvailabilityMap.Clear();
        }

        public async Task<bool> AddAvailability(IEnumerable<ObjectId> classificationItemIds)
        {
            try
            {
                var availability = await GetClassificationItemAvailability(classificationItemIds);

                foreach (var item in availability)
                {
                    // TryAdd leaves an already cached id untouched, so adding an id again keeps
                    // its old list; UpdateAvailability is what replaces an entry.
                    AvailabilityMap.TryAdd(item.Item1, item.Item2.ToList());
                }

                return true;
            }
            catch (Exception)
            {
            }

            return false;
        }

        public async Task<bool> UpdateAvailability(IEnumerable<ObjectId> ids)
        {
            try
            {
                var availability = await GetClassificationItemAvailability(ids);

                foreach (var item in availability)
                {
                    // The indexer throws for an id that is not cached yet. That ends the loop and
                    // returns false, and ids earlier in the loop stay replaced. TryUpdate swaps
                    // only if the stored list is still the one just read.
                    AvailabilityMap.TryUpdate(item.Item1, item.Item2.ToList(), AvailabilityMap[item.Item1]);
                }

                return true;
            }
            catch (Exception)
            {
            }

            return false;
        }

        public Task<bool> RemoveAvailability(IEnumerable<ObjectId> ids)
        {
            foreach(var id in ids)
            {
                AvailabilityMap.TryRemove(id, out _);
            }

            return Task.FromResult(true);
        }

        private async Task<IEnumerable<Tuple<ObjectId, IEnumerable<ObjectId>>>> GetClassificationItemAvailability(IEnumerable<ObjectId> ids)
        {
            try
            {
                return await Environment.Project.CommandExecutor.Execute(new GetAvailableProperties(ids));
            }

            catch (Exception)
            {
                throw;
            }
        }
    }
}
