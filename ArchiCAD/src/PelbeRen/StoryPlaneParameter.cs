/*
 * Wraps an ArchiCAD story item as Grasshopper data and exposes a list of them as an input
 * parameter. StoryPlaneParameterType casts a story to a horizontal plane at its floor level. It
 * also saves the story's fields under AC_Story keys, with a version whose major number selects the
 * read format. StoryPlaneParameter keeps the selected stories in mStoryPlane and emits them as
 * volatile data. It follows ArchiCADStoryManager events: changes and validation requests send
 * ValidateStory calls whose callback replaces or drops entries, and deletions drop entries by
 * floor number. Each change of the list expires the solution.
 */
using System;
using System.Collections.Generic;

using Grasshopper.Kernel;
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;

namespace PelbeRen
{
	#region StoryPlaneParameterType
	public sealed class StoryPlaneParameterType : GH_Goo<NavigatorItemManaged>
	{
		public StoryPlaneParameterType ()
		{
			// A null Value makes IsValid false; Read uses this constructor before it fills the
			// fields.
			Value = null;
		}

		public StoryPlaneParameterType (NavigatorItemManaged item)
		{
			Value = item;
		}

		/// <summary>
		/// The duplicate wraps the same Value reference rather than a field-by-field copy.
		/// </summary>
		public override IGH_Goo Duplicate () { return new StoryPlaneParameterType (Value); }

		public override bool IsValid {
			get { return Value != null; }
		}

		public override string TypeDescription {
			get { return Resources.Resources.StoryPlaneParameterType_TypeDescription_Story_Plane; }
		}

		public override string TypeName {
			get { return Resources.Resources.StoryPlaneParameterType_TypeDescription_Story_Plane; }
		}
		/// <summary>
		/// The input type for the plane should be GH_Plane
		/// </summary>
		public override bool CastTo<T> (ref T target)
		{
			System.Type type = typeof(T);
			// IsAssignableFrom makes the cast succeed for GH_Plane and for any type GH_Plane can
			// be assigned to, such as IGH_Goo.
			if (type.IsAssignableFrom (typeof(Grasshopper.Kernel.Types.GH_Plane))) {
				// Requires a non-null Value. The plane's origin is at x 0, y 0 and the height from
				// FloorLevel passed through Utility.Geometry.Convert_ToGH, and its normal points
				// along +Z.
				Rhino.Geometry.Plane inputPlane = new Rhino.Geometry.Plane(
					new Rhino.Geometry.Point3d (0.0, 0.0, Utility.Geometry.Convert_ToGH (Value.FloorLevel)),
					new Rhino.Geometry.Vector3d (0.0, 0.0, 1.0));
				Grasshopper.Kernel.Types.GH_Plane ghPlane = new Grasshopper.Kernel.Types.GH_Plane (inputPlane);
				// The cast goes through object because the compiler cannot convert GH_Plane to an
				// open type T directly.
				target = (T)(object)ghPlane;
				return true;
			}
			return false;
		}

		public override bool Write (GH_IO.Serialization.GH_IWriter writer)
		{
			// With no Value, none of the story keys are written, so a later Read finds no AC_Story
			// version.
			if (Value != null) {
				// The item's own version is stored, and its major number decides how Read parses
				// the keys below.
				GH_IO.Types.GH_Version version =
					new GH_IO.Types.GH_Version (Value.Version.Major, Value.Version.Minor, Value.Version.Revision);
				writer.SetVersion ("AC_Story", version);
				writer.SetString ("AC_Story_Name", Value.Name);
				writer.SetString ("AC_Story_AutoTextedName", Value.AutoTextedName);
				writer.SetString ("AC_Story_UiId", Value.UiId);
				writer.SetString ("AC_Story_Guid", Value.Guid);
				writer.SetString ("AC_Story_ParentGuid", Value.ParentGuid);
				writer.SetInt32 ("AC_Story_ItemType", Value.ItemType);
				writer.SetString ("AC_Story_DatabaseGuid", Value.DbGuid);
				// The floor number is saved as Int32, and Read narrows it back to short.
				writer.SetInt32 ("AC_Story_FloorNumber", Value.FloorNumber);
				writer.SetDouble ("AC_Story_FloorLevel", Value.FloorLevel);
			}
			return base.Write (writer);
		}

