/*
 * Builds a Yes/No warning that lists the parameters about to be disconnected and returns the
 * user's answer.
 */
using System.Collections.Generic;
using System.Text;
using Eto.Forms;
using ArchiCAD.Base;

namespace ArchiCAD.UI
{
	public static class MessageBox
	{
		public static DialogResult DisconnectParameters(IEnumerable<string> paramNames, string menuName)
		{
			var sb = new StringBuilder();
			
			sb.AppendLine(string.Format(Resources.Resources.AC_ConnectionBreaker_Text_Begin, menuName));
			sb.AppendLine();
			foreach (var paramName in paramNames) {
				// Ten padding spaces plus the separator give, for "Width", eleven spaces then "-
				// Width".
				var paramLine = $"{" ".PadLeft(10)} - {paramName}";
				sb.AppendLine(paramLine);
			}
			sb.AppendLine();
			sb.AppendLine(Resources.Resources.AC_ConnectionBreaker_Text_End);

			return Eto.Forms.MessageBox.Show(sb.ToString(), Resources.Resources.AC_ConnectionBreaker_Caption, MessageBoxButtons.YesNo, MessageBoxType.Warning, MessageBoxDefaultButton.OK);
		}
	}
}
