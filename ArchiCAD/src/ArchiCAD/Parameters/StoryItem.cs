/*
 * Keeps a list of references to stories picked in the connected project and outputs the ones still
 * available as a single list on path {0}. It listens to the project's viewpoint created, modified
 * and deleted events. When a listed story's id is among the affected ids, it expires the solution
 * through AC_Utility.Invoke, and a deletion also drops the matching references. SubscribeToProject
 * removes the handlers before adding them, so the constructor's attachment plus a later document
 * join leave one of each. The list is saved as a count followed by one indexed chunk per story.
 */
using ArchiCAD.Base;
using ArchiCAD.Environment;
using ArchiCAD.Model;
using ArchiCAD.Model.Viewpoints;
using ArchiCAD.Parameters.RenderingAttributes;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using GH_IO.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using AC_Resources = ArchiCAD.Resources.Resources;

namespace ArchiCAD.Parameters
{
	/// <summary>
	/// The output type is Ref&lt;Story&gt;, while StoryData holds the database references
	/// themselves.
	/// </summary>
	public sealed class StoryItem : GeneralParameter<Ref<Story>>
	{
		/// <summary>
		/// Order is kept through Write and Read; null entries are skipped by CollectVolatileData.
		/// </summary>
		public List<Model.Database.Ref<Story>> StoryData { get; } = new List<Model.Database.Ref<Story>>();

		protected override System.Drawing.Bitmap Icon => ImageResources.Input_Param_StoryPlane;
		public override Guid ComponentGuid => new Guid("{AED5BFDA-F371-4FF6-B384-71418606F8C7}");

		public StoryItem() : base(new GH_InstanceDescription(AC_Resources.AC_StoryItem_Param_Name, AC_Resources.AC_StoryItem_Param_NickName, AC_Resources.AC_StoryItem_Param_Description, AC_Resources.AC_ARCHICAD, AC_Resources.AC_Input))
		{
			// Handlers are attached here and whenever the parameter joins a document or its document
			// opens; they are detached when it leaves the document or the document closes.
			Environment.Environment.Project.ViewpointCreated += OnViewpointCreated;
			Environment.Environment.Project.ViewpointModified += OnViewpointModified;
			Environment.Environment.Project.ViewpointDeleted += OnViewpointDeleted;
		}

		private void SubscribeToProject()
		{
			UnsubscribeFromProject();
			Environment.Environment.Project.ViewpointCreated += OnViewpointCreated;
			Environment.Environment.Project.ViewpointModified += OnViewpointModified;
			Environment.Environment.Project.ViewpointDeleted += OnViewpointDeleted;
		}

		private void UnsubscribeFromProject()
		{
			Environment.Environment.Project.ViewpointCreated -= OnViewpointCreated;
			Environment.Environment.Project.ViewpointModified -= OnViewpointModified;
			Environment.Environment.Project.ViewpointDeleted -= OnViewpointDeleted;
		}

		public override void AddedToDocument(GH_Document document)
		{
			base.AddedToDocument(document);
			SubscribeToProject();
		}

		public override void RemovedFromDocument(GH_Document document)
		{
			UnsubscribeFromProject();
			base.RemovedFromDocument(document);
		}

		public override void DocumentContextChanged(GH_Document document, GH_DocumentContext context)
		{
			base.DocumentContextChanged(document, context);
			// Close detaches and Open re-attaches; any other context leaves the subscription
			// unchanged.
			if (context == GH_DocumentContext.Close)
				UnsubscribeFromProject();
			else if (context == GH_DocumentContext.Open)
				SubscribeToProject();
		}

		~StoryItem()
		{
			Environment.Environment.Project.ViewpointCreated -= OnViewpointCreated;
			Environment.Environment.Project.ViewpointModified -= OnViewpointModified;
			Environment.Environment.Project.ViewpointDeleted -= OnViewpointDeleted;
		}

		private void OnViewpointCreated(object sender, ViewpointEventArgs args)
		{
			// A match on any one id is enough: event ids {7,9} against stories {3,9} match on 9
			// and trigger a recompute.
			if (StoryData.Any(story => args.ViewpointIds.Contains(story.Id)))
			{
				// The expiry is handed to AC_Utility.Invoke instead of running directly inside the
				// event handler.
				AC_Utility.Invoke(() => { ExpireSolution(true); });
			}
		}

		private void OnViewpointModified(object sender, ViewpointEventArgs args)
		{
			if (StoryData.Any(story => args.ViewpointIds.Contains(story.Id)))
			{
				AC_Utility.Invoke(() => { ExpireSolution(true); });
			}
		}

		private void OnViewpointDeleted(object sender, ViewpointEventArgs args)
		{
			// RemoveAll both drops the deleted stories and counts them. With stories {3,9},
			// deleting {9} removes one and expires; deleting {5} removes none and does nothing.
			if (StoryData.RemoveAll(story => args.ViewpointIds.Contains(story.Id)) > 0)
			{
				AC_Utility.Invoke(() => { ExpireSolution(true); });
			}
		}

		protected override void CollectVolatileData()
		{
			// With nothing picked, the parameter outputs nothing and adds no message.
			if (StoryData.Count == 0)
				return;

			// Get the selected Stories by dereference them once
			var stories = StoryData.Where(s => s?.IsAvailable == true).Select(s => s.Get).ToArray();

			// Check whether any of the references is still available
			if (!stories.Any())
			{
				// This only happens when every reference is gone. If some remain, the missing ones
				// are left out silently: 3 picked and 1 available gives a one-item list with no
				// message.
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Selected stories are missing from the connected ARCHICAD project.");
				// A single null item at index 0 goes out alongside the error.
				AddVolatileData(new GH_Path(0), 0, null);
				return;
			}

			// Return the available stories
			AddVolatileDataList(new GH_Path(0), stories);
		}

		protected override string HtmlHelp_Source()
		{
			GH_HtmlFormatter htmlFormatter = new GH_HtmlFormatter(this)
			{
				Title = AC_Resources.AC_StoryItem_Param_Html_Title,
				Description = AC_Resources.AC_StoryItem_Param_Html_Description
			};
			htmlFormatter.AddRemark(AC_Resources.AC_StoryItem_Param_Html_Remark1);

			return htmlFormatter.HtmlFormat();
		}

		public override void CreateAttributes()
		{
			Attributes = new StoryItemRenderer(this);
		}

		public override bool Read(GH_IReader reader)
		{
			// If the loop throws NullReferenceException, Read returns false and base.Read is
			// skipped; entries added before the throw stay in StoryData.
			try
			{
				// Read story data
				var numStoryData = reader.GetInt32("AC_StoryCount");
				for (int i = 0; i < numStoryData; i++)
				{
					var storyRef = new Ref<Story>();
					storyRef.Read(reader.FindChunk("AC_Story", i));
					// Chunk index i matches the index Write used for the same entry.
					StoryData.Add(storyRef.Value);
				}
			}
			catch (NullReferenceException)
			{
				return false;
			}

			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			// The count goes first, so Read knows how many indexed chunks to look for.
			writer.SetInt32("AC_StoryCount", StoryData.Count);
			for (int i = 0; i < StoryData.Count; i++)
			{
				// Each entry is wrapped in a new Ref<Story> only so it can be written to its own
				// chunk.
				Ref<Story> viewpointRef = new Ref<Story>(StoryData[i]);
				viewpointRef.Write(writer.CreateChunk("AC_Story", i));
			}
			return base.Write(writer);
		}
	}
}
