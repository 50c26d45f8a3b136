/*
 * Keeps one shared cache of story items for the whole process. GetStoryItemsAsync loads it with
 * the AC_GetStoryItems command only while it is empty and hands out copies. ExpireStoryEvent
 * applies created, changed and deleted notifications to a loaded cache before raising the matching
 * event. WipeCaches forces the next read to reload, and the two ValidateStoryItem members either
 * raise StoryItemValidate or send AC_ValidateStoryItem.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ArchiCAD.Base;
using ArchiCAD.Commands;
using ArchiCAD.Commands.Get;

namespace ArchiCAD
{
    public sealed class AC_StoryItemManager
    {
        public delegate void AC_StoryItemCreatedDelegate ( object sender, AC_StoryItemEventArgs eventArgs );
        public delegate void AC_StoryItemChangedDelegate ( object sender, AC_StoryItemEventArgs eventArgs );
        public delegate void AC_StoryItemDeletedDelegate ( object sender, AC_StoryItemEventArgs eventArgs );
        public delegate void AC_StoryItemValidateDelegate ( object sender );

        // Events
        public event AC_StoryItemCreatedDelegate StoryItemCreated;

        // Events
        public event AC_StoryItemChangedDelegate StoryItemChanged;

        // Events
        public event AC_StoryItemDeletedDelegate StoryItemDeleted;

        
        /// <summary>
        /// Created once when the class is first used; the private constructor makes Instance the
        /// only way to reach it.
        /// </summary>
        private static readonly AC_StoryItemManager mInstance = new AC_StoryItemManager();
        public static AC_StoryItemManager Instance
        {
            get { return mInstance; }
        }

        /// <summary>
        /// An empty list means not loaded; every Count check below relies on that rule.
        /// </summary>
        private readonly List<AC_StoryItem> mStoryCache; 
        
        private AC_StoryItemManager()
        {
            mStoryCache = new List<AC_StoryItem>();
        }

        private void ExpireStoryCreatedEvent(AC_StoryItem storyItem)
        {
            // The cache is updated before handlers run, so a handler that calls GetStoryItemsAsync
            // sees the new story. The item is appended without an Id check.
            // An empty cache is left empty so the next GetStoryItemsAsync call loads every story.
            if (mStoryCache.Count > 0) {
                mStoryCache.Add(storyItem);
            }

            if (StoryItemCreated != null) {
                StoryItemCreated(this, new AC_StoryItemEventArgs(storyItem));
            }
        }

        private void ExpireStoryChangedEvent(AC_StoryItem storyItem)
        {
            // Replaces every entry with the same Id by the new item, which ends up last; an
            // unloaded cache stays empty.
            if (mStoryCache.Count > 0) {
                mStoryCache.RemoveAll(story => story.Id == storyItem.Id);
                mStoryCache.Add(storyItem);
            }

            if (StoryItemChanged != null) {
                StoryItemChanged(this, new AC_StoryItemEventArgs(storyItem));
            }
        }

        private void ExpireStoryDeletedEvent(AC_StoryItem storyItem)
        {
            // Runs whether or not the cache is loaded; with no matching Id nothing is removed.
            mStoryCache.RemoveAll(story => story.Id == storyItem.Id);

            if (StoryItemDeleted != null) {
                StoryItemDeleted(this, new AC_StoryItemEventArgs(storyItem));
            }
        }

        public void ExpireStoryEvent(AC_StoryEvent_Type type, AC_StoryItem storyItem)
        {
            // AC_None and any other value fall through without touching the cache or raising an
            // event.
            switch (type) {
                case AC_StoryEvent_Type.AC_Created:
                    this.ExpireStoryCreatedEvent(storyItem);
                    break;
                case AC_StoryEvent_Type.AC_Changed:
                    this.ExpireStoryChangedEvent(storyItem);
                    break;
                case AC_StoryEvent_Type.AC_Deleted:
                    this.ExpireStoryDeletedEvent(storyItem);
                    break;
            }
        }

        public async Task<List<AC_StoryItem>> GetStoryItemsAsync()
        {
            if (mStoryCache.Count < 1) {

                var storyItemResponse = await AC_CommandProcessor.Instance.ExecuteCommand(new AC_GetStoryItems());
                try {
                    // A response that is not a List<AC_StoryItem> throws here, and a null one
                    // makes AddRange throw; both land in the catch, which empties the cache and
                    // returns null instead of a list.
                    var storyItemArray = ( List<AC_StoryItem> )storyItemResponse;
                    // Checked again after the await: if two calls both found the cache empty, the
                    // first to resume fills it and the second skips AddRange, so stories are not
                    // added twice.
                    if (mStoryCache.Count < 1) {
                        mStoryCache.AddRange(storyItemArray);
                    }
                }
                catch ( Exception ) {
                    // let's do a full rebase, if we have any error.
                    mStoryCache.Clear();
                    return null;
                }
            }

            // A copy, so callers can add to or remove from the returned list without changing the
            // cache.
            return new List<AC_StoryItem>(mStoryCache);
        }

        // Events
        public event AC_StoryItemValidateDelegate StoryItemValidate;

        /// <summary>
        /// Only raises StoryItemValidate; it sends no command.
        /// </summary>
        public void ValidateStoryItem()
        {
            if (StoryItemValidate != null) {
                StoryItemValidate(this);
            }
        }

        public async Task<AC_StoryItem> ValidateStoryItem(AC_StoryItem storyItem)
        {
            // A result of another type throws InvalidCastException, which is not caught here.
            var stories = ( AC_StoryItem )await AC_CommandProcessor.Instance.ExecuteCommand(new AC_ValidateStoryItem(storyItem));
            return stories;
        }

        public void WipeCaches()
        {
            // The next GetStoryItemsAsync call then reloads every story from the command.
            mStoryCache.Clear();
        }
    }
}
