// Stand-in for the Grasshopper host's help page formatter: a title, a description and remarks written out as HTML.
using System.Collections.Generic;
using System.Net;
using System.Text;
using Grasshopper.Kernel;

namespace Grasshopper.GUI.HTML
{
	public enum GH_HtmlFormatterPalette
	{
		None,
		Standard,
		Normal,
		Neutral,
		Text,
		Document,
		Padding,
		Remarks,
		Surplus,
		Pale,
		DullHicontrast,
		Info,
		Success,
		Warning,
		Error,
		InvalidFatal,
		Black,
		Gray,
		Grey,
		Red,
		Green,
		Blue,
		SandyBrown
	}

	public class GH_HtmlFormatter
	{
		private readonly List<string> mRemarks = new List<string>();

		public GH_HtmlFormatter(IGH_InstanceDescription iObj)
		{
			Title = iObj.Name;
			Description = iObj.Description;
		}

		public string Title { get; set; }
		public string Description { get; set; }

		public void AddRemark(string remark)
		{
			AddRemark(remark, GH_HtmlFormatterPalette.Standard, GH_HtmlFormatterPalette.Standard);
		}

		/// <summary>
		/// Here both palettes become only class names on the remark's div, and the page defines no
		/// styles for them; Grasshopper's formatter colours remarks by palette.
		/// </summary>
		public void AddRemark(string remark, GH_HtmlFormatterPalette palette, GH_HtmlFormatterPalette palette1)
		{
			mRemarks.Add("<div class=\"" + palette + " " + palette1 + "\">" + WebUtility.HtmlEncode(remark) + "</div>");
		}

		public string HtmlFormat()
		{
			var html = new StringBuilder();
			html.Append("<html><head><title>").Append(WebUtility.HtmlEncode(Title)).Append("</title></head><body>");
			html.Append("<h1>").Append(WebUtility.HtmlEncode(Title)).Append("</h1>");
			html.Append("<p>").Append(WebUtility.HtmlEncode(Description)).Append("</p>");
			foreach (string remark in mRemarks)
			{
				html.Append(remark);
			}
			html.Append("</body></html>");
			return html.ToString();
		}
	}
}
