// Stand-in for the Grasshopper host's menu text box: a text box item in a drop-down menu with key and text events.
using System.Windows.Forms;

namespace Grasshopper.GUI
{
	public class GH_MenuTextBox
	{
		public delegate void KeyDownEventHandler(GH_MenuTextBox sender, KeyEventArgs e);
		public delegate void TextChangedEventHandler(GH_MenuTextBox sender, string newText);

		public event KeyDownEventHandler KeyDown;
		public event TextChangedEventHandler TextChanged;

		public GH_MenuTextBox(ToolStripDropDown menu, string text, bool selectAll)
		{
			TextBoxItem = new ToolStripTextBox { Text = text };
			TextBoxItem.KeyDown += (sender, e) => KeyDown?.Invoke(this, e);
			TextBoxItem.TextChanged += (sender, e) => TextChanged?.Invoke(this, TextBoxItem.Text);
			menu.Items.Add(TextBoxItem);
			if (selectAll)
			{
				TextBoxItem.SelectAll();
			}
		}

		public ToolStripTextBox TextBoxItem { get; }

		public string Text
		{
			get { return TextBoxItem.Text; }
			set { TextBoxItem.Text = value; }
		}

		public void CloseEntireMenuStructure()
		{
			ToolStrip strip = TextBoxItem.Owner;
			while (strip is ToolStripDropDown dropDown)
			{
				dropDown.Close();
				strip = dropDown.OwnerItem?.Owner;
			}
		}
	}
}
