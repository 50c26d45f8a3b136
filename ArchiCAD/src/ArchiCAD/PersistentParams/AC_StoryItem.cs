/*
 * Provides a hidden persistent Grasshopper parameter whose story items are picked through a
 * selector dialog. Afterwards the items are kept in step with ArchiCAD through four events of the
 * shared story item manager. Created, changed and deleted events update or remove matching entries
 * in PersistentData. A validate event, like adding the parameter to a document, asks the manager
 * to re-check each stored item. Each path that alters stored data calls ExpireSolution(true) so
 * downstream components recompute, and the standard prompt and collection menu entries are
 * suppressed.
 */
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using GH_IO.Serialization;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ArchiCAD.Base;
using ArchiCAD.Dialogs;
using ArchiCAD.Params;
using ArchiCAD.Rhino;
using ArchiCAD.Rhino_UI;
using ArchiCAD.Types;
using ArchiCAD.Utils;

namespace ArchiCAD.PersistentParams
{
	/// <summary>
	/// Persistent parameter for AC_StoryItem
	/// </summary>
	public sealed class AC_StoryItem : AC_PersistentParam<ArchiCAD.Types.AC_StoryItem>
	{
		protected override System.Drawing.Bitmap Icon
		{
			get
			{
				return ArchiCAD.Resources.ImageResources.Param_Story;
			}
		}

		public override System.Guid ComponentGuid
		{
			get { return new System.Guid("{82FBC29B-7C1C-4EBD-AC54-822C848E4433}"); }
		}

		/// <summary>
		/// The hidden exposure keeps this parameter off the toolbar panels.
		/// </summary>
		public override GH_Exposure Exposure
		{
			get { return GH_Exposure.hidden; }
		}

		public override bool IconCapableUI
		{
			get { return false; }
		}

		public AC_StoryItem() : base(new GH_InstanceDescription(
			ArchiCAD.Resources.Resources.AC_StoryItem_Param_Name,
			ArchiCAD.Resources.Resources.AC_StoryItem_Param_NickName,
			ArchiCAD.Resources.Resources.AC_StoryItem_Param_Description,
			ArchiCAD.Resources.Resources.AC_ARCHICAD,
			ArchiCAD.Resources.Resources.AC_Parameters)
		)
		{
			// The manager is a shared singleton; these subscriptions are released when the
			// parameter is removed from its document and restored when it is added again.
			AC_StoryItemManager.Instance.StoryItemCreated += OnStoryItemCreated;
			AC_StoryItemManager.Instance.StoryItemChanged += OnStoryItemChanged;
			AC_StoryItemManager.Instance.StoryItemDeleted += OnStoryItemDeleted;
			AC_StoryItemManager.Instance.StoryItemValidate += OnStoryItemValidate;
		}

		~AC_StoryItem()
		{
			AC_StoryItemManager.Instance.StoryItemCreated -= OnStoryItemCreated;
			AC_StoryItemManager.Instance.StoryItemChanged -= OnStoryItemChanged;
			AC_StoryItemManager.Instance.StoryItemDeleted -= OnStoryItemDeleted;
			AC_StoryItemManager.Instance.StoryItemValidate -= OnStoryItemValidate;
		}

		/// <summary>
		/// This is async void because it is a menu event handler. If the manager returns null or no
		/// stories, no dialog opens. Any result other than Cancel replaces all stored data with the
		/// dialog's selection, which may contain more than one item.
		/// </summary>
		private async void OnGetSingleValueMenuClick(object sender, EventArgs args)
		{
			List<ArchiCAD.Base.AC_StoryItem> items = await AC_StoryItemManager.Instance.GetStoryItemsAsync();
			if (items != null && items.Count > 0)
			{
				AC_StoryItem_Selector dialog = new AC_StoryItem_Selector(items, null);
				AC_Selector_Result result = await dialog.ShowAsync();
				if (AC_Selector_Result.Cancel != result)
				{
					PersistentData.Clear();

					PersistentData.AppendRange(dialog.SelectedItems.Select(storyItem => new ArchiCAD.Types.AC_StoryItem(storyItem)));

					ExpireSolution(true);
				}
			}
		}

		private void OnStoryItemChanged(object sender, AC_StoryItemEventArgs args)
		{
			bool isExpired = false;
			foreach (ArchiCAD.Types.AC_StoryItem item in PersistentData)
			{
				if (item != null)
				{
					ArchiCAD.Base.AC_StoryItem sel = item.Value;
					// Only entries still bound to a valid story take the new data. A matching
					// invalid entry is left for OnStoryItemCreated.
					if (sel.IsValid && sel.Equals(args.StoryItem))
					{
						item.Value = args.StoryItem;
						isExpired = true;
					}
				}
			}
			// The solution is expired once after the loop, however many entries matched.
			if (isExpired)
			{
				ExpireSolution(true);
			}
		}

		private void OnStoryItemCreated(object sender, AC_StoryItemEventArgs args)
		{
			bool isExpired = false;
			foreach (ArchiCAD.Types.AC_StoryItem item in PersistentData)
			{
				if (item != null)
				{
					ArchiCAD.Base.AC_StoryItem sel = item.Value;
					// Re-binds entries whose stored story is no longer valid once an equal story
					// is reported as created.
					if (!sel.IsValid && sel.Equals(args.StoryItem))
					{
						item.Value = args.StoryItem;
						isExpired = true;
					}
				}
			}
			if (isExpired)
			{
				ExpireSolution(true);
			}
		}