		public override bool Read (GH_IO.Serialization.GH_IReader reader)
		{
			try {
				GH_IO.Types.GH_Version version = reader.GetVersion ("AC_Story");
				// Only major version 1 is parsed; any other major leaves Value as it was, which is
				// null for a newly constructed instance.
				switch (version.major) {
				case 1:
					Value = new GrassHopperConnection.NavigatorItemManaged {
						Name = reader.GetString ("AC_Story_Name"),
						AutoTextedName = reader.GetString ("AC_Story_AutoTextedName"),
						UiId = reader.GetString ("AC_Story_UiId"),
						Guid = reader.GetString ("AC_Story_Guid"),
						ParentGuid = reader.GetString ("AC_Story_ParentGuid"),
						ItemType = reader.GetInt32 ("AC_Story_ItemType"),
						DbGuid = reader.GetString ("AC_Story_DatabaseGuid"),						
						FloorLevel = reader.GetDouble ("AC_Story_FloorLevel"),
						FloorNumber = (short)(reader.GetInt32 ("AC_Story_FloorNumber"))
					};
					break;

				}
			} catch (Exception exc) {
				// A NullReferenceException is swallowed, leaving Value unchanged. Every other
				// exception is rethrown with its original stack.
				if (exc.GetType () != typeof(NullReferenceException)) {
					throw;
				}
			}
			return base.Read (reader);
		}

		public override string ToString ()
		{
			// Requires a non-null Value. Floor 2 named Roof gives "2. Roof"; an empty name puts
			// the resource text after "2. ".
			return Value.FloorNumber.ToString () + ". " + (Value.Name.Length > 0 ? Value.Name : Resources.Resources.StoryPlaneParameterType_ToString_Story);
		}
	}
	#endregion
	/// <summary>
	/// mStoryPlane, not wired sources, holds this parameter's data. ArchiCAD events and validation
	/// callbacks add to, replace and remove its entries, and every change expires the solution.
	/// </summary>
	public sealed class StoryPlaneParameter : AC_Param<StoryPlaneParameterType>
	{		
		public List<StoryPlaneParameterType> StoryPlane {
			get { return mStoryPlane; }
			set { mStoryPlane = value; }
		}
		/// <summary>
		/// Can become null after a failed Read; Write and CollectVolatileData_Custom check for
		/// that.
		/// </summary>
		private List<StoryPlaneParameterType> mStoryPlane = new List<StoryPlaneParameterType> ();

		public StoryPlaneParameter () : base (
			new GH_InstanceDescription (
				Resources.Resources.StoryPlaneParameter_StoryPlaneParameter_StoryPlane,
				Resources.Resources.StoryPlaneParameterType_ToString_Story,
				Resources.Resources.StoryPlaneParameter_StoryPlaneParameter_Represents_the_reference_Plane_of_a_Story_in_your_current_ARCHICAD_project_,
				Resources.Resources.AC_ARCHICAD, 
				Resources.Resources.AC_Input)) 
		{
			// The singleton keeps this parameter reachable through these handlers, so they are
			// removed when the parameter leaves its document or the document closes, and attached
			// again when it is added.
			ArchiCADStoryManager.Instance.StoryCreated += OnACStoryCreated;
			ArchiCADStoryManager.Instance.StoryChanged += OnACStoryChanged;
			ArchiCADStoryManager.Instance.StoryDeleted += OnACStoryDeleted;
			ArchiCADStoryManager.Instance.StoryValidate += OnStoryValidate;
			// Clears any wired inputs, so the output comes only from mStoryPlane.
			RemoveAllSources ();
		}
		~StoryPlaneParameter ()
		{
			ArchiCADStoryManager.Instance.StoryCreated -= OnACStoryCreated;
			ArchiCADStoryManager.Instance.StoryChanged -= OnACStoryChanged;
			ArchiCADStoryManager.Instance.StoryDeleted -= OnACStoryDeleted;
			ArchiCADStoryManager.Instance.StoryValidate -= OnStoryValidate;
		}

