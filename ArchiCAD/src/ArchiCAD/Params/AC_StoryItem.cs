/*
 * A Grasshopper input parameter that holds a list of story items and keeps it in step with the
 * shared AC_StoryItemManager singleton. Handlers for the manager's changed, deleted and validate
 * events update, remove or re-check the held items, then call ExpireSolution so the document
 * recomputes. CollectVolatileData_Custom pushes the list into the parameter's data when
 * IsConnected is true. Read and Write store the list as a count followed by indexed chunks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using ArchiCAD.Attributes;
using ArchiCAD.Types;

using GH_IO.Serialization;

using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;

using ArchiCADResources = ArchiCAD.Resources.Resources;

namespace ArchiCAD.Params
{
    public sealed class AC_StoryItem : AC_Param<ArchiCAD.Types.AC_StoryItem>
    {
        /// <summary>
        /// The list that the handlers, properties, CollectVolatileData_Custom and serialization all
        /// read and change; handlers skip null entries.
        /// </summary>
        private readonly List<ArchiCAD.Types.AC_StoryItem> mStoryItems;

        #region CONSTRUCTOR & DECONSTRUCTOR

        public AC_StoryItem() : base(new GH_InstanceDescription(ArchiCADResources.AC_StoryItem_Param_Name,
                                                                ArchiCADResources.AC_StoryItem_Param_NickName,
                                                                ArchiCADResources.AC_StoryItem_Param_Description,
                                                                ArchiCADResources.AC_ARCHICAD,
                                                                ArchiCADResources.AC_Input))
        {
            mStoryItems = new List<ArchiCAD.Types.AC_StoryItem>();

            // Handlers are attached at construction; AddedToDocument detaches and reattaches them,
            // so they are never attached twice.
            AC_StoryItemManager.Instance.StoryItemChanged  += OnStoryItemChanged;
            AC_StoryItemManager.Instance.StoryItemDeleted  += OnStoryItemDeleted;
            AC_StoryItemManager.Instance.StoryItemValidate += OnStoryItemValidate;
        }

        /// <summary>
        /// Detaches the same three handlers the constructor attached.
        /// </summary>
        ~AC_StoryItem()
        {
            AC_StoryItemManager.Instance.StoryItemChanged  -= OnStoryItemChanged;
            AC_StoryItemManager.Instance.StoryItemDeleted  -= OnStoryItemDeleted;
            AC_StoryItemManager.Instance.StoryItemValidate -= OnStoryItemValidate;
        }

        /// <summary>
        /// Swaps in the event's item for every held item that is valid and equal to it.
        /// ExpireSolution runs once after the loop, so two matching items cause a single recompute.
        /// </summary>
        private void OnStoryItemChanged(object sender, AC_StoryItemEventArgs args)
        {
            bool valuesHaveChanged = false;
            foreach (ArchiCAD.Types.AC_StoryItem story in mStoryItems)
            {
                if (story == null)
                    continue;

                ArchiCAD.Base.AC_StoryItem currentStory = story.Value; // Original Story in the 'Story' Input Param
                if (currentStory != null && currentStory.IsValid && currentStory.Equals(args.StoryItem)) // The Changed Story is the same
                {
                    story.Value = args.StoryItem;
                    valuesHaveChanged = true;
                }
            }

            if (valuesHaveChanged)
                ExpireSolution(true);
        }

        private void OnStoryItemDeleted(object sender, AC_StoryItemEventArgs args)
        {
            // Removes every held entry whose value equals the deleted item; for example, three
            // entries with two matches give removeCount 2 and one expiry.
            int removeCount = mStoryItems.RemoveAll(delegate (ArchiCAD.Types.AC_StoryItem story) {
                return story != null && story.Value != null && story.Value.Equals(args.StoryItem);
            });

            if (removeCount > 0)
                ExpireSolution(true);
        }

        /// <summary>
        /// Validates items one after another, since each await finishes before the next starts.
        /// </summary>
        private async void OnStoryItemValidate(object sender)
        {
            if (!IsConnected)
                return;

            bool invalidChanged = false;
            for (int i = 0; i < mStoryItems.Count; i++)
            {
                ArchiCAD.Types.AC_StoryItem story = mStoryItems[i];
                if (story == null)
                    continue;

                // The value is overwritten with whatever the manager returns, which may be null.
                story.Value = await AC_StoryItemManager.Instance.ValidateStoryItem(story.Value); // Check for Changes
                // Only a non-null value that reports invalid triggers a recompute; a value that
                // became null does not.
                if (story.Value != null && !story.Value.IsValid)
                    invalidChanged = true;
            }

            if (invalidChanged)
                ExpireSolution(true);
        }

        #endregion CONSTRUCTOR & DECONSTRUCTOR

        #region PUBLIC INTERFACE

        protected override System.Drawing.Bitmap Icon => ArchiCAD.Resources.ImageResources.Input_Param_StoryPlane;

        public override Guid ComponentGuid => new Guid("{AED5BFDA-F371-4FF6-B384-71418606F8C7}");

        /// <summary>
        /// The icon depends on the count: 0 gives no icon, 1 the single-story image and 2 or more
        /// the multi-story image.
        /// </summary>
        public Bitmap StoryIcon
        {
            get
            {
                switch (mStoryItems.Count)
                {
                    case    0:  return null;
                    case    1:  return ArchiCAD.Resources.ImageResources.Input_Param_StoryPlane_One;
                    default:    return ArchiCAD.Resources.ImageResources.Input_Param_StoryPlane_More;
                }
            }
        }

        /// <summary>
        /// With one item the label is that item's ToString; with several it is a fixed text.
        /// </summary>
        public string StoryItemNames
        {
            get
            {
                switch (mStoryItems.Count)
                {
                    case    0:  return string.Empty;
                    case    1:  return mStoryItems[0].ToString();
                    default:    return "List of Stories";
                }
            }
        }

        /// <summary>
        /// Returns the field itself, so callers change the same list the parameter uses.
        /// </summary>
        public List<ArchiCAD.Types.AC_StoryItem> StoryItems => mStoryItems;

        /// <summary>
        /// Runs only when connected and the list is non-empty. Each invalid item adds its own error
        /// message and a redraw request. Invalid items are still appended with the rest.
        /// </summary>
        protected override void CollectVolatileData_Custom()
        {
            if (IsConnected && mStoryItems.Count > 0) {
                foreach (ArchiCAD.Types.AC_StoryItem story in mStoryItems) {
                    if (story.Value != null && !story.Value.IsValid) {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Invalid Story");
                        OnDisplayExpired(true);
                    }
                }
                m_data.AppendRange(mStoryItems);
            }
        }

        #endregion // PUBLIC INTERFACE

        #region HTML HELP

        /// <summary>
        /// Builds the help page from resource strings, with one remark block.
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter htmlFormatter = new GH_HtmlFormatter(this) {
                Title = ArchiCADResources.AC_StoryItem_Param_Html_Title,
                Description = ArchiCADResources.AC_StoryItem_Param_Html_Description
            };
            htmlFormatter.AddRemark(ArchiCADResources.AC_StoryItem_Param_Html_Remark1, GH_HtmlFormatterPalette.HeaderCool, GH_HtmlFormatterPalette.Blue);

            return htmlFormatter.HtmlFormat();
        }
        #endregion // HTML HELP

        #region ATTRIBUTES

        /// <summary>
        /// Calls the base first, then removes and re-adds the handlers so exactly one subscription
        /// of each remains even if the constructor already added them.
        /// </summary>
        public override async void AddedToDocument(GH_Document document)
        {
            base.AddedToDocument(document);

            AC_StoryItemManager.Instance.StoryItemChanged  -= OnStoryItemChanged;
            AC_StoryItemManager.Instance.StoryItemDeleted  -= OnStoryItemDeleted;
            AC_StoryItemManager.Instance.StoryItemValidate -= OnStoryItemValidate;
            AC_StoryItemManager.Instance.StoryItemChanged  += OnStoryItemChanged;
            AC_StoryItemManager.Instance.StoryItemDeleted  += OnStoryItemDeleted;
            AC_StoryItemManager.Instance.StoryItemValidate += OnStoryItemValidate;

            if (!IsConnected)
                return;

            // Unlike OnStoryItemValidate, this loop expires the solution after every validated
            // item, so three items cause three expirations.
            foreach (ArchiCAD.Types.AC_StoryItem story in mStoryItems) {
                if (story == null)
                    continue;

                story.Value = await AC_StoryItemManager.Instance.ValidateStoryItem(story.Value); // Check for Changes
                ExpireSolution(true);
            }
        }

        /// <summary>
        /// Handlers are detached before the base call so no manager event reaches a parameter that
        /// is leaving the document.
        /// </summary>
        public override void RemovedFromDocument(GH_Document document)
        {
            AC_StoryItemManager.Instance.StoryItemChanged  -= OnStoryItemChanged;
            AC_StoryItemManager.Instance.StoryItemDeleted  -= OnStoryItemDeleted;
            AC_StoryItemManager.Instance.StoryItemValidate -= OnStoryItemValidate;

            base.RemovedFromDocument(document);
        }

        public override void CreateAttributes()
        {
            // Uses the project's own attributes class for drawing and interaction.
            m_attributes = new ArchiCAD.Attributes.AC_StoryItem(this);
        }

        #endregion // ATTRIBUTES

        /// <summary>
        /// Appends to any items already in the list rather than replacing them.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try {
                int count = reader.GetInt32("AC_StoryCount");
                // Chunks are read by the key and index order that Write uses, 0 to count minus 1.
                for (int i = 0; i < count; ++i) {
                    ArchiCAD.Types.AC_StoryItem story = new ArchiCAD.Types.AC_StoryItem();
                    story.Read(reader.FindChunk("AC_Story", i));
                    mStoryItems.Add(story);
                }
            } catch (Exception e) {
                // A NullReferenceException ends reading and keeps the items read so far; any other
                // exception is rethrown.
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }

            // The base data is read even when reading the story items stopped early.
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The count is written first so Read knows how many indexed chunks to fetch.
            writer.SetInt32("AC_StoryCount", mStoryItems.Count);
            for (int i = 0;  i < mStoryItems.Count; ++i) {
                ArchiCAD.Types.AC_StoryItem story = mStoryItems[i];
                story.Write(writer.CreateChunk("AC_Story", i));
            }

            return base.Write(writer);
        }
    }
}
