/*
 * Batches geometry conversion requests from components. Each CacheElements call stores its
 * elements under a component guid and restarts a one-shot timer, so calls that arrive within the
 * cache time are merged into one batch. When the timer fires, TimerOnElapsed drains the dictionary
 * through ExtractCache. ExecuteCommand then builds a single TC command from every element's
 * emitted geometry, sends it to the command processor, and loads each returned item back into the
 * element at the same position. Each drained request's task completes with true on success or
 * false if any exception was thrown.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using ArchiCAD.Base;
using ArchiCAD.Commands;
using ArchiCAD.Types;

namespace ArchiCAD
{
    public sealed class AC_CommandCache<T, TC> where T : IAC_GeometricGoo where TC : IAC_Command
    {
        
        /// <summary>
        /// A pending request holds one component's elements and the task its caller awaits.
        /// Equality, ordering and hashing use only the component guid, matching the dictionary key.
        /// </summary>
        private sealed class AC_CommandElement : IComparable<AC_CommandElement>, IEquatable<AC_CommandElement>
        {
            public System.Collections.Generic.IEnumerable<T> Elements { get; }

            public System.Guid ComponentGuid { get; }

            private readonly TaskCompletionSource<bool> mTaskSource;

            public Task<bool> Task => mTaskSource.Task;

            public AC_CommandElement(System.Guid guid, System.Collections.Generic.IEnumerable<T> elements)
            {
                ComponentGuid = guid;
                Elements = elements;
                mTaskSource = new TaskCompletionSource<bool>(TaskCreationOptions.AttachedToParent);
            }

            public int CompareTo(AC_CommandElement other)
            {
                return ComponentGuid.CompareTo(other.ComponentGuid);
            }

            public bool Equals(AC_CommandElement other)
            {
                if (other == null)
                {
                    return false;
                }

                if (ReferenceEquals(this, other))
                {
                    return true;
                }

                return (ComponentGuid == other.ComponentGuid);
            }

            public override bool Equals(object obj)
            {
                if (!(obj is AC_CommandElement))
                {
                    return false;
                }

                return Equals((AC_CommandElement)obj);
            }

            public override int GetHashCode()
            {
                return ComponentGuid.GetHashCode();
            }

            public void SignalTask(bool result)
            {
                mTaskSource.TrySetResult(result);
            }
        }

        private readonly ConcurrentDictionary<System.Guid, AC_CommandElement> mCache;
        private readonly System.Timers.Timer mTimer;

        public AC_CommandCache(double cacheTime)
        {
            mCache = new ConcurrentDictionary<System.Guid, AC_CommandElement>();
            mTimer = new System.Timers.Timer(cacheTime);
            mTimer.Elapsed += TimerOnElapsed;
            // With AutoReset off, the timer fires once per quiet period. Because ResetTimer
            // restarts it on each new request, a steady stream of requests keeps postponing
            // execution until the requests pause for the full cache time.
            mTimer.AutoReset = false;
        }

        /// <summary>
        /// Change geometry to meshes in Archicad, this call is asynchronous 
        /// </summary>
        /// <param name="objElements">Objects to be converted</param>
        /// <returns>true if command was successful, false otherwise</returns>
        private async Task ExecuteCommand(System.Collections.Generic.IEnumerable<AC_CommandElement> objElements)
        {
            bool retVal = false;

            var acTypes = new System.Collections.Generic.List<T>();

            // Scan all elements and get types
            foreach (var element in objElements)
            {
                // The element lists are flattened in drain order, so output index i maps to the
                // i-th element across all batched requests. For example, requests with 2 and 3
                // elements occupy indices 0–1 and 2–4.
                acTypes.AddRange(element.Elements);
            }

            try
            {
                // Gets only base type
                var input = from acType in acTypes
                    select acType.EmitAcGeometry();

                // Create command and call it
                var command = (IAC_Command) System.Activator.CreateInstance(typeof(TC), input.ToList());

                var output = (System.Collections.Generic.IEnumerable<Base.IAC_Elem>)await AC_CommandProcessor.Instance.ExecuteCommand(command);

                // Assign submeshes to their corresponding type instance
                for (int i = 0; i < output.Count(); i++)
                {
                    acTypes.ElementAt(i).LoadAcGeometry(output.ElementAtOrDefault(i), true);
                }

                // Done
                retVal = true;
            }
            catch (Exception e)
            {
                Debug.WriteLine(nameof(AC_CommandCache<T, TC>) + " " + e.Message);
                retVal = false;
            }
            finally
            {
                // Signalling inside finally means every drained request completes, whether or not
                // the command succeeded, so awaiting callers are always released.
                foreach (var item in objElements)
                {
                    item.SignalTask(retVal);
                }
            }
        }

        private System.Collections.Generic.IEnumerable<AC_CommandElement> ExtractCache()
        {
            var cacheContent = new System.Collections.Generic.List<AC_CommandElement>();

            // Each entry is removed on its own, so a request arriving meanwhile either joins this
            // batch or stays cached for the next one.
            foreach (var key in mCache.Keys)
            {
                if (mCache.TryRemove(key, out var removed))
                {
                    cacheContent.Add(removed);
                }
            }

            return cacheContent;
        }

        private void ResetTimer()
        {
            mTimer.Stop();
            mTimer.Start();
        }

        /// <summary>
        /// The timer has no synchronizing object, so this handler runs on a thread-pool thread.
        /// Exceptions from the command are caught inside ExecuteCommand before they reach this
        /// async void method.
        /// </summary>
        private async void TimerOnElapsed(object sender, ElapsedEventArgs args)
        {
            var cacheContent = ExtractCache();

            // Execute if there's any element to send
            await ExecuteCommand(cacheContent);
        }

        public Task<bool> CacheElements(System.Guid guid, System.Collections.Generic.IEnumerable<T> elements)
        {
            var element = new AC_CommandElement(guid, elements);

            // A newer request from the same component replaces the pending one; the replaced
            // element's task is signalled with the outcome of the newer one.
            mCache.AddOrUpdate(guid, element, (g, e) =>
            {
                element.Task.ContinueWith(t => e.SignalTask(t.Result));
                return element;
            });
            ResetTimer();

            // The caller receives the new element's task. If another request for the same guid
            // arrives before the timer fires, this task is still completed through the
            // continuation chain set up in the update delegate.
            return element.Task;
        }
    }
}