		private void OnACStoryCreated (object sender, StoryChangedEventArgs args)
		{
			
		}
		private void OnACStoryChanged (object sender, StoryChangedEventArgs args)
		{
			//Revalidate only the object whose name was changed
			foreach (StoryPlaneParameterType item in mStoryPlane) {
				// Stories are matched here by floor number. The validation result comes back
				// through OnACStoryValidate, which matches by UiId.
				if (item.Value.FloorNumber == args.FloorNumber) {
					ValidateStoryArgs validateArgs = new ValidateStoryArgs {
						NavigatorItem = item.Value,
						Callback = OnACStoryValidate						
					};
					ArchiCADStoryManager.Instance.ValidateStory (validateArgs);
				}
			}
		}
		private void OnACStoryDeleted (object sender, StoryChangedEventArgs args)
		{
			//Only remove object which was deleted
			foreach (StoryPlaneParameterType item in new List<StoryPlaneParameterType> (mStoryPlane)) {
				if (item.Value.FloorNumber == args.FloorNumber) {
					mStoryPlane.Remove (item);
					ExpireSolution (true);
				}
			}
		}
		/// <summary>
		/// Callback from ArchiCADStoryManager
		/// When was activated ValidateStory method of ArchiCADStoryManager singleton object
		/// </summary>
		/// <param name="sender">Object which invoke this method. Should be ArchiCADStoryManager</param>
		public void OnStoryValidate (object sender)
		{
			//Revalidate existing stories
			foreach (StoryPlaneParameterType item in mStoryPlane) {
				// Sends one validation request per stored story, and each result returns to
				// OnACStoryValidate.
				ValidateStoryArgs args = new ValidateStoryArgs {
					NavigatorItem = item.Value,
					Callback = OnACStoryValidate
				};
				ArchiCADStoryManager.Instance.ValidateStory (args);
			}
		}
		/// <summary>
		/// Override method of GH_DocumentObject
		/// When added to GH_document should revalidate existing in parameter Stories.
		/// </summary>
		/// <param name="document">GH_document in which this parameter was added</param>
		public override void AddedToDocument (GH_Document document)
		{
			// Detaching first keeps repeated additions from attaching each handler twice; removing
			// a handler that is not attached does nothing.
			ArchiCADStoryManager.Instance.StoryCreated -= OnACStoryCreated;
			ArchiCADStoryManager.Instance.StoryChanged -= OnACStoryChanged;
			ArchiCADStoryManager.Instance.StoryDeleted -= OnACStoryDeleted;
			ArchiCADStoryManager.Instance.StoryValidate -= OnStoryValidate;
			ArchiCADStoryManager.Instance.StoryCreated += OnACStoryCreated;
			ArchiCADStoryManager.Instance.StoryChanged += OnACStoryChanged;
			ArchiCADStoryManager.Instance.StoryDeleted += OnACStoryDeleted;
			ArchiCADStoryManager.Instance.StoryValidate += OnStoryValidate;
			//Revalidate existing stories
			foreach (StoryPlaneParameterType item in mStoryPlane) {
				ValidateStoryArgs args = new ValidateStoryArgs {
					NavigatorItem = item.Value,
					Callback = OnACStoryValidate
				};
				ArchiCADStoryManager.Instance.ValidateStory (args);
			}
			base.AddedToDocument (document);
		}
		public override void DocumentContextChanged (GH_Document document, GH_DocumentContext context)
		{
			// Handlers are detached only when the document closes; other context changes leave
			// them attached.
			if (context == GH_DocumentContext.Close) {
				ArchiCADStoryManager.Instance.StoryCreated -= OnACStoryCreated;
				ArchiCADStoryManager.Instance.StoryChanged -= OnACStoryChanged;
				ArchiCADStoryManager.Instance.StoryDeleted -= OnACStoryDeleted;
				ArchiCADStoryManager.Instance.StoryValidate -= OnStoryValidate;
			}
			base.DocumentContextChanged (document, context);
		}

