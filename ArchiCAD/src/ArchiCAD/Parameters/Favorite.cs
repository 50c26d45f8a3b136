/*
 * Holds one ArchiCAD Favorite, picked through FavoriteRenderer, and outputs it as the single item
 * at path {0}, index 0. The value lives in FavoriteData and is persisted through Types.Favorite,
 * ahead of the base parameter data. It is checked against the connected project when the parameter
 * joins a document and again whenever the favorite manager raises FavoriteValidate. A favorite
 * that fails the check is cleared and the solution is expired. Read failures set the static
 * SerializationWarningDialog flag, which produces one warning when the next document is added.
 */
using System;
using System.Runtime.Serialization;
using System.Drawing;
using ArchiCAD.Resources;
using Grasshopper;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Eto.Forms;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using GH_IO.Serialization;
using Attributes = ArchiCAD.Model.Attributes;
using Common = ArchiCAD.Model.Common;
using ArchiCAD.Model.Common;
using ArchiCAD.Parameters.RenderingAttributes;
using ArchiCAD.Types;

namespace ArchiCAD.Parameters
{
	public sealed class Favorite : GeneralParameter<ArchiCAD.Types.Favorite>
	{
	    /// <summary>
	    /// Null means nothing is selected, and while connected the parameter then outputs no item.
	    /// </summary>
	    public ArchiCAD.Model.Common.Favorite FavoriteData { get; set; }

		protected override Bitmap Icon
		{
			get
			{
				return ImageResources.Input_Param_Favorites;
			}
		}

		public override System.Guid ComponentGuid
		{
			get
			{
				return new System.Guid ("{268029A5-8CFC-45AB-B52C-FB6803EC4AD8}");
			}
		}

		public Favorite ()
			: base (
				   Resources.Resources.ArchiCADFavoriteSettingsParameter_ArchiCADFavoriteSettingsParameter_Favorite,
				   Resources.Resources.ArchiCADFavoriteSettingsParameter_ArchiCADFavoriteSettingsParameter_Favorite,
				   Resources.Resources.ArchiCADFavoriteSettingsParameter_ArchiCADFavoriteSettingsParameter_Represents_a_Favorite_of_your_current_ARCHICAD_project_,
				   Resources.Resources.AC_ARCHICAD,
				   Resources.Resources.AC_Input,
				   GH_ParamAccess.item)
		{
		}

		/// <summary>
		/// Also detaches from FavoriteValidate when the instance is collected without
		/// RemovedFromDocument having run.
		/// </summary>
		~Favorite ()
		{
			AC_FavoriteManager.Instance.FavoriteValidate -= OnFavoriteValidate;
		}

		protected override void CollectVolatileData ()
		{
			if (FavoriteData == null) {
				return;
			}

			AddVolatileData (new GH_Path (0), 0, FavoriteData);
		}

		protected override string HtmlHelp_Source ()
		{
			GH_HtmlFormatter htmlFormat = new GH_HtmlFormatter (this) {
				Title = Resources.Resources.ArchiCADFavoriteSettingsParameter_HtmlHelp_Source_ARCHICAD_Favorite_Selector,
				Description = Resources.Resources.ArchiCADFavoriteSettingsParameter_HtmlHelp_Source_Favorite_Selector_is_a_special_interface_object_that_provides_a_list_of_Favorites__named_and_saved_parameter_settings__available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Favorites_in_ARCHICAD_
			};

			htmlFormat.AddRemark (Resources.Resources.ArchiCADFavoriteSettingsParameter_HtmlHelp_Source_By_using_the_Favorite_Selector_you_reference_a_Favorite_loaded_into_the_Favorite_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_, GH_HtmlFormatterPalette.Warning, GH_HtmlFormatterPalette.Padding);
			return htmlFormat.HtmlFormat ();
		}
		
		public override void CreateAttributes ()
		{
			m_attributes = new FavoriteRenderer (this);
		}		

		/// <summary>
		/// As an async void handler it returns to the event source at the await, so clearing and
		/// expiry happen later. Unlike AddedToDocument, it expires the solution even when the
		/// favorite is still valid, so downstream components recompute after every validation pass.
		/// </summary>
		private async void OnFavoriteValidate (object sender)
		{
			if (!AC_ConnectionManager.Instance.IsConnected) {
				return;
			}

			if (FavoriteData == null) {
				return;
			}

			bool isValid = await AC_FavoriteManager.Instance.ValidateFavorite (FavoriteData);
			if (!isValid) {
				FavoriteData = null;
			}

			AC_Utility.Invoke (new Action (() => {
				this.ExpireSolution (true);
			}));
		}

		public override async void AddedToDocument (GH_Document document)
		{
			base.AddedToDocument (document);

			// Removing before adding leaves exactly one subscription if the parameter is added to
			// a document more than once.
			AC_FavoriteManager.Instance.FavoriteValidate -= OnFavoriteValidate;
			AC_FavoriteManager.Instance.FavoriteValidate += OnFavoriteValidate;

			if (!AC_ConnectionManager.Instance.IsConnected) {
				return;
			}

			if (FavoriteData == null) {
				return;
			}

			bool isValid = await AC_FavoriteManager.Instance.ValidateFavorite (FavoriteData);
			if (!isValid) {
				FavoriteData = null;
				AC_Utility.Invoke (new Action (() => {
					this.ExpireSolution (true);
				}));
			}
		}

		public override void RemovedFromDocument (GH_Document document)
		{
			AC_FavoriteManager.Instance.FavoriteValidate -= OnFavoriteValidate;
			base.RemovedFromDocument (document);
		}

		public override bool Read (GH_IO.Serialization.GH_IReader reader)
		{
            // A SerializationException records a warning and still falls through to base.Read,
            // leaving FavoriteData unchanged. A NullReferenceException aborts with false.
            try
			{
				Types.Favorite favoriteType = new Types.Favorite ();
				favoriteType.Read (reader);
				FavoriteData = favoriteType.Value;
			}
			catch (NullReferenceException) { return false; }
			catch (SerializationException)
			{
				AddRuntimeMessage (GH_RuntimeMessageLevel.Warning, Resources.Resources.ArchiCADFavoriteSettingsParameter_SerializationException_RuntimeMessage);
				SerializationWarningDialog.ErrorOccurred = true;
			}

			return base.Read (reader);
		}

		public override bool Write (GH_IO.Serialization.GH_IWriter writer)
		{
		    // Written ahead of the base data, mirroring the order in which Read consumes it.
		    if (FavoriteData != null) {
                new Types.Favorite (FavoriteData).Write (writer);
            }

			return base.Write (writer);
		}
	}


	/// <summary>
	/// The static constructor runs before the first use of ErrorOccurred, so the DocumentAdded
	/// subscription exists from the first failed read. On each added document a set flag shows one
	/// message box and is then reset, so several failures during one load give a single warning.
	/// </summary>
	public static class SerializationWarningDialog
	{
		public static bool ErrorOccurred;

		static SerializationWarningDialog ()
		{
			Instances.DocumentServer.DocumentAdded += OnNewDocument;
		}

		private static void OnNewDocument (GH_DocumentServer sender, GH_Document doc)
		{
			if (ErrorOccurred) {
				MessageBox.Show (Resources.Resources.ArchiCADFavoriteSettingsParameter_SerializationException_MessageBoxMessage, MessageBoxType.Warning);
			}
			ErrorOccurred = false;
		}
	}
}
