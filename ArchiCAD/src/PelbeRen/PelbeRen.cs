using System;
using System.Timers;
using System.Windows.Forms;
using Grasshopper;
using Grasshopper.Kernel;
using PelbeRen.Resources;

namespace PelbeRen
{
	/// <summary>
	/// Represents the Grasshopper assembly information.
	/// </summary>
	public class PelbeRenInfo : GH_AssemblyInfo
	{
		/// <summary>
		/// Name of assembly.
		/// </summary>
		public override string Name { get { return Resources.Resources.PelbeRenInfo_Name_ARCHICAD_Connection; } }
		/// <summary>
		/// Icon of assembly.
		/// </summary>
		public override System.Drawing.Bitmap Icon { get { return Resources.Resources.ACIcon; } }
		/// <summary>
		/// Assembly Guid.
		/// </summary>
		#pragma warning disable 1591
		public override Guid Id { get { return new Guid("b267c457-1b3b-42eb-94d4-a075bfc97888"); } }
		#pragma warning restore 1591
		/// <summary>
		/// Description of assembly.
		/// </summary>
		public override string Description
		{
			// Shown in the Grasshopper plug-in list.
			get
			{
				return Resources.Resources.PelbeRenInfo_Description_Provides_live_connection_with_BELRITRO_ARCHICAD;
			}
		}

		/// <summary>
		/// Name of Assembly author.
		/// </summary>
		public override string AuthorName
		{
			get
			{
				// Taken from the file's company name field at run time, so it follows the
				// assembly's version resource.
				string result = System.Diagnostics.FileVersionInfo.GetVersionInfo(this.Location).CompanyName;
				return result;
			}
		}

		/// <summary>
		/// Contact information.
		/// </summary>
		public override string AuthorContact
		{
			get
			{
				string result = System.Diagnostics.FileVersionInfo.GetVersionInfo(this.Location).LegalCopyright;
				return result;
			}
		}

		//Assembly version, extended with the last part of the product version
		/// <summary>
		/// Version information.
		/// </summary>
		public override string Version
		{
			get
			{
				string tmp1 = this.Assembly.GetName().Version.ToString();
				string tmp3 = System.Diagnostics.FileVersionInfo.GetVersionInfo(this.Location).ProductVersion;
				// LastIndexOf returns -1 without a dot, and Substring then throws.
				string tmp2 = tmp3.Substring(tmp3.LastIndexOf("."));
				tmp1 += tmp2;
				return tmp1;
			}
		}
	}

	/// <summary>
	/// Represents the Grasshopper assembly priority. Assembly got loaded immediately after at start-up.
	/// </summary>
	public class PelbeRenPriority : GH_AssemblyPriority
	{
		/// <summary>
		/// Static so the Elapsed handler can stop and dispose it once the menu is found.
		/// </summary>
		private static System.Timers.Timer aTimer;
		/// <summary>
		/// Constructor of PelbeRenPriority.
		/// </summary>
		public PelbeRenPriority()
		{
			// Starts polling for the main menu as soon as the priority object is created.
			SetTimer();
		}

		/// <summary>
		/// Defines the start of service of the assembly. This is called after the assembly has been loaded.
		/// </summary>
		/// <returns></returns>
		public override GH_LoadingInstruction PriorityLoad()
		{
			// Reading Instance forces each singleton to be created at load time; the values are
			// not used.
			PelbeRenManager ignored1 = PelbeRenManager.Instance;
			ArchiCADObjectManager ignored2 = ArchiCADObjectManager.Instance;
			ArchiCADPropertyManager ignored3 = ArchiCADPropertyManager.Instance;
			return GH_LoadingInstruction.Proceed;
		}
		
		/// <summary>
		/// Destructor.
		/// </summary>
		~PelbeRenPriority()
		{
		}

		/// <summary>
		/// Runs on a thread-pool thread every 500 ms until the main menu strip exists.
		/// </summary>
		private static void OnTimedEvent(object source, ElapsedEventArgs e)
		{
			//This access to the main window is a hack
			//It seems that the main menu is not loaded at startup
			var mainMenu = Instances.DocumentEditor.MainMenuStrip;
			if (mainMenu != null && mainMenu.InvokeRequired)
			{
				// Menu changes must run on the UI thread that owns the menu.
				aTimer.Stop();
				mainMenu.BeginInvoke(new ElapsedEventHandler(OnTimedEvent), source, e);
				return;
			}
			if (mainMenu != null)
			{
				// The first main menu item is treated as the File menu.
				var fileMenu = mainMenu.Items[0] as ToolStripMenuItem;
					
				// The new entry is inserted at the index of "mnuExportQuick"; if that key is
				// missing IndexOfKey returns -1.
				int location = fileMenu.DropDown.Items.IndexOfKey("mnuExportQuick");
				ToolStripMenuItem selectActiveMenuTtem = new ToolStripMenuItem(Resources.Resources.PelbeRenPriority_OnTimedEvent_Connect_Document_to_ARCHICAD___, null, ArchiCADDocumentManager.Instance.SelectActiveDocumentMenuItemClicked);
				ToolStripSeparator separator = new ToolStripSeparator();
				fileMenu.DropDown.Items.Insert(location, selectActiveMenuTtem);
				// The separator goes right after the new item, in front of the entry that was at
				// that index.
				fileMenu.DropDown.Items.Insert(location + 1, separator);
				// Stops polling so the menu item is added only once.
				aTimer.Stop();
				aTimer.Dispose();
			}

		}
		 // Set up timer for ARCHICAD Next-On-Start
		private static void SetTimer()
		{

			// Create a timer with 500ms interval.
			aTimer = new System.Timers.Timer(500);
			// Hook up the Elapsed event for the timer. 
			aTimer.Elapsed += OnTimedEvent;
			// AutoReset keeps the timer firing until the menu is found and the timer stopped.
			aTimer.AutoReset = true;
			aTimer.Enabled = true;
		}
	}
}
