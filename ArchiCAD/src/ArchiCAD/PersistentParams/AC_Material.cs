/*
 * Provides a persistent Grasshopper parameter holding ArchiCAD materials, on the generic AC_Attr
 * base, with a three-remark help page and no access mode or missing-attribute message in its
 * constructor. Clicking it loads the available materials asynchronously and opens a selector
 * dialog. A non-Cancel result replaces the stored persistent data with one wrapped material and
 * triggers a recompute; a null list or Cancel leaves the data as it was.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Grasshopper.Kernel;
using Grasshopper.GUI.HTML;

using ArchiCAD.Base;
using ArchiCAD.Dialogs;
using ArchiCAD.Types;
using ArchiCAD.Resources;
#endregion

namespace ArchiCAD.PersistentParams
{
	public sealed class AC_Material : AC_Attr<ArchiCAD.Types.AC_Material>
	{
		#region Overriden Properties
		protected override Bitmap Icon
		{
			get
			{
				return ImageResources.Param_Surface;
			}
		}
		
		public override System.Guid ComponentGuid
		{
			get {
				// Grasshopper uses this identifier to recognise the type in saved definitions, so
				// it must not change.
				return new System.Guid( "{FEF146E5-2BEF-4285-AF32-7A880F703E92}" );
			}
		}
		#endregion
		
		#region  Constructors
		
		///<summary>
		/// Initializes a new instance of the AC_Material class.
		/// </summary>
		public AC_Material() : base(	Resources.Resources.AC_Material_PersistentParam_Name,
		                                    Resources.Resources.AC_Material_PersistentParam_Nickname,
		                                    Resources.Resources.AC_Material_PersistentParam_Description,
		                                    Resources.Resources.AC_ARCHICAD,
		                                    Resources.Resources.AC_Parameters)
		{
		}
		#endregion
		
		#region Overriden Methods
		protected override string HtmlHelp_Source()
		{
			GH_HtmlFormatter formatter = new GH_HtmlFormatter( this )
			{
				Title = Resources.Resources.AC_Material_PersistentParam_Html_Title,
				Description = Resources.Resources.AC_Material_PersistentParam_Html_Description,
			};
			formatter.AddRemark( Resources.Resources.AC_Material_PersistentParam_Html_Remark1,
									GH_HtmlFormatterPalette.Neutral,
									GH_HtmlFormatterPalette.Info );
			formatter.AddRemark( Resources.Resources.AC_Material_PersistentParam_Html_Remark2,
									GH_HtmlFormatterPalette.Neutral,
									GH_HtmlFormatterPalette.Info );
			formatter.AddRemark( Resources.Resources.AC_Material_PersistentParam_Html_Remark3,
									GH_HtmlFormatterPalette.Neutral,
									GH_HtmlFormatterPalette.Info );
			// Compose material using the formatter and return generated HTML help text.
			return formatter.HtmlFormat();
		}
		/// <summary>
		/// Method that is called when the user double-clicks this Grasshopper Param Object(in the Grasshopper Canvas).
		/// It opens the Selector dialog that allows selecting this type of AC_Attribute's Selector.
		/// </summary>
		/// <param name="sender">Unused.</param>
		/// <param name="eventArgs">Unused.</param>
		protected override async void OnClick(object sender, EventArgs eventArgs)
		{
			// The request asks only for the ArchiCAD.Base.AC_Material type; as an async void
			// handler, failures here do not reach any caller.
			List<IAC_Attr> attrs = await AC_AttributeManager.Instance.GetAttributesAsync(typeof(ArchiCAD.Base.AC_Material));
			if (attrs != null) {
				// OfType filters the returned IAC_Attr list down to base material entries before
				// the dialog receives it.
				AC_Material_Selector selector = new AC_Material_Selector(attrs.OfType<ArchiCAD.Base.AC_Material>().ToList(), null);
				AC_Selector_Result result = await selector.ShowAsync();
				// Cancel leaves the persistent data and solution untouched.
				if (result != AC_Selector_Result.Cancel) {
					// Clearing first means the parameter holds just the new selection, not a
					// growing list.
					this.PersistentData.Clear();
					this.PersistentData.Append(new ArchiCAD.Types.AC_Material(selector.Selected));
					// Passing true expires this object and schedules a new solution, so dependent
					// components pick up the chosen material.
					this.ExpireSolution(true);
				}
			}
		}
		#endregion
	}
}
