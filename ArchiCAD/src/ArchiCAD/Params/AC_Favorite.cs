/*
 * Defines a single-item Grasshopper parameter that carries one ArchiCAD favorite, held in
 * mFavorite instead of coming from wired input. When data is collected, the stored favorite is
 * emitted only while a connection exists. Its canvas attributes come from
 * ArchiCAD.Attributes.AC_Favorite. Saving writes the favorite ahead of the base parameter data,
 * and loading reads it back in the same order.
 */
using System;
using System.Drawing;

using GH_IO.Serialization;
using Grasshopper.Kernel;
using Grasshopper.GUI.HTML;

using ArchiCAD.Attributes;
using ArchiCAD.Commands;
using ArchiCAD.Exceptions;
using ArchiCAD.Public_classes;
using ArchiCAD.Rhino;

namespace ArchiCAD.Params
{
	public sealed class AC_Favorite : AC_Param<ArchiCAD.Types.AC_Favorite>
	{	
		private ArchiCAD.Types.AC_Favorite mFavorite;

		protected override System.Drawing.Bitmap Icon
		{
			get
			{
				return ArchiCAD.Resources.ImageResources.Input_Param_Favorites;
			}
		}

		/// <summary>
		/// Grasshopper identifies saved instances of this parameter by this value. Changing it
		/// stops existing documents from restoring the parameter.
		/// </summary>
		public override System.Guid ComponentGuid
		{
			get { return new System.Guid("{268029A5-8CFC-45AB-B52C-FB6803EC4AD8}"); }
		}

		public ArchiCAD.Types.AC_Favorite Favorite
		{
			get { return mFavorite; }
			set { mFavorite = value; }
		}

		/// <summary>
		/// Returns an empty string rather than null when no favorite is set, so callers can display
		/// the result directly.
		/// </summary>
		public string FavoriteName
		{
			get
			{
				if (Favorite != null)
				{
					return Favorite.Value.Name;
				}

				return string.Empty;
			}
		}

		public AC_Favorite()
            : base(ArchiCAD.Resources.Resources.ArchiCADFavoriteSettingsParameter_ArchiCADFavoriteSettingsParameter_Favorite,
                   ArchiCAD.Resources.Resources.ArchiCADFavoriteSettingsParameter_ArchiCADFavoriteSettingsParameter_Favorite,
				   ArchiCAD.Resources.Resources.ArchiCADFavoriteSettingsParameter_ArchiCADFavoriteSettingsParameter_Represents_a_Favorite_of_your_current_ARCHICAD_project_,
				   ArchiCAD.Resources.Resources.AC_ARCHICAD,
                   ArchiCAD.Resources.Resources.AC_Input,
			       GH_ParamAccess.item)
        {
        }

		protected override void CollectVolatileData_Custom()
		{
			// With no connection or no chosen favorite, the parameter outputs no data at all.
			if (this.IsConnected && mFavorite != null)
			{
				m_data.Append(mFavorite);
			}
		}

        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter htmlFormatter = new GH_HtmlFormatter(this)
            {
                Title = ArchiCAD.Resources.Resources.ArchiCADFavoriteSettingsParameter_HtmlHelp_Source_ARCHICAD_Favorite_Selector,
                Description = ArchiCAD.Resources.Resources.ArchiCADFavoriteSettingsParameter_HtmlHelp_Source_Favorite_Selector_is_a_special_interface_object_that_provides_a_list_of_Favorites__named_and_saved_parameter_settings__available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Favorites_in_ARCHICAD_
            };

            htmlFormatter.AddRemark(ArchiCAD.Resources.Resources.ArchiCADFavoriteSettingsParameter_HtmlHelp_Source_By_using_the_Favorite_Selector_you_reference_a_Favorite_loaded_into_the_Favorite_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_,
                                    GH_HtmlFormatterPalette.Standard,
                                    GH_HtmlFormatterPalette.Danger);

            return htmlFormatter.HtmlFormat();
        }

		public override void CreateAttributes()
		{
			m_attributes = new ArchiCAD.Attributes.AC_Favorite(this);
		}

		public override bool Read(GH_IReader reader)
		{
			try
			{
				// A fresh object is read on every load, so any previously held favorite is
				// replaced rather than merged.
				mFavorite = new ArchiCAD.Types.AC_Favorite();
				mFavorite.Read(reader);
			}
			catch (Exception ex)
			{
				mFavorite = null;
				// A NullReferenceException is treated as "no favorite": mFavorite is left null and
				// loading continues. Any other exception propagates, and base.Read does not run.
				if (ex.GetType() != typeof(NullReferenceException))
				{
					throw;
				}
			}
			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			// Nothing is written for a null favorite, so Read has to cope with its absence when
			// loading.
			if (mFavorite != null)
				mFavorite.Write(writer);
			
			return base.Write(writer);
		}
}
}
