/*
 * Persistent parameter for ArchiCAD zone categories that derives from GeneralAttributeParameter.
 * It supplies only its identity, icon, panel placement, help page and the descriptor used for
 * picking a category.
 */
using System.Drawing;
using System.Threading.Tasks;
using ArchiCAD.ModelVisualization.Attributes;
using ArchiCAD.Resources;
using Rhino.Geometry;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using Attributes = ArchiCAD.Model.Attributes;

namespace ArchiCAD.PersistentParameters.Attributes
{
	public sealed class ZoneCategory : GeneralAttributeParameter<ArchiCAD.Model.Attributes.ZoneCategory>
	{
		protected override Bitmap Icon
		{
			get
			{
				return ImageResources.ZoneParam;
			}
		}

		public override System.Guid ComponentGuid
		{
			get
			{
				// Grasshopper stores this GUID in saved documents to find the parameter type
				// again, so it must stay fixed.
				return new System.Guid("{AA59CF26-4779-4400-B3E5-C496742DDF54}");
			}
		}

		public ZoneCategory ()
			: base (
				Resources.Resources.AC_ZoneCategory_PersistentParam_Name,
				Resources.Resources.AC_ZoneCategory_PersistentParam_Nickname,
				Resources.Resources.AC_ZoneCategory_PersistentParam_Description,
				Resources.Resources.AC_ARCHICAD,
				Resources.Resources.AC_Parameters)
		{
		}

		/// <summary>
		/// The descriptor needs no asynchronous work, so each call returns an already completed
		/// task holding a new ZoneCategoryPickerDescriptor.
		/// </summary>
		protected override System.Threading.Tasks.Task<IPickerDescriptor<ArchiCAD.Model.Attributes.ZoneCategory>> CreatePickerDescriptor()
		{
			return Task.FromResult<IPickerDescriptor<ArchiCAD.Model.Attributes.ZoneCategory>> (new ZoneCategoryPickerDescriptor ());
		}

		protected override string HtmlHelp_Source()
		{
			GH_HtmlFormatter htmlFormat = new GH_HtmlFormatter (this) {
				Title = Resources.Resources.AC_ZoneCategory_PersistentParam_Html_Title,
				Description = Resources.Resources.AC_ZoneCategory_PersistentParam_Html_Description
			};

			// The three remarks appear in this order, each in the warning palette with padding.
			htmlFormat.AddRemark (Resources.Resources.AC_ZoneCategory_PersistentParam_Html_Remark1, GH_HtmlFormatterPalette.Warning, GH_HtmlFormatterPalette.Padding);
			htmlFormat.AddRemark (Resources.Resources.AC_ZoneCategory_PersistentParam_Html_Remark2, GH_HtmlFormatterPalette.Warning, GH_HtmlFormatterPalette.Padding);
			htmlFormat.AddRemark (Resources.Resources.AC_ZoneCategory_PersistentParam_Html_Remark3, GH_HtmlFormatterPalette.Warning, GH_HtmlFormatterPalette.Padding);

			return htmlFormat.HtmlFormat ();
		}
	}
}