		private void OnStoryItemDeleted(object sender, AC_StoryItemEventArgs args)
		{
			bool isExpired = false;
			// AllData(false) includes null entries, which is why the null check below is needed.
			foreach (ArchiCAD.Types.AC_StoryItem item in PersistentData.AllData(false).ToList())
			{
				if (item != null)
				{
					ArchiCAD.Base.AC_StoryItem sel = item.Value;
					if (sel.Equals(args.StoryItem))
					{
						// The entry is removed from PersistentData while a snapshot of it is
						// enumerated, so a story matching several entries removes each of them.
						PersistentData.RemoveData(item);
						isExpired = true;

						// Once the last item is gone, Clear also removes the remaining empty
						// branch structure.
						if (PersistentData.IsEmpty)
						{
							PersistentData.Clear();
						}
					}
				}
			}
			if (isExpired)
			{
				ExpireSolution(true);
			}
		}

		/// <summary>
		/// Runs only while connected. Items are validated one at a time, with each await finishing
		/// before the next starts, and the solution is expired after every replacement rather than
		/// once at the end.
		/// </summary>
		private async void OnStoryItemValidate(object sender)
		{
			if (IsConnected)
			{
				foreach (ArchiCAD.Types.AC_StoryItem storyItem in PersistentData)
				{
					if (storyItem != null)
					{
						storyItem.Value = await AC_StoryItemManager.Instance.ValidateStoryItem(storyItem.Value);
						ExpireSolution(true);
					}
				}
			}
		}

		protected override string HtmlHelp_Source()
		{
			GH_HtmlFormatter htmlFormatter = new GH_HtmlFormatter(this)
			{
				Title = ArchiCAD.Resources.Resources.AC_StoryItem_Param_Html_Title,
				Description = ArchiCAD.Resources.Resources.AC_StoryItem_Param_Html_Description
			};

			htmlFormatter.AddRemark(
				ArchiCAD.Resources.Resources.AC_StoryItem_Param_Html_Remark1,
				 GH_HtmlFormatterPalette.Standard,
				 GH_HtmlFormatterPalette.Danger);

			return htmlFormatter.HtmlFormat();
		}

		/// <summary>
		/// These three empty overrides remove the default collection and prompt entries from the
		/// context menu.
		/// </summary>
		protected override void Menu_AppendManageCollection(ToolStripDropDown menu)
		{
		}

		protected override void Menu_AppendPromptMore(ToolStripDropDown menu)
		{
		}

		protected override void Menu_AppendPromptOne(ToolStripDropDown menu)
		{
		}

		/// <summary>
		/// The label is the resource text followed by the type name, taken from a fresh instance.
		/// </summary>
		protected override ToolStripMenuItem Menu_CustomSingleValueItem()
		{
			return new ToolStripMenuItem(ArchiCAD.Resources.Resources.ViewPointPersistentParameter_Menu_CustomSingleValueItem_Set_one_ + InstantiateT().TypeName, null, OnGetSingleValueMenuClick);
		}

		/// <summary>
		/// Both built-in prompts report cancel, so values can only come from the selector dialog.
		/// </summary>
		protected override GH_GetterResult Prompt_Plural(ref List<ArchiCAD.Types.AC_StoryItem> values)
		{
			return GH_GetterResult.cancel;
		}

		protected override GH_GetterResult Prompt_Singular(ref ArchiCAD.Types.AC_StoryItem value)
		{
			return GH_GetterResult.cancel;
		}

		/// <summary>
		/// Detaching here stops a removed parameter from reacting to manager events.
		/// </summary>
		public override void RemovedFromDocument(GH_Document document)
		{
			AC_StoryItemManager.Instance.StoryItemCreated -= OnStoryItemCreated;
			AC_StoryItemManager.Instance.StoryItemChanged -= OnStoryItemChanged;
			AC_StoryItemManager.Instance.StoryItemDeleted -= OnStoryItemDeleted;
			AC_StoryItemManager.Instance.StoryItemValidate -= OnStoryItemValidate;
			base.RemovedFromDocument(document);
		}

		public async override void AddedToDocument(GH_Document document)
		{
			base.AddedToDocument(document);

			// The constructor has already subscribed, so each handler is removed before it is
			// added. With standard event accessors, removing an absent handler does nothing, which
			// keeps each handler attached exactly once.
			AC_StoryItemManager.Instance.StoryItemCreated -= OnStoryItemCreated;
			AC_StoryItemManager.Instance.StoryItemChanged -= OnStoryItemChanged;
			AC_StoryItemManager.Instance.StoryItemDeleted -= OnStoryItemDeleted;
			AC_StoryItemManager.Instance.StoryItemValidate -= OnStoryItemValidate;
			AC_StoryItemManager.Instance.StoryItemCreated += OnStoryItemCreated;
			AC_StoryItemManager.Instance.StoryItemChanged += OnStoryItemChanged;
			AC_StoryItemManager.Instance.StoryItemDeleted += OnStoryItemDeleted;
			AC_StoryItemManager.Instance.StoryItemValidate += OnStoryItemValidate;

			// This is the same pass as OnStoryItemValidate, so stored stories are re-checked
			// against the connected project when the parameter enters a document.
			if (IsConnected)
			{
				foreach (ArchiCAD.Types.AC_StoryItem storyItem in PersistentData)
				{
					if (storyItem != null)
					{
						storyItem.Value = await AC_StoryItemManager.Instance.ValidateStoryItem(storyItem.Value);
						ExpireSolution(true);
					}
				}
			}
		}
	}
}
