/*
 * A tool window that lists every document of the Grasshopper document server and makes the clicked
 * one active through AC_DocumentManager. Each list item carries its document in Tag. The active
 * document is put first and preselected. Hovering selects the row under the pointer and fills a
 * tooltip. Clicking a row, or the form losing activation, closes the window.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Grasshopper;

namespace ArchiCAD.Dialogs
{
	using Environment = System.Environment;

	public class AC_GrasshopperFileListView : Form
	{
		private IContainer components;
		ListView mListView;
		/// <summary>
		/// Aimed at mListView in the constructor, where PopulateToolTip is attached to fill each
		/// tooltip on demand.
		/// </summary>
		readonly GH_TooltipComponent tooltipComponent = new GH_TooltipComponent();

		public AC_GrasshopperFileListView(Control parent)
		{
			// Order matters here. SetLocation needs the size set by InitializeComponent, and
			// PopulateListView needs the list view it creates.
			this.InitializeComponent();
			this.SetLocation(parent);
			this.tooltipComponent.Target = mListView;
			this.tooltipComponent.PopulateTooltip += PopulateToolTip;
			PopulateListView();
		}

		/// <summary>
		/// Indexes into the image list built in PopulateListView, so the order of its three Add
		/// calls must match. An unsaved document (null path) or ".gh" gives 0, ".ghx" gives 1, and
		/// anything else gives 2. The test ignores case, so "a.GHX" gives 1.
		/// </summary>
		int GetImageIndex(GH_Document doc)
		{
			if (doc.FilePath == null || doc.FilePath.EndsWith(".gh", StringComparison.OrdinalIgnoreCase))
				return 0;
			if (doc.FilePath.EndsWith(".ghx", StringComparison.OrdinalIgnoreCase))
				return 1;
			return 2;
		}

		void PopulateToolTip(object sender, GH_TooltipDisplayEventArgs e)
		{
			ListViewItem lListViewItem = this.mListView.GetItemAt(e.Point.X, e.Point.Y);
			if (lListViewItem != null)
			{
				GH_Document lDocument = (GH_Document)lListViewItem.Tag;
				e.Title = lDocument.DisplayName;
				e.Text = lDocument.FilePath;
				e.Diagram = Instances.ActiveCanvas.CreatePreview(GH_Canvas.ThumbnailSize);
			}
		}
		/// <summary>
		/// Single and double clicks both land here. Since hover keeps the row under the pointer
		/// selected, the clicked row is normally the selection. The document manager is called only
		/// when the selection differs from the active document, and the window closes either way.
		/// </summary>
		void OnMouseClick(object sender, MouseEventArgs args)
		{
			GH_Document lSelected = GetSelectedDocument();
			if (lSelected != AC_DocumentManager.Instance.ActiveDocument)
			{
				AC_DocumentManager.Instance.SetActiveDocument(lSelected);
			}

			Close();
		}

		protected void OnMouseMove(object sender, MouseEventArgs args)
		{
			ListViewItem listViewItem = mListView.GetItemAt(args.X, args.Y);
			if (listViewItem != null)
			{
				// With MultiSelect off, selecting this row clears the previous one, so a click
				// picks what is under the pointer.
				listViewItem.Selected = true;
			}
		}

		void OnDeactivate(object sender, System.EventArgs args)
		{
			Close();
		}

		private void PopulateListView()
		{
			// Images are added in the order GetImageIndex assumes: .gh, .ghx, then unknown.
			mListView.SmallImageList = new ImageList { ImageSize = new Size(30, 40) };
			mListView.SmallImageList.Images.Add(ArchiCAD.Resources.ImageResources.GrasshopperFileIcon);
			mListView.SmallImageList.Images.Add(ArchiCAD.Resources.ImageResources.GrasshopperXMLFileIcon);
			mListView.SmallImageList.Images.Add(ArchiCAD.Resources.ImageResources.UnknownFileIcon);

			GH_DocumentServer docServer = Instances.DocumentServer;
			foreach (GH_Document doc in docServer)
			{
				// The text puts the name and the path on two lines of one cell.
				ListViewItem listViewDoc = new ListViewItem(doc.DisplayName + Environment.NewLine + doc.FilePath);
				listViewDoc.Tag = doc;
				listViewDoc.ImageIndex = GetImageIndex(doc);
				if (AC_DocumentManager.Instance.ActiveDocument == doc)
				{
					// Inserting at 0 puts the active document first. The others keep the server's
					// order.
					mListView.Items.Insert(0, listViewDoc);
					listViewDoc.Selected = true;
				}
				else
				{
					mListView.Items.Add(listViewDoc);
				}
			}
		}

		GH_Document GetSelectedDocument()
		{
			// Returns null unless exactly one row is selected.
			if (mListView.SelectedItems.Count != 1)
				return null;
			return mListView.SelectedItems[0].Tag as GH_Document;
		}

		void SetLocation(Control parent)
		{
			Screen lScreen = Screen.FromControl(parent);
			Rectangle lControlRect = parent.RectangleToScreen(parent.ClientRectangle);
			bool lIsExtendsRight = (lControlRect.Right + this.Size.Width) > lScreen.WorkingArea.Right;
			bool lIsExtendsBottom = (lControlRect.Top + this.Size.Height) > lScreen.WorkingArea.Bottom;
			int lNewX = lIsExtendsRight ? lControlRect.Left - this.Size.Width : lControlRect.Right;
			int lNewY = lIsExtendsBottom ? lScreen.WorkingArea.Bottom - this.Size.Height : lControlRect.Top;
			this.Location = new Point(lNewX, lNewY);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.mListView = new ListView();
			this.SuspendLayout();
			// 
			// mListView
			// 
			this.mListView.Size = new Size(214, 135);
			var columnHeader = new ColumnHeader();
			columnHeader.Text = "";
			columnHeader.Name = "col1";
			columnHeader.Width = mListView.Width - (2 * 2) - SystemInformation.VerticalScrollBarWidth;
			this.mListView.Columns.Add(columnHeader);
			this.mListView.Dock = DockStyle.Fill;
			this.mListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.mListView.Location = new Point(0, 0);
			this.mListView.Margin = new Padding(0);
			this.mListView.FullRowSelect = true;
			this.mListView.MultiSelect = false;
			this.mListView.Name = "mListView";
			this.mListView.HideSelection = false;
			this.mListView.HeaderStyle = ColumnHeaderStyle.None;
			this.mListView.UseCompatibleStateImageBehavior = false;
			this.mListView.View = System.Windows.Forms.View.Details;
			this.mListView.MouseDoubleClick += new MouseEventHandler(this.OnMouseClick);
			this.mListView.MouseClick += new MouseEventHandler(this.OnMouseClick);
			this.mListView.MouseMove += new MouseEventHandler(this.OnMouseMove);
			// 
			// AC_GrasshopperFileListView
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(214, 134);
			this.ControlBox = false;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.Controls.Add(this.mListView);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Name = "GH_Document_Selector";
			this.Deactivate += new EventHandler(this.OnDeactivate);
			this.StartPosition = FormStartPosition.Manual;
			this.ResumeLayout(false);
		}
	}
}
