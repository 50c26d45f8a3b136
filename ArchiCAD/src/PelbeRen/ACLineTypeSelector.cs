using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using PelbeRen.ArchiCADAttributes;
using GrassHopperConnection;
using System.Drawing;

namespace PelbeRen
{


	/// <summary>
	/// The ACLineTypeSelector contains the UI code of the line type selection
	/// based on the AC_AttributeSelector class.
	/// The ACLineTypeSelector class creates an interactive line type selector in a Grasshopper script
	/// </summary>
	public class ACLineTypeSelector : AC_AttributeSelector<LineTypeAttributeManaged>
	{
		private IContainer components;
		private ListView listView;
		private Button SelectButton;
		private Button Cancelbutton;
		private Panel panel1;
		private PictureBox linePictureBox;
		private Label attrNameLabel;
		private ColumnHeader columnHeader1;

		/// <summary>
		/// Initializes a new instance of the ACLineTypeSelector class
		/// </summary>
		/// <param name="attributes">initial list of attributes to choose from</param>
		/// <param name="selected">The initially selected line type attribute</param>
		public ACLineTypeSelector(List<ElementAttributeManaged> attributes, LineTypeAttributeManaged selected = null)
		{
			mAttributes = attributes;
			mSelected = selected;
			InitializeComponent();
			PopulateListView();
		}

		/// <summary>
		/// populates the listview with the LineTypeAttributes with the ArchiCAD Indices as the keys
		/// </summary>
		private void PopulateListView()
		{
			// 180 by 24 matches the column width and the preview box size.
			listView.SmallImageList = new ImageList { ImageSize = new Size(180, 24) };

			var itemIsSelected = false;

			// Unlike the material list, line types are not sorted and keep the order given.
			foreach (var lineType in mAttributes.OfType<LineTypeAttributeManaged>())
			{
				listView.SmallImageList.Images.Add(Utility.CreateIconForLineType(lineType, 180, 24));
			}

			for (var i = 0; i < mAttributes.Count; i++)
			{
				var lineType = mAttributes[i] as LineTypeAttributeManaged;
				if (lineType != null)
				{
					// Image index i assumes list position equals image position, which holds while
					// the list contains only line types.
					var item = new ListViewItem(string.Empty, i) { Tag = lineType };
					item.ImageIndex = i;
					listView.Items.Add(item);

					// Preselects by case-sensitive name match.
					if (mSelected != null && mSelected.Name.Equals(mAttributes[i].Name))
					{
						item.Selected = true;
						itemIsSelected = true;
						item.EnsureVisible();
					}
				}
			}

			// No match leaves Select disabled.
			if (!itemIsSelected)
			{
				listView.SelectedIndices.Clear();
			}
		}

		#region ControlEvents

		/// <summary>
		/// Sets the line type Selection to the list item selected after a single click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listView.SelectedItems.Count == 1)
			{
				SelectButton.Enabled = true;
				mSelected = (LineTypeAttributeManaged) listView.SelectedItems[0].Tag;
				CreatePreview(mSelected);
			}
			else
			{
				SelectButton.Enabled = false;
				// Null makes OnMouseLeave clear the preview.
				mSelected = null;
			}
		}
		#endregion

		/// <summary>
		/// Draws a representation of the line type to the preview control
		/// </summary>
		/// <param name="attr">The attribute to draw the preview for</param>
		protected override void CreatePreview(LineTypeAttributeManaged attr)
		{
			if (attr == null)
			{
				attrNameLabel.Text = string.Empty;
				linePictureBox.Image = null;
			}
			else
			{
				attrNameLabel.Text = attr.Name;
				// A new bitmap is rendered on each call, including every hover.
				linePictureBox.Image = Utility.CreateIconForLineType(attr, 180, 24);
			}

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.listView = new ListView();
			this.columnHeader1 = new ColumnHeader();
			this.SelectButton = new Button();
			this.Cancelbutton = new Button();
			this.panel1 = new Panel();
			this.attrNameLabel = new Label();
			this.linePictureBox = new PictureBox();
			this.panel1.SuspendLayout();
			((ISupportInitialize) (this.linePictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// listView
			// 
			this.listView.Columns.AddRange(new ColumnHeader[] {
				this.columnHeader1});
			this.listView.FullRowSelect = true;
			this.listView.HeaderStyle = ColumnHeaderStyle.None;
			this.listView.Location = new Point(0, 45);
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.listView.Size = new Size(210, 322);
			this.listView.TabIndex = 0;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.HideSelection = false;
			this.listView.View = View.Details;
			this.listView.SelectedIndexChanged += new EventHandler(this.listView_SelectedIndexChanged);
			this.listView.MouseLeave += new EventHandler(this.OnMouseLeave);
			this.listView.MouseMove += new MouseEventHandler(this.OnMouseMove);
			this.listView.MouseDoubleClick += new MouseEventHandler(this.OnMouseDoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 180;
			// 
			// SelectButton
			// 
			this.SelectButton.DialogResult = DialogResult.OK;
			this.SelectButton.Enabled = false;
			this.SelectButton.Location = new Point(123, 388);
			this.SelectButton.Name = "SelectButton";
			this.SelectButton.Size = new Size(75, 23);
			this.SelectButton.TabIndex = 2;
			this.SelectButton.Text = Resources.Resources.AC_Select_Button;
			this.SelectButton.UseVisualStyleBackColor = true;
			this.SelectButton.Click += new EventHandler(this.OnSelectButtonClick);
			// 
			// Cancelbutton
			// 
			this.Cancelbutton.DialogResult = DialogResult.Cancel;
			this.Cancelbutton.Location = new Point(42, 388);
			this.Cancelbutton.Name = "Cancelbutton";
			this.Cancelbutton.Size = new Size(75, 23);
			this.Cancelbutton.TabIndex = 1;
			this.Cancelbutton.Text = Resources.Resources.AC_Cancel_Button;
			this.Cancelbutton.UseVisualStyleBackColor = true;
			this.Cancelbutton.Click += new EventHandler(this.OnCancelButtonClick);
			// 
			// panel1
			// 
			this.panel1.BackColor = Color.White;
			this.panel1.Controls.Add(this.attrNameLabel);
			this.panel1.Controls.Add(this.linePictureBox);
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(210, 45);
			// 
			// attrNameLabel
			// 
			this.attrNameLabel.AutoSize = true;
			this.attrNameLabel.Location = new Point(3, 4);
			this.attrNameLabel.Name = "attrNameLabel";
			this.attrNameLabel.Size = new Size(0, 13);
			// 
			// linePictureBox
			// 
			this.linePictureBox.Location = new Point(3, 20);
			this.linePictureBox.Name = "linePictureBox";
			this.linePictureBox.Size = new Size(180, 24);
			this.linePictureBox.TabStop = false;
			// 
			// ACLineTypeSelector
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(210, 420);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.Cancelbutton);
			this.Controls.Add(this.SelectButton);
			this.Controls.Add(this.listView);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Name = "ACLineTypeSelector";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.Load += new EventHandler(this.OnLoad);
			this.Deactivate += new EventHandler(this.OnDeactivate);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((ISupportInitialize) (this.linePictureBox)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
