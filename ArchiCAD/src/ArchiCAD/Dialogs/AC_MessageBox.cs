/*
 * Shows yes/no warning dialogs and reduces the result to the project's own Yes/No enum. The second
 * overload builds a message naming a menu, lists each given parameter name on its own indented
 * line, and shows it under a fixed caption.
 */
using System.Text;
using System.Windows.Forms;


using ArchiCAD.Resources;

namespace ArchiCAD.Dialogs
{
    public static class AC_MessageBox
    {
        public static AC_MessageBox_Result Show(string text, string caption)
        {
            // Any dialog result other than Yes is reported as No.
            return (MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes) ?
                AC_MessageBox_Result.Yes : AC_MessageBox_Result.No;
        }

        public static AC_MessageBox_Result Show(System.Collections.Generic.IEnumerable<string> paramNames, string menuName)
        {
            var textBuilder = new StringBuilder();

            textBuilder.AppendLine(string.Format(Resources.Resources.AC_ConnectionBreaker_Text_Begin, menuName));
            textBuilder.AppendLine();

            foreach (string item in paramNames)
            {
                string indentedItem = "          " + @" - " + item;
                textBuilder.AppendLine(indentedItem);
            }

            textBuilder.AppendLine();
            textBuilder.AppendLine(Resources.Resources.AC_ConnectionBreaker_Text_End);

            return AC_MessageBox.Show(textBuilder.ToString(), Resources.Resources.AC_ConnectionBreaker_Caption);
        }
    }
}
