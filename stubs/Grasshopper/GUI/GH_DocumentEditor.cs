// Stand-in for the Grasshopper host's document editor: a form with the main menu, the canvas toolbar and the canvas.
using System.Windows.Forms;
using Grasshopper.GUI.Canvas;

namespace Grasshopper.GUI
{
	public class GH_DocumentEditor : Form
	{
		private readonly ToolStrip _CanvasToolbar;

		public GH_DocumentEditor()
		{
			Canvas = new GH_Canvas { Dock = DockStyle.Fill };
			_CanvasToolbar = new ToolStrip { Dock = DockStyle.Top };
			var mainMenu = new MenuStrip { Dock = DockStyle.Top };
			mainMenu.Items.Add(new ToolStripMenuItem { Name = "mnuHelp", Text = "Help" });
			Controls.Add(Canvas);
			Controls.Add(_CanvasToolbar);
			Controls.Add(mainMenu);
			MainMenuStrip = mainMenu;
			CreateHandle();
		}

		internal GH_Canvas Canvas { get; }
	}
}