		public override void RemovedFromDocument (GH_Document document)
		{
			ArchiCADStoryManager.Instance.StoryCreated -= OnACStoryCreated;
			ArchiCADStoryManager.Instance.StoryChanged -= OnACStoryChanged;
			ArchiCADStoryManager.Instance.StoryDeleted -= OnACStoryDeleted;
			ArchiCADStoryManager.Instance.StoryValidate -= OnStoryValidate;
			base.RemovedFromDocument (document);
		}
		/// <summary>
		/// Callback method from ArchiCADStoryManager.ValidateStory method
		/// </summary>
		/// <param name="item">NavigatorItem with existing information</param>
		private void OnACStoryValidate (NavigatorItemManaged item)
		{
			// A valid result replaces the entry with a new wrapper holding the returned item. An
			// invalid result removes the entry. Either way, the solution is expired.
			for (int i = 0; i < mStoryPlane.Count; i++) {
				if (mStoryPlane [i].Value.UiId == item.UiId) {
					if (item.Valid == true) {
						mStoryPlane [i] = new StoryPlaneParameterType (item);
					} else {
						mStoryPlane.RemoveAt (i);
					}
					ExpireSolution (true);
				}
			}
		}
		/// <summary>
		/// Grasshopper identifies this parameter type by this Guid in saved files, so it must stay
		/// fixed.
		/// </summary>
		public override Guid ComponentGuid {
			//Set constan unique for this class Guid
			get { return new Guid ("{AED5BFDA-F371-4FF6-B384-71418606F8C7}"); }
		}

		protected override System.Drawing.Bitmap Icon {
			get { return Resources.Resources.Input_Param_StoryPlane; }
		}

		protected override string HtmlHelp_Source ()
		{
			Grasshopper.GUI.HTML.GH_HtmlFormatter formatter = new Grasshopper.GUI.HTML.GH_HtmlFormatter (this) {
				Title = Resources.Resources.StoryPlaneParameter_HtmlHelp_Source_ARCHICAD_Story_Plane_Selector,
				Description = Resources.Resources.StoryPlaneParameter_HtmlHelp_Source_Story_Plane_Selector_is_a_special_interface_object_that_provides_a_list_of_horizontal_Planes_located_at_the_same_elevation_as_the_Stories_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Stories_in_ARCHICAD_
			};
			formatter.AddRemark (Resources.Resources.StoryPlaneParameter_HtmlHelp_Source_By_using_the_Story_Plane_Selector_you_reference_a_Story_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_,
				Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Symbol, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Panel);
			return formatter.HtmlFormat ();
		}

		protected override void CollectVolatileData_Custom ()
		{
			// The data is rebuilt from scratch on every collection, so the output matches
			// mStoryPlane exactly; a null list yields no data.
			m_data.Clear ();
			if (mStoryPlane != null) {
				m_data.AppendRange (mStoryPlane);
			}
		}

		public override void CreateAttributes ()
		{
			m_attributes = new StoryPlaneAttribute (this);
		}

		public override bool Write (GH_IO.Serialization.GH_IWriter writer)
		{
			if (mStoryPlane != null) {
				// The count goes first so Read knows how many chunks to open; three stories give
				// AC_StoryCount 3 and chunks AC_Story 0, 1 and 2.
				writer.SetInt32 ("AC_StoryCount", mStoryPlane.Count);
				for (int i = 0; i < mStoryPlane.Count; i++) {
					mStoryPlane [i].Write (writer.CreateChunk ("AC_Story", i));
				}
			}
			return base.Write (writer);
		}

		public override bool Read (GH_IO.Serialization.GH_IReader reader)
		{
			try {
				// Stories read here are added to whatever mStoryPlane already contains.
				int storysCount = reader.GetInt32 ("AC_StoryCount");
				for (int i = 0; i < storysCount; i++) {
					StoryPlaneParameterType story = new StoryPlaneParameterType ();
					story.Read (reader.FindChunk ("AC_Story", i));
					mStoryPlane.Add (story);
				}
			} catch (Exception exc) {
				// On failure the partly filled list is dropped. A NullReferenceException then lets
				// loading continue with no stories, while any other exception is rethrown.
				mStoryPlane = null;
				if (exc.GetType () != typeof(NullReferenceException)) {
					throw;
				}
			}
			return base.Read (reader);
		}
	}
}
