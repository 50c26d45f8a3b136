/*
 * Single shared manager that holds a cache of navigator story items and relays story requests and
 * notifications. GetStories answers from the cache when it has entries; otherwise it issues a
 * command carrying the same args. CacheStories fills the cache and calls back, so a later request
 * is answered directly. Story create and change notifications clear the whole cache, while a
 * delete removes only the matching entry; each notification is then re-raised as an event.
 */
using System;
using System.Collections.Generic;
using GrassHopperConnection;

namespace PelbeRen
{
    public class GetStoriesArgs : EventArgs
    {
        public GetstoriesDelegate Callback { get; set; }
        public List<NavigatorItemManaged> Stories { get; set; }
    }

    public class ValidateStoryArgs : EventArgs
    {
        public NavigatorItemManaged NavigatorItem { get; set; }
        public ValidateStoryDelegate Callback { get; set; }
    }

    public class StoryChangedEventArgs : EventArgs
    {
        public short FloorNumber
        {
            get;
            private set;
        }

        public StoryChangedEventArgs(short nr)
        {
            FloorNumber = nr;
        }
    }

    public sealed class ArchiCADStoryManager
    {
        //See more at: http://csharpindepth.com/Articles/General/Singleton.aspx#dcl
        public static ArchiCADStoryManager Instance
        {
            get { return mInstance; }
        }
        #pragma warning disable 414
        /// <summary>
        /// Created once by the type initializer. With the private constructor, this is the only
        /// instance.
        /// </summary>
        private static readonly ArchiCADStoryManager mInstance = new ArchiCADStoryManager();
        #pragma warning restore 414
        public event StoryCreatedDelegate StoryCreated;
        public event StoryChangedDelegate StoryChanged;
        public event StoryDeletedDelegate StoryDeleted;
        public event StoryValidateDelegate StoryValidate;

        /// <summary>
        /// Empty means "not loaded". An empty story list stored by CacheStories therefore makes the
        /// next GetStories issue the command again.
        /// </summary>
        private readonly List<NavigatorItemManaged> mStoriesCache = new List<NavigatorItemManaged>();
        private ArchiCADStoryManager()
        {
        }

        /// <summary>
        /// Null args are ignored without any callback. With a non-empty cache, the callback runs
        /// synchronously on the caller's thread before the method returns.
        /// </summary>
        public void GetStories(GetStoriesArgs args)
        {
            if (args == null) return;
            if (mStoriesCache.Count != 0)
            {
                args.Callback(mStoriesCache);
                return;
            }
            PelbeRenManager.Instance.ExecuteCommand(new PelbeRenCommand(PelbeRenCommandStr.GetACStories, args));
        }

        public void WipeCaches()
        {
            mStoriesCache.Clear();
        }

        /// <summary>
        /// Replaces the cache contents rather than appending, then passes the received list, not
        /// the cache, to the callback.
        /// </summary>
        public void CacheStories(GetStoriesArgs args)
        {
            mStoriesCache.Clear();
            mStoriesCache.AddRange(args.Stories);
            args.Callback(args.Stories);
        }

        /// <summary>
        /// Clears the whole cache, because the cached list no longer matches the stories and the
        /// next GetStories must fetch it again.
        /// </summary>
        public void OnStoryCreated(short nr)
        {
            WipeCaches();
            if (StoryCreated != null)
            {
                StoryCreated(this, new StoryChangedEventArgs(nr));
            }
        }

        public void OnStoryChanged(short nr)
        {
            WipeCaches();
            if(StoryChanged != null)
            {
                StoryChanged(this, new StoryChangedEventArgs(nr));
            }
        }

        public void OnStoryDeleted(short nr)
        {
            // Removes only the first item with this floor number. The break is required, because
            // continuing a foreach over a list just modified throws InvalidOperationException.
            foreach (NavigatorItemManaged item in mStoriesCache)
            {
                if (item.FloorNumber == nr)
                {
                    mStoriesCache.Remove(item);
                    break;
                }
            }
            if (StoryDeleted != null)
            {
                StoryDeleted(this, new StoryChangedEventArgs(nr));
            }
        }

        public void OnStoryValidate()
        {
            if(StoryValidate != null)
            {
                StoryValidate(this);
            }
        }

        //Validate story with FloorNumber and ModelerType from ARCHICAD navigator.
        public void ValidateStory(ValidateStoryArgs args)
        {
            PelbeRenManager.Instance.ExecuteCommand(new PelbeRenCommand(PelbeRenCommandStr.ValidateStory, args));
        }
        /// <summary>
        /// Passes the item from the args straight to the callback, with no change and no null
        /// check.
        /// </summary>
        public void OnValidateStory(ValidateStoryArgs args)
        {
            args.Callback(args.NavigatorItem);
        }
    }
}
