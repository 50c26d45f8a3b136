/*
 * A palette form lets the user start or break the connection held by AC_ConnectionManager, change
 * its port, open a list of Grasshopper documents and choose simple or detailed element preview.
 * Instance hands out one shared form, built on first use. The constructor copies the current
 * preview setting, document state and connection state into the controls, then subscribes to the
 * connection manager and the document server. From then on, ConnectionChangedEvent and
 * DocumentListChanged keep the buttons and status label in step with those managers. Dispose and
 * the finalizer remove the same subscriptions.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading.Tasks;
using ArchiCAD.Model;
using GH_IO.Serialization;
using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.Kernel;

namespace ArchiCAD.Dialogs
{
	using Environment = System.Environment;

	/// <summary>
	/// The dialoge and main control of the Archicad connection
	/// </summary>
	public class AC_Connection : Form
	{
		/// <summary>
		/// Make it a singleton so that nodes can recreate it after a component update
		/// </summary>
		public static AC_Connection Instance
		{
			get
			{
				if (acConnectionInstance == null)
				{
					acConnectionInstance = new AC_Connection();
					// Clearing the field when the form closes makes the next Instance call build a
					// new form instead of handing back the closed one.
					acConnectionInstance.FormClosed += (a, b) => acConnectionInstance = null;
				}

				return acConnectionInstance;
			}
		}
		private static AC_Connection acConnectionInstance;

		private System.ComponentModel.IContainer components;
		private PictureBox mInfoIcon;
		private Label mConnectionLabel;
		private Button mStartConnection;
		private ArrowButton mPortNumber;
		private ArrowButton mSelectDocument;
		private Label mSeparator1;
		private Label mSeparator2;
		private PictureBox mPreviewPicture;
		private Label mPreviewLabel;
		private RadioButton mSimpleButton;
		private RadioButton mDetailedButton;
		private ToolTip mToolTip;
		private Label mSeparator3;
		private Label mSeparator4;

		// custom button for Port_button and Select_Document_button
		private class ArrowButton : Button
		{
			/// <summary>
			/// UpdateSelectDocumentButton turns this off when no document is open, so the warning
			/// state shows no arrow.
			/// </summary>
			public bool DrawArrow { get; set; } = true;

			protected override void OnPaint(PaintEventArgs args)
			{
				base.OnPaint(args);

				// The triangle is placed by fractions of the client size. For a 220x30 button the
				// points are (202.4, 11.4), (202.4, 18.6) and (209, 15), giving a small arrow
				// pointing right near the right edge.
				if (DrawArrow)
				{
					// draw an arrow (triangle) on the right side of the button
					PointF arrowPointLeft = new PointF((ClientRectangle.Right - ClientRectangle.Left) * 0.92f,
														(ClientRectangle.Bottom - ClientRectangle.Top) * 0.38f);

					PointF arrowPointRight = new PointF((ClientRectangle.Right - ClientRectangle.Left) * 0.92f,
														 (ClientRectangle.Bottom - ClientRectangle.Top) * 0.62f);

					PointF arrowPointBottom = new PointF((ClientRectangle.Right - ClientRectangle.Left) * 0.95f,
													(ClientRectangle.Bottom - ClientRectangle.Top) * 0.5f);

					args.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
					// The fill follows Enabled, so the arrow greys out together with the disabled
					// button text.
					args.Graphics.FillPolygon(new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText), new PointF[3] { arrowPointLeft, arrowPointRight, arrowPointBottom });
				}
			}
		}

		public AC_Connection()
		{
			InitializeComponent();

			// InitializeComponent has already attached CheckedChanged, so checking mDetailedButton
			// here calls PreviewModeChanged(true) once. Checking mSimpleButton raises nothing on
			// the detailed button, because it was not checked yet.
			if (AC_SettingsManager.Instance.DetailedPreview)
			{
				mDetailedButton.Checked = true;
			}
			else
			{
				mSimpleButton.Checked = true;
			}

			UpdateSelectDocumentButton();

			// InitializeComponent starts every control in the not-connected state, so only an
			// already open connection needs the texts and image changed here.
			if (AC_ConnectionManager.Instance.IsConnected)
			{
				mStartConnection.Text = Resources.Resources.AC_ConnectionPalette_BreakConnection;
				mStartConnection.Image = Resources.ImageResources.Connected_24x24;
				mConnectionLabel.Text = Resources.Resources.AC_ConnectionPalette_Connected;
			}

			// The managers and the document server outlive this form, so each subscription made
			// here is removed again in Dispose and the finalizer.
			AC_ConnectionManager.Instance.ConnectionChangedEvent += ConnectionChangedEvent;

			// update AC_SelectDocumentButton if the document changes
			Instances.DocumentServer.DocumentAdded += DocumentListChanged;
			Instances.DocumentServer.DocumentRemoved += DocumentListChanged;
		}

		/// <summary>
		/// Remove the event listener
		/// </summary>
		~AC_Connection()
		{
			// Repeats the unsubscription from Dispose for a form that is collected without being
			// disposed.
			AC_ConnectionManager.Instance.ConnectionChangedEvent -= ConnectionChangedEvent;
			Instances.DocumentServer.DocumentAdded -= DocumentListChanged;
			Instances.DocumentServer.DocumentRemoved -= DocumentListChanged;
		}

		/// <summary>
		/// Stop the connection
		/// </summary>
		private void Disconnect()
		{
			// The controls are not touched here; the ConnectionChangedEvent handler updates the
			// label and button once the manager reports the change.
			AC_ConnectionManager.Instance.BreakConnection();
		}

		/// <summary>
		/// Start the connection
		/// </summary>
		private async Task Connect()
		{
			// The start and port buttons stay disabled while the await runs, so the user cannot
			// start a second attempt or change the port halfway.
			mStartConnection.Text = Resources.Resources.AC_ConnectionPalette_Connecting;
			mStartConnection.Enabled = false;
			mPortNumber.Enabled = false;

			// Only the failure path sets the texts here; on success the ConnectionChangedEvent
			// handler shows the connected state.
			if (!await AC_ConnectionManager.Instance.StartConnection())
			{
				mStartConnection.Text = Resources.Resources.AC_ConnectionPalette_StartConnection;
				mStartConnection.Image = Resources.ImageResources.Not_Connected_24x24;
				mConnectionLabel.Text = Resources.Resources.AC_ConnectionPalette_ConnectionFailed;
			}

			// Both buttons are enabled again whether the attempt succeeded or failed.
			mStartConnection.Enabled = true;
			mPortNumber.Enabled = true;
		}

		/// <summary>
		/// Update select document button based on AC_DocumentManager
		/// </summary>
		private void UpdateSelectDocumentButton()
		{
			// With a document open, the button opens the file list and is enabled only while
			// connected. Without one, it stays enabled to show the warning text, but
			// SelectDocument_Click then does nothing.
			if (AC_DocumentManager.Instance.HasDocument)
			{
				mSelectDocument.Image = Resources.ImageResources.Connect_Document;
				mSelectDocument.Text = Resources.Resources.AC_ConnectionPalette_Connect_Document;
				mSelectDocument.DrawArrow = true;
				mSelectDocument.Enabled = AC_ConnectionManager.Instance.IsConnected;

				mToolTip.SetToolTip(mSelectDocument, Resources.Resources.AC_ConnectionPalette_DocumentButton_InfoText);
			}
			else
			{
				mSelectDocument.Image = Resources.ImageResources.NoDocument_Warning;
				mSelectDocument.Text = Resources.Resources.AC_ConnectionPalette_Connect_No_Document;
				mSelectDocument.DrawArrow = false;
				mSelectDocument.Enabled = true;

				mToolTip.SetToolTip(mSelectDocument, Resources.Resources.AC_ConnectionPalette_DocumentButton_InfoText_NoDocument);
			}
		}

		/// <summary>
		/// Update the document selector
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="doc"></param>
		private void DocumentListChanged(GH_DocumentServer sender, GH_Document doc)
		{
			// The doc argument is not used; the button state is read fresh from AC_DocumentManager
			// for both additions and removals.
			UpdateSelectDocumentButton();
		}

		/// <summary>
		/// Event handler for connection state change
		/// </summary>
		/// <param name="eventArgs"></param>
		private void ConnectionChangedEvent(object sender, ConnectionChangedEventArgs eventArgs)
		{
			// This re-enables the start button whichever way the state changed.
			mStartConnection.Enabled = true;

			if (eventArgs.IsConnected)
			{
				mStartConnection.Text = Resources.Resources.AC_ConnectionPalette_BreakConnection;
				mStartConnection.Image = Resources.ImageResources.Connected_24x24;
				mConnectionLabel.Text = Resources.Resources.AC_ConnectionPalette_Connected;
			}
			else
			{
				mStartConnection.Text = Resources.Resources.AC_ConnectionPalette_StartConnection;
				mStartConnection.Image = Resources.ImageResources.Not_Connected_24x24;
				mConnectionLabel.Text = Resources.Resources.AC_ConnectionPalette_NotConnected;
			}

			// The document button's Enabled depends on IsConnected, so it is refreshed after every
			// connection change.
			UpdateSelectDocumentButton();
		}

		/// <summary>
		/// Event handler for user initiated connection change
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void StartConnection_Click(object sender, EventArgs e)
		{
			// toggle connection state. ConnectionChangedEvent will update label and image.
			if (AC_ConnectionManager.Instance.IsConnected)
			{
				Disconnect();
			}
			else
			{
				await Connect();
			}
		}

		/// <summary>
		/// Event handler for opening the port number dialog
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PortNumber_Click(object sender, EventArgs e)
		{
			// use a context menu with a GH_MenuTextBox instead of a TextBox
			// so that the user can directly type and hit escape / outside of the box to close the menu.
			ContextMenuStrip menu = new ContextMenuStrip();

			// custom text box to parse the user input and react to escape / return.
			GH_MenuTextBox textBox = new GH_MenuTextBox(menu,  AC_ConnectionManager.Instance.Port.ToString(), true);

			// Escape closes the menu without reading the text. Return closes the menu and applies
			// the text only if it is a new, valid port.
			textBox.KeyDown += async (GH_MenuTextBox box, KeyEventArgs args) =>
			{
				if (args.KeyCode == Keys.Escape)
				{
					// close the menu without applying the user input
					box.CloseEntireMenuStructure();
				}
				else if (args.KeyCode == Keys.Return)
				{
					//check if we have a port number
					bool valid = ushort.TryParse(box.Text, out ushort result);

					// close the menu
					box.CloseEntireMenuStructure();

					// Text that does not parse as ushort is dropped silently, for example "70000",
					// "-1" or an empty box, and the port stays as it was.
					if (!valid)
					{
						return;
					}

					// no change of port => finish
					if (AC_ConnectionManager.Instance.Port == result)
					{
						return;
					}

					// shut down old connection
					bool wasConnected = AC_ConnectionManager.Instance.IsConnected;

					// Disconnect runs even when nothing was connected. The new port is set only
					// after the old connection is broken, and a reconnect follows only if one
					// existed before.
					Disconnect();

					// set new port number and establish new connection (if there was one before)
					AC_ConnectionManager.Instance.Port = result;

					if (wasConnected)
					{
						await Connect();
					}
				}
			};

			// adjust text color
			textBox.TextChanged += (GH_MenuTextBox box, string text) =>
			{
				// An empty box is shown in normal colour while typing. Any other text turns red
				// unless it parses as a ushort, so "8080" stays normal and "80a" turns red.
				if (text.Length == 0)
				{
					box.TextBoxItem.ForeColor = SystemColors.WindowText;
				}
				else
				{
					bool valid = ushort.TryParse(box.Text, out _);
					box.TextBoxItem.ForeColor = valid ? SystemColors.WindowText : Color.Red;
				}
			};

			// The menu opens at the right edge of the port button, and focus moves to the text box
			// so typing goes straight into it.
			menu.Show(mPortNumber, new Point(mPortNumber.Width, 0));
			textBox.TextBoxItem.Focus();
		}

		/// <summary>
		/// Event handler for opening the GH file list dialog
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SelectDocument_Click(object sender, EventArgs e)
		{
			// With no document open, this button only carries the warning text and tooltip, so
			// clicking it does nothing.
			if(AC_DocumentManager.Instance.HasDocument)
			{
				new AC_GrasshopperFileListView(mSelectDocument).Show(); 
			}
		}

		private void DetailedButton_CheckedChanged(object sender, EventArgs e)
		{
			// Only the detailed button has a handler. Choosing simple unchecks detailed, which
			// raises this with false, so both choices reach the settings manager.
			AC_SettingsManager.Instance.PreviewModeChanged(mDetailedButton.Checked);
		}

		private void InfoIcon_Click(object sender, EventArgs e)
		{
			new AC_ConnectionPaletteInfo(this).Show();
		}

		private string CreateInfoToolTip()
		{

			// Builds five heading and text pairs separated by blank lines, used as the tooltip of
			// the info icon.
			return Resources.Resources.AC_ConnectionPaletteInfo_StartConnection + Environment.NewLine +
				   Resources.Resources.AC_ConnectionPaletteInfo_StartConnectionText + Environment.NewLine + Environment.NewLine +

				   Resources.Resources.AC_ConnectionPaletteInfo_SetPortNumber + Environment.NewLine +
				   Resources.Resources.AC_ConnectionPaletteInfo_SetPortNumberText + Environment.NewLine + Environment.NewLine +

				   Resources.Resources.AC_ConnectionPaletteInfo_ConnectDocument + Environment.NewLine +
				   Resources.Resources.AC_ConnectionPaletteInfo_ConnectDocumentText + Environment.NewLine + Environment.NewLine +

				   Resources.Resources.AC_ConnectionPaletteInfo_NoOpenDoc + Environment.NewLine +
				   Resources.Resources.AC_ConnectionPaletteInfo_NoOpenDocText + Environment.NewLine + Environment.NewLine +

				   Resources.Resources.AC_ConnectionPaletteInfo_ElementPreview + Environment.NewLine +
				   Resources.Resources.AC_ConnectionPaletteInfo_ElementPreviewText + Environment.NewLine;
		}

		/// <summary>
		/// Move the dialog to the center of its owner (or the canvas if there is no owner)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnLoad(object sender, EventArgs e)
		{
			// Centres the form on its owner, or on the document editor if there is none. For an
			// owner at x 100 and 800 wide and a form 250 wide, X = 100 + 400 - 125 = 375.
			Control owner = Owner ?? Instances.DocumentEditor;
			Location = new Point(owner.Location.X + owner.Width / 2 - Width / 2,
								 owner.Location.Y + owner.Height / 2 - Height / 2);
		}

		/// <summary>
		/// Keep the focus the owner / canvas, otherwise other elements of the canvas won't receive
		/// any mouse events
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnClosing(object sender, EventArgs e)
		{
			(Owner ?? Instances.DocumentEditor).Focus();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Detaches from the long-lived managers and the document server when the form closes.
			if (disposing)
			{
				AC_ConnectionManager.Instance.ConnectionChangedEvent -= ConnectionChangedEvent;
				Instances.DocumentServer.DocumentAdded -= DocumentListChanged;
				Instances.DocumentServer.DocumentRemoved -= DocumentListChanged;
			}

			if (disposing && (components != null))
			{
				// components owns mToolTip, which was created with it in InitializeComponent, so
				// disposing it also releases the tooltip.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Initialize the components of the dialog
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mInfoIcon = new PictureBox();
			this.mConnectionLabel = new Label();
			this.mStartConnection = new Button();
			this.mPortNumber = new ArrowButton();
			this.mSelectDocument = new ArrowButton();
			this.mSeparator1 = new Label();
			this.mSeparator2 = new Label();
			this.mPreviewPicture = new PictureBox();
			this.mPreviewLabel = new Label();
			this.mSimpleButton = new RadioButton();
			this.mDetailedButton = new RadioButton();
			this.mToolTip = new ToolTip(this.components);
			this.mSeparator3 = new Label();
			this.mSeparator4 = new Label();
			((System.ComponentModel.ISupportInitialize)(this.mInfoIcon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mPreviewPicture)).BeginInit();
			this.SuspendLayout();
			//
			// mInfoIcon
			//
			this.mInfoIcon.Location = new System.Drawing.Point(6, 201);
			this.mInfoIcon.Image = Resources.ImageResources.Info_24x24;
			this.mInfoIcon.Name = "mInfoIcon";
			this.mInfoIcon.Size = new System.Drawing.Size(24, 24);
			this.mInfoIcon.SizeMode = PictureBoxSizeMode.StretchImage;
			this.mInfoIcon.TabIndex = 10;
			this.mInfoIcon.TabStop = false;
			this.mInfoIcon.Click += new EventHandler(InfoIcon_Click);
			// 
			// mToolTip
			// 
			this.mToolTip.SetToolTip(this.mInfoIcon, CreateInfoToolTip());
			// 
			// mConnectionLabel
			// 
			this.mConnectionLabel.AllowDrop = true;
			this.mConnectionLabel.Location = new System.Drawing.Point(35, 207);
			this.mConnectionLabel.Name = "mConnectionLabel";
			this.mConnectionLabel.Size = new System.Drawing.Size(188, 18);
			this.mConnectionLabel.TabIndex = 11;
			this.mConnectionLabel.Text = Resources.Resources.AC_ConnectionPalette_NotConnected;
			// 
			// mStartConnection
			// 
			this.mStartConnection.Location = new System.Drawing.Point(6, 9);
			this.mStartConnection.Name = "mStartConnection";
			this.mStartConnection.Image = Resources.ImageResources.Not_Connected_24x24;
			this.mStartConnection.ImageAlign = ContentAlignment.MiddleLeft;
			this.mStartConnection.Size = new System.Drawing.Size(220, 30);
			this.mStartConnection.TabIndex = 0;
			this.mStartConnection.Text = Resources.Resources.AC_ConnectionPalette_StartConnection;
			this.mStartConnection.UseVisualStyleBackColor = true;
			this.mStartConnection.Click += new EventHandler(StartConnection_Click);
			// 
			//  mToolTip
			//
			this.mToolTip.SetToolTip(this.mStartConnection, Resources.Resources.AC_ConnectionPalette_StartButton_InfoText);
			//
			// mPortNumber
			//
			this.mPortNumber.Location = new System.Drawing.Point(6, 43);
			this.mPortNumber.BackColor = SystemColors.Control;
			this.mPortNumber.FlatAppearance.BorderSize = 0;
			this.mPortNumber.FlatStyle = FlatStyle.Flat;
			this.mPortNumber.Image = Resources.ImageResources.Port_Number;
			this.mPortNumber.ImageAlign = ContentAlignment.MiddleLeft;
			this.mPortNumber.Name = "mPortNumber";
			this.mPortNumber.Size = new System.Drawing.Size(220, 30);
			this.mPortNumber.TabIndex = 1;
			this.mPortNumber.Text = Resources.Resources.AC_ConnectionPalette_PortNumber;
			this.mPortNumber.UseVisualStyleBackColor = false;
			this.mPortNumber.Click += new EventHandler(PortNumber_Click);
			// 
			// mToolTip
			// 
			this.mToolTip.SetToolTip(this.mPortNumber, Resources.Resources.AC_ConnectionPalette_PortButton_InfoText);
			// 
			// mSelectDocument
			// 
			this.mSelectDocument.Location = new System.Drawing.Point(6, 83);
			this.mSelectDocument.BackColor = SystemColors.Control;
			this.mSelectDocument.FlatAppearance.BorderSize = 0;
			this.mSelectDocument.FlatStyle = FlatStyle.Flat;
			this.mSelectDocument.Image = Resources.ImageResources.Connect_Document;
			this.mSelectDocument.ImageAlign = ContentAlignment.MiddleLeft;
			this.mSelectDocument.Name = "mSelectDocument";
			this.mSelectDocument.Size = new System.Drawing.Size(220, 30);
			this.mSelectDocument.TabIndex = 3;
			this.mSelectDocument.Text = Resources.Resources.AC_ConnectionPalette_Connect_Document;
			this.mSelectDocument.UseVisualStyleBackColor = false;
			this.mSelectDocument.Click += new EventHandler(SelectDocument_Click);
			// 
			// mToolTip
			// 
			this.mToolTip.SetToolTip(this.mSelectDocument, Resources.Resources.AC_ConnectionPalette_DocumentButton_InfoText);
			// 
			// mSeparator1
			// 
			this.mSeparator1.BorderStyle = BorderStyle.Fixed3D;
			this.mSeparator1.Location = new System.Drawing.Point(6, 78);
			this.mSeparator1.Name = "mSeparator1";
			this.mSeparator1.Size = new System.Drawing.Size(220, 2);
			this.mSeparator1.TabIndex = 2;
			// 
			// mSeparator2
			// 
			this.mSeparator2.BorderStyle = BorderStyle.Fixed3D;
			this.mSeparator2.Location = new System.Drawing.Point(6, 117);
			this.mSeparator2.Name = "mSeparator2";
			this.mSeparator2.Size = new System.Drawing.Size(220, 2);
			this.mSeparator2.TabIndex = 4;
			// 
			//  mPreviewPicture
			//
			this.mPreviewPicture.Location = new System.Drawing.Point(6, 123);
			this.mPreviewPicture.Image = Resources.ImageResources.Element_Preview;
			this.mPreviewPicture.SizeMode = PictureBoxSizeMode.StretchImage;
			this.mPreviewPicture.Name = "mPreviewPicture";
			this.mPreviewPicture.Size = new System.Drawing.Size(24, 24);
			this.mPreviewPicture.TabIndex = 5;
			this.mPreviewPicture.TabStop = false;
			//
			// mPreviewLabel
			//
			this.mPreviewLabel.AllowDrop = true;
			this.mPreviewLabel.Location = new System.Drawing.Point(33, 126);
			this.mPreviewLabel.Name = "mPreviewLabel";
			this.mPreviewLabel.Size = new System.Drawing.Size(188, 18);
			this.mPreviewLabel.TabIndex = 6;
			this.mPreviewLabel.Text = Resources.Resources.AC_ConnectionPalette_Preview;
			this.mToolTip.SetToolTip(this.mPreviewLabel, Resources.Resources.AC_ConnectionPalette_ElementPreview_InfoText);
			// 
			// mSimpleButton
			// 
			this.mSimpleButton.AutoSize = true;
			this.mSimpleButton.Location = new System.Drawing.Point(35, 147);
			this.mSimpleButton.Name = "mSimpleButton";
			this.mSimpleButton.Size = new System.Drawing.Size(56, 17);
			this.mSimpleButton.TabIndex = 7;
			this.mSimpleButton.TabStop = true;
			this.mSimpleButton.Text = Resources.Resources.AC_ConnectionPalette_Preview_Simple;
			this.mSimpleButton.UseVisualStyleBackColor = true;
			this.mToolTip.SetToolTip(this.mSimpleButton, Resources.Resources.AC_ConnectionPalette_ElementPreview_InfoText);
			// 
			// mDetailedButton
			// 
			this.mDetailedButton.AutoSize = true;
			this.mDetailedButton.Location = new System.Drawing.Point(35, 170);
			this.mDetailedButton.Name = "mDetailedButton";
			this.mDetailedButton.Size = new System.Drawing.Size(64, 17);
			this.mDetailedButton.TabIndex = 8;
			this.mDetailedButton.TabStop = true;
			this.mDetailedButton.Text = Resources.Resources.AC_ConnectionPalette_Preview_Detailed;
			this.mDetailedButton.UseVisualStyleBackColor = true;
			this.mDetailedButton.CheckedChanged += new EventHandler(DetailedButton_CheckedChanged);
			this.mToolTip.SetToolTip(this.mDetailedButton, Resources.Resources.AC_ConnectionPalette_ElementPreview_InfoText);
			// 
			// mSeparator3
			// 
			this.mSeparator3.BorderStyle = BorderStyle.Fixed3D;
			this.mSeparator3.Location = new System.Drawing.Point(6, 195);
			this.mSeparator3.Name = "mSeparator3";
			this.mSeparator3.Size = new System.Drawing.Size(220, 2);
			this.mSeparator3.TabIndex = 9;
			// 
			// mSeparator4
			// 
			this.mSeparator4.BorderStyle = BorderStyle.Fixed3D;
			this.mSeparator4.Location = new System.Drawing.Point(32, 202);
			this.mSeparator4.Name = "mSeparator4";
			this.mSeparator4.Size = new System.Drawing.Size(2, 24);
			this.mSeparator4.TabIndex = 0;
			// 
			// AC_Connection
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(232, 230);
			this.Controls.Add(this.mDetailedButton);
			this.Controls.Add(this.mSimpleButton);
			this.Controls.Add(this.mPreviewLabel);
			this.Controls.Add(this.mPreviewPicture);
			this.Controls.Add(this.mSeparator4);
			this.Controls.Add(this.mSeparator3);
			this.Controls.Add(this.mSeparator2);
			this.Controls.Add(this.mSeparator1);
			this.Controls.Add(this.mSelectDocument);
			this.Controls.Add(this.mPortNumber);
			this.Controls.Add(this.mStartConnection);
			this.Controls.Add(this.mConnectionLabel);
			this.Controls.Add(this.mInfoIcon);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AC_Connection";
			this.ShowIcon = false;
			this.Text = Resources.Resources.AC_ConnectionPalette;
			this.StartPosition = FormStartPosition.Manual;
			this.TopMost = false;
			this.Load += new EventHandler(this.OnLoad);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
			((System.ComponentModel.ISupportInitialize)(this.mInfoIcon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mPreviewPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
