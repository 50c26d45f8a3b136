/*
 * Holds one ArchiCAD font in FontData, drawn by FontRenderer, and outputs it as the single item at
 * path {0}, index 0. It does so only when the font exists and reports IsValid. The font is
 * serialized through AC_Font's own Read and Write, before the base parameter data. An invalid font
 * read from a file is discarded.
 */
using System.Drawing;

using ArchiCAD.Types;
using ArchiCAD.Resources;
using ArchiCAD.Parameters.RenderingAttributes;

using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;

using GH_IO.Serialization;

namespace ArchiCAD.Parameters
{
	/// <summary>
	/// ArchiCAD Font parameter class.
	/// </summary>
	public class Font : GeneralParameter<ArchiCAD.Types.AC_Font>
	{
		public ArchiCAD.Types.AC_Font FontData { get; set; }

		public override System.Guid ComponentGuid {
			get {
				return new System.Guid ("{514904DE-A647-4F55-AE22-78E981B86850}");
			}
		}

		protected override Bitmap Icon {
			get {
				return ImageResources.Input_Param_Font;
			}
		}

		public Font () : base (new GH_InstanceDescription (
			Resources.Resources.AC_FontName_ParamName, 
			Resources.Resources.AC_FontName_ParamNickName, 
			Resources.Resources.AC_FontName_ParamDescription, 
			Resources.Resources.AC_ARCHICAD, 
			Resources.Resources.AC_Input))
		{

		}

		protected override void CollectVolatileData ()
		{
			// When connected but without a valid font, the parameter outputs nothing.
			if (FontData != null && FontData.IsValid) {
				AddVolatileData (new GH_Path (0), 0, FontData);
			}
		}

		protected override string HtmlHelp_Source ()
		{
			GH_HtmlFormatter htmlFormat = new GH_HtmlFormatter (this) {
				Title = Resources.Resources.AC_FontName_ParamHtml_Title,
				Description = Resources.Resources.AC_FontName_ParamHtml_Description
			};

			htmlFormat.AddRemark (Resources.Resources.AC_FontName_ParamHtml_Remark, GH_HtmlFormatterPalette.Warning, GH_HtmlFormatterPalette.Padding);
			return htmlFormat.HtmlFormat ();
		}

		public override void CreateAttributes ()
		{
			m_attributes = new FontRenderer (this);
		}

		public override bool Read (GH_IO.Serialization.GH_IReader reader)
		{
			// A NullReferenceException while reading returns false before base.Read runs.
			try {
				FontData = new ArchiCAD.Types.AC_Font ();
				FontData.Read (reader);

                // Dropping an invalid font here means Write will not save it again and
                // CollectVolatileData will skip it.
                if (!FontData.IsValid)
                {
                    FontData = null;
                }
			} catch (System.NullReferenceException) { return false; }

			return base.Read (reader);
		}

		public override bool Write (GH_IO.Serialization.GH_IWriter writer)
		{
			if (FontData != null) {
				FontData.Write (writer);
			}

			return base.Write (writer);
		}
	}

}
