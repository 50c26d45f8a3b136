/*
 * Declares a hidden Grasshopper parameter that carries ArchiCAD.Types.ElementId values. It reuses
 * the connection handling and data collection of GeneralParameter, and adds only its identity,
 * icon, panel placement and an HTML help page.
 */
using System;
using System.Drawing;

using ArchiCAD.Resources;
using ArchiCAD.Types;

using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;

namespace ArchiCAD.Parameters
{
	public sealed class ElementId : GeneralParameter<ArchiCAD.Types.ElementId>
	{
		/// <summary>
		/// Grasshopper stores this GUID in saved documents to find the parameter type again, so
		/// changing it stops existing files from resolving it.
		/// </summary>
		public override System.Guid ComponentGuid
		{
			get
			{
				return new System.Guid ("{58CCE356-7FF2-4594-9182-D07E13BB23E9}");
			}
		}

		public override GH_Exposure Exposure
		{
			get
			{
				// Hidden exposure keeps the parameter off the toolbar panels.
				return GH_Exposure.hidden;
			}
		}

		protected override Bitmap Icon
		{
			get
			{
				return Resources.ImageResources.AC_Wall_PersistentParam_Icon;
			}
		}

		public ElementId () : base (new GH_InstanceDescription (
			"ElementId", 
			"EI", 
			"ElementId", 
			Resources.Resources.AC_ARCHICAD, 
			Resources.Resources.AC_Parameters))
		{
		}

		protected override string HtmlHelp_Source ()
		{
			GH_HtmlFormatter htmlFormat = new GH_HtmlFormatter (this) {
				Title = Resources.Resources.AC_Element_PersistentParam_Html_Title,
				Description = Resources.Resources.AC_Element_PersistentParam_Html_Description
			};

			// Both remarks use the warning palette with padding, so they show highlighted below
			// the title and description.
			htmlFormat.AddRemark (Resources.Resources.AC_Element_PersistentParam_Html_Remark1, GH_HtmlFormatterPalette.Warning, GH_HtmlFormatterPalette.Padding);
			htmlFormat.AddRemark (Resources.Resources.AC_Element_PersistentParam_Html_Remark2, GH_HtmlFormatterPalette.Warning, GH_HtmlFormatterPalette.Padding);

			return htmlFormat.HtmlFormat ();
		}
	}
}
