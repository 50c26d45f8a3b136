/*
 * Registers with Grasshopper at load time to create the add-in's singleton managers, apply the
 * default preview mode and, if enabled, start connecting to Archicad in the background. It also
 * adds a menu entry and a canvas toolbar button, both of which open the connection dialog. These
 * are added whenever a canvas is created, through the CanvasCreated event subscribed in the
 * constructor.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

using Grasshopper;
using Grasshopper.Kernel;

using ArchiCAD.Dialogs;
using ArchiCAD.Resources;
using ArchiCAD.UI;

namespace ArchiCAD
{
	public class AC_ConnectionPriority : GH_AssemblyPriority
	{
		public AC_ConnectionPriority()
		{
			Styles.Init();
			Instances.CanvasCreated += OnCanvasCreated;
		}

		~AC_ConnectionPriority()
		{
			Instances.CanvasCreated -= OnCanvasCreated;
		}

		private void ShowConnectionDialog(object sender, EventArgs args)
		{
			// Looks through the open forms so that at most one connection dialog is shown; a
			// second click does nothing while one is open.
			bool visible = Application.OpenForms.OfType<AC_Connection>().Any();
			if (!visible)
			{
				AC_Connection.Instance.Show(Instances.DocumentEditor);
			}
		}

		// add ArchiCAD menu items
		private void OnCanvasCreated(Grasshopper.GUI.Canvas.GH_Canvas canvas)
		{
			var mainMenu = Instances.DocumentEditor.MainMenuStrip;
			// The name check keeps the top menu from being added twice when a canvas is created
			// again.
			if (mainMenu != null && mainMenu.Items["mnuAC"] == null)
			{
				// create ArchiCAD menu
				ToolStripMenuItem mnuHelp = mainMenu.Items["mnuHelp"] as ToolStripMenuItem;
				int indexOfHelpMenu = mainMenu.Items.IndexOf(mnuHelp);
				var acMenu = new ToolStripMenuItem
				{
					Name = "mnuAC",
					Text = Resources.Resources.AC_MenuItem
				};
				// Inserting at Help's index places the Archicad menu immediately to the left of
				// Help.
				mainMenu.Items.Insert(indexOfHelpMenu, acMenu);

				// connection dialog menu item
				ToolStripMenuItem menuItemACPalette = new(
					Resources.Resources.AC_ConnectionPalette_MenuItem, ImageResources.AC_Logo_Small,
					ShowConnectionDialog, "mnuACPalette")
				{
					ToolTipText = Resources.Resources.AC_ConnectionPalette_MenuItem
				};
				acMenu.DropDown.Items.Insert(0, menuItemACPalette);
			}
			Type docEditorType = typeof(Grasshopper.GUI.GH_DocumentEditor);
			// The canvas toolbar is reached through a non-public field by reflection. If the
			// field's value is not a ToolStrip, the toolbar button is skipped, but the menu entry
			// above is still added.
			var toolBarFieldInfo = docEditorType.GetField("_CanvasToolbar", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField);
			if (toolBarFieldInfo.GetValue(Instances.DocumentEditor) is not ToolStrip canvasToolBar)
			{
				return;
			}

			// add the connection button in the grasshopper canvas toolbar
			ToolStripButton acMenuButton = new();
			acMenuButton.Size = new Size(32, 24);
			acMenuButton.ToolTipText = Resources.Resources.AC_ConnectionPalette_MenuItem;
			acMenuButton.Click += (s, pe) => ShowConnectionDialog(s, pe);
			canvasToolBar.Items.Add(new ToolStripSeparator());
			canvasToolBar.Items.Add(acMenuButton);
			acMenuButton.Image = ImageResources.AC_Logo_Small;
		}

		public override GH_LoadingInstruction PriorityLoad()
		{
			// only used to initialize those classes before the documents are loaded
			_ = AC_ConnectionManager.Instance;
			_ = AC_ObjectManager.Instance;
			_ = AC_DocumentManager.Instance;
			_ = AC_SettingsManager.Instance;
			_ = Commands.AC_CommandProcessor.Instance;

			GetDetailedPreviewSettings();

			// Not awaited, so Grasshopper loading proceeds while the version check and project
			// setup run on a thread-pool thread.
			Task.Run(async () => { return await AutoStartConnection(); });

			return GH_LoadingInstruction.Proceed;
		}

		private Task<bool> AutoStartConnection()
		{
			if (!AC_Utility.EnableAutoConnect)
			{
				return Task.FromResult(false);
			}
			return AC_ConnectionManager.Instance.StartConnection();
		}

		private void GetDetailedPreviewSettings()
		{
			AC_SettingsManager.Instance.PreviewModeChanged(AC_Utility.DetailedPreviewAsDefault);
		}
	}
}
