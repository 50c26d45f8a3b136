/*
 * Holds at most one picked viewpoint reference and outputs it as one item at path {0}, or an error
 * and a null item when the project no longer has it. It listens to the project's viewpoint
 * created, modified and deleted events and expires the solution through AC_Utility.Invoke when the
 * held id is among those affected; a deletion also clears the pick. Handlers are added in the
 * constructor and re-added after removal when the parameter joins a document. They are removed on
 * leaving the document, on document close and in the finalizer. The reference is written straight
 * to the writer, and only when something is picked.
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
using System.Linq;
using AC_Resources = ArchiCAD.Resources.Resources;

namespace ArchiCAD.Parameters
{
	public sealed class Viewpoint : GeneralParameter<Ref<GeneralViewpoint>>
	{
		/// <summary>
		/// Null means nothing is picked; the event handlers, CollectVolatileData and Write all test
		/// for it.
		/// </summary>
		public Model.Database.Ref<GeneralViewpoint> ViewpointData { get; set; } = null;

		protected override System.Drawing.Bitmap Icon => ImageResources.Input_Param_Viewpoint;
		public override Guid ComponentGuid => new Guid("{167DD8C1-F683-4D89-B887-6CE1AB8F61B0}");

		public Viewpoint() : base(new GH_InstanceDescription(AC_Resources.AC_Viewpoint_Param_Name, AC_Resources.AC_Viewpoint_Param_NickName, AC_Resources.AC_Viewpoint_Param_Description, AC_Resources.AC_ARCHICAD, AC_Resources.AC_Input))
		{
			Environment.Environment.Project.ViewpointCreated += OnViewpointCreated;
			Environment.Environment.Project.ViewpointModified += OnViewpointModified;
			Environment.Environment.Project.ViewpointDeleted += OnViewpointDeleted;
		}

		~Viewpoint()
		{
			Environment.Environment.Project.ViewpointCreated -= OnViewpointCreated;
			Environment.Environment.Project.ViewpointModified -= OnViewpointModified;
			Environment.Environment.Project.ViewpointDeleted -= OnViewpointDeleted;
		}

		public override void AddedToDocument(GH_Document document)
		{
			base.AddedToDocument(document);
			// Removing before adding leaves exactly one of each handler, even though the
			// constructor already attached them.
			Environment.Environment.Project.ViewpointCreated -= OnViewpointCreated;
			Environment.Environment.Project.ViewpointModified -= OnViewpointModified;
			Environment.Environment.Project.ViewpointDeleted -= OnViewpointDeleted;
			Environment.Environment.Project.ViewpointCreated += OnViewpointCreated;
			Environment.Environment.Project.ViewpointModified += OnViewpointModified;
			Environment.Environment.Project.ViewpointDeleted += OnViewpointDeleted;
		}

		public override void RemovedFromDocument(GH_Document document)
		{
			base.RemovedFromDocument(document);
			Environment.Environment.Project.ViewpointCreated -= OnViewpointCreated;
			Environment.Environment.Project.ViewpointModified -= OnViewpointModified;
			Environment.Environment.Project.ViewpointDeleted -= OnViewpointDeleted;
		}

		public override void DocumentContextChanged(GH_Document document, GH_DocumentContext context)
		{
			base.DocumentContextChanged(document, context);
			// Only the Close context changes the subscription here.
			if (context == GH_DocumentContext.Close)
			{
				Environment.Environment.Project.ViewpointCreated -= OnViewpointCreated;
				Environment.Environment.Project.ViewpointModified -= OnViewpointModified;
				Environment.Environment.Project.ViewpointDeleted -= OnViewpointDeleted;
			}
		}

		private void OnViewpointCreated(object sender, ViewpointEventArgs args)
		{
			// With event ids {4,6}, a pick with id 6 triggers a recompute and a pick with id 5
			// does nothing.
			if (args.ViewpointIds.Contains(ViewpointData?.Id))
			{
				AC_Utility.Invoke(() => { ExpireSolution(true); });
			}
		}

		private void OnViewpointModified(object sender, ViewpointEventArgs args)
		{
			if (args.ViewpointIds.Contains(ViewpointData?.Id))
			{
				AC_Utility.Invoke(() => { ExpireSolution(true); });
			}
		}

		private void OnViewpointDeleted(object sender, ViewpointEventArgs args)
		{
			if (args.ViewpointIds.Contains(ViewpointData?.Id))
			{
				// Cleared before the expiry is handed on, so the recompute finds nothing picked
				// and outputs nothing, without the missing-viewpoint error.
				ViewpointData = null;
				AC_Utility.Invoke(() => { ExpireSolution(true); });
			}
		}

		protected override void CollectVolatileData()
		{
			// No pick gives empty output and no message.
			if (ViewpointData == null)
			{
				return;
			}

			// Check whether the reference is still available
			if (!ViewpointData.IsAvailable)
			{
				// An unavailable pick still yields one null item at index 0 next to the error,
				// unlike the empty output for no pick.
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Selected viewpoint is missing from the connected ARCHICAD project.");
				AddVolatileData(new GH_Path(0), 0, null);
				return;
			}

			// Return the reference for GH caching
			AddVolatileData(new GH_Path(0), 0, new Ref<GeneralViewpoint>(ViewpointData));
		}

		protected override string HtmlHelp_Source()
		{
			var htmlFormatter = new GH_HtmlFormatter(this)
			{
				Title = AC_Resources.ViewPointParameter_HtmlHelp_Source_ARCHICAD_Viewpoint_Selector,
				Description = AC_Resources.ViewPointParameter_HtmlHelp_Source_Viewpoint_Selector_is_a_special_interface_object_that_contains_the_list_of_planar_Viewpoints__Floor_Plan__Section__Elevation_etc____available_in_the_Project_Map_of_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_ARCHICAD_Project_Map_
			};
			htmlFormatter.AddRemark(
				AC_Resources.ViewPointParameter_HtmlHelp_Source_By_using_the_Viewpoint_Selector_you_reference_a_Viewpoint_in_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_model_);

			return htmlFormatter.HtmlFormat();
		}

		public override void CreateAttributes()
		{
			Attributes = new ViewpointRenderer(this);
		}

		public override bool Read(GH_IReader reader)
		{
			try
			{
				// The reference is read from the reader itself rather than from a named chunk,
				// matching where Write puts it.
				Ref<GeneralViewpoint> vp = new Ref<GeneralViewpoint>();
				vp.Read(reader);
				// On success the previous pick is replaced by whatever the stored reference holds.
				ViewpointData = vp.Value;
			}
			catch (NullReferenceException)
			{
				// A missing stored reference means nothing was picked; the base data is still read.
				ViewpointData = null;
			}

			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			// With nothing picked no reference fields are written, so Read then finds none and
			// leaves nothing picked.
			if (ViewpointData != null)
			{
				// Written straight to the writer, not to a chunk, before base.Write adds the
				// parameter's own data; Read expects it there.
				var viewpointRef = new Ref<GeneralViewpoint>(ViewpointData);
				viewpointRef.Write(writer);
			}

			return base.Write(writer);
		}
	}
}
