/*
 * Provides a persistent Grasshopper parameter holding ArchiCAD building materials, on the generic
 * AC_Attr base. Its constructor passes no access mode and sets no missing-attribute message. The
 * help page has three remarks. On click it asynchronously fetches the available building
 * materials, shows a selector dialog, and on any result but Cancel replaces the stored persistent
 * data with the single chosen material and triggers a recompute.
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
	public sealed class AC_BuildingMaterial : AC_Attr<ArchiCAD.Types.AC_BuildingMaterial>
	{
		#region Overriden Properties
		protected override Bitmap Icon
		{
			get
			{
				return ImageResources.Param_BuildingMat;
			}
		}
			
		public override System.Guid ComponentGuid
		{
			get {
				// Saved definitions identify this parameter type by this value, so it must remain
				// unchanged.
				return new System.Guid( "{8A4058B5-F3C7-4E26-B563-B8C6CFFDB2D9}" );
			}
		}
		#endregion
		
		#region  Constructors
		
		///<summary>
		/// Initializes a new instance of the AC_BuildingMaterial class.
		/// </summary>
		public AC_BuildingMaterial() : base(	Resources.Resources.AC_BuildingMat_Type_Description,
		                                    Resources.Resources.AC_BuildingMaterial_PersistentParam_Nickname,
		                                    Resources.Resources.AC_BuildingMaterial_PersistentParam_Description,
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
				Title = Resources.Resources.AC_BuildingMaterial_PersistentParam_Html_Title,
				Description = Resources.Resources.AC_BuildingMaterial_PersistentParam_Html_Description,
			};
			formatter.AddRemark( Resources.Resources.AC_BuildingMaterial_PersistentParam_Html_Remark1,
									GH_HtmlFormatterPalette.Neutral,
									GH_HtmlFormatterPalette.Info );
			formatter.AddRemark( Resources.Resources.AC_BuildingMaterial_PersistentParam_Html_Remark2,
									GH_HtmlFormatterPalette.Neutral,
									GH_HtmlFormatterPalette.Info );
			formatter.AddRemark( Resources.Resources.AC_BuildingMaterial_PersistentParam_Html_Remark3,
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
			// Awaiting keeps the canvas responsive while the list loads; because the handler is
			// async void, an exception here cannot be caught by any caller.
			List<IAC_Attr> attrs = await AC_AttributeManager.Instance.GetAttributesAsync(typeof(ArchiCAD.Base.AC_BuildingMaterial));
			// A null list ends the handler without opening a dialog or touching stored data.
			if (attrs != null) {
				// OfType keeps only base building-material entries, dropping any other IAC_Attr
				// the manager returned.
				AC_BuildingMaterial_Selector selector = new AC_BuildingMaterial_Selector(attrs.OfType<ArchiCAD.Base.AC_BuildingMaterial>().ToList(), null);
				AC_Selector_Result result = await selector.ShowAsync();
				// Every result other than Cancel is treated as a confirmed selection.
				if (result != AC_Selector_Result.Cancel) {
					// Clearing before appending leaves exactly one persistent item instead of
					// accumulating earlier picks.
					this.PersistentData.Clear();
					this.PersistentData.Append(new ArchiCAD.Types.AC_BuildingMaterial(selector.Selected));
					// Passing true expires this object and schedules a new solution, so downstream
					// components receive the new material.
					this.ExpireSolution(true);
				}
			}
		}
		#endregion
	}
}
