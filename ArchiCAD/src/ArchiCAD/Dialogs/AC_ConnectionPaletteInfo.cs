/*
 * A fixed-size tool window of bold headings and help paragraphs, with texts from resources, placed
 * beside a parent control when it is built. Losing activation hides it rather than closing it, and
 * its link label opens a web page through the shell.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ArchiCAD.Dialogs
{
	public class AC_ConnectionPaletteInfo : Form
	{
		private IContainer components;
		Label mStartConnection;
		Label mStartConnectionText;
		Label mSetPortNumber;
		Label mPortNumberText;
		Label mConnectDocument;
		Label mConnectDocumentText;
		Label mElementPreview;
		Label mElementPreviewText;
		Label mMoreInformation;
		Label mNoOpenDoc;
		Label mNoOpenDocText;
		LinkLabel mLinkLabel;

		public AC_ConnectionPaletteInfo(Control parent)
		{
			this.InitializeComponent();
			// Must follow InitializeComponent, because the placement uses the form's size, which
			// that call sets.
			this.SetLocation(parent);
		}

		void OnDeactivate(object sender, System.EventArgs args)
		{
			// Hiding keeps the instance alive, so the same form can be shown again.
			Visible = false;
		}

		private void LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				this.VisitLink();
			}
			catch (System.Exception)
			{
				// Any failure to start the shell handler ends here, so a click never throws into
				// the UI loop.
				MessageBox.Show("Unable to open link!");
			}
		}
		private void VisitLink()
		{
			this.mLinkLabel.LinkVisited = true;

			ProcessStartInfo lPSI = new ProcessStartInfo("https://addons.example/downloads/rhino#live-connection-plugin") 
			{
				UseShellExecute = true, 
				Verb = "open" 
			};

			Process pProcess = new Process { StartInfo = lPSI };
			pProcess.Start();
		}

		/// <summary>
		/// The form goes right of the parent's client area, or left of it when it would cross the
		/// working area's right edge. For example, parent right 1700, form width 340 and working
		/// right 1920 give 2040 &gt; 1920, so X = parent left − 340.
		/// </summary>
		void SetLocation(Control parent)
		{
			Screen lScreen = Screen.FromPoint(parent.Location);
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(AC_ConnectionPaletteInfo));
			this.mStartConnection = new System.Windows.Forms.Label();
			this.mStartConnectionText = new System.Windows.Forms.Label();
			this.mSetPortNumber = new System.Windows.Forms.Label();
			this.mPortNumberText = new System.Windows.Forms.Label();
			this.mConnectDocument = new System.Windows.Forms.Label();
			this.mConnectDocumentText = new System.Windows.Forms.Label();
			this.mElementPreview = new System.Windows.Forms.Label();
			this.mElementPreviewText = new System.Windows.Forms.Label();
			this.mMoreInformation = new System.Windows.Forms.Label();
			this.mNoOpenDoc = new System.Windows.Forms.Label();
			this.mNoOpenDocText = new System.Windows.Forms.Label();
			mLinkLabel = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// mStartConnection
			// 
			this.mStartConnection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mStartConnection.Location = new System.Drawing.Point(6, 10);
			this.mStartConnection.Name = "mStartConnection";
			this.mStartConnection.Size = new System.Drawing.Size(249, 15);
			this.mStartConnection.TabIndex = 0;
			this.mStartConnection.Text = ArchiCAD.Resources.Resources.AC_ConnectionPaletteInfo_StartConnection;
			// 
			// mStartConnectionText
			// 
			this.mStartConnectionText.Location = new System.Drawing.Point(7, 28);
			this.mStartConnectionText.Name = "mStartConnectionText";
			this.mStartConnectionText.Size = new System.Drawing.Size(313, 57);
			this.mStartConnectionText.TabIndex = 1;
			this.mStartConnectionText.Text = ArchiCAD.Resources.Resources.AC_ConnectionPaletteInfo_StartConnectionText;
			// 
			// mSetPortNumber
			// 
			this.mSetPortNumber.AutoSize = true;
			this.mSetPortNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mSetPortNumber.Location = new System.Drawing.Point(6, 85);
			this.mSetPortNumber.Name = "mSetPortNumber";
			this.mSetPortNumber.Size = new System.Drawing.Size(100, 13);
			this.mSetPortNumber.TabIndex = 2;
			this.mSetPortNumber.Text = ArchiCAD.Resources.Resources.AC_ConnectionPaletteInfo_SetPortNumber;
			// 
			// mPortNumberText
			// 
			this.mPortNumberText.Location = new System.Drawing.Point(7, 103);
			this.mPortNumberText.Name = "mPortNumberText";
			this.mPortNumberText.Size = new System.Drawing.Size(314, 48);
			this.mPortNumberText.TabIndex = 3;
			this.mPortNumberText.Text = ArchiCAD.Resources.Resources.AC_ConnectionPaletteInfo_SetPortNumberText;
			// 
			// mConnectDocument
			// 
			this.mConnectDocument.AutoSize = true;
			this.mConnectDocument.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mConnectDocument.Location = new System.Drawing.Point(6, 151);
			this.mConnectDocument.Name = "mConnectDocument";
			this.mConnectDocument.Size = new System.Drawing.Size(115, 13);
			this.mConnectDocument.TabIndex = 4;
			this.mConnectDocument.Text = ArchiCAD.Resources.Resources.AC_ConnectionPaletteInfo_ConnectDocument;
			// 
			// mConnectDocumentText
			// 
			this.mConnectDocumentText.Location = new System.Drawing.Point(7, 169);
			this.mConnectDocumentText.Name = "mConnectDocumentText";
			this.mConnectDocumentText.Size = new System.Drawing.Size(313, 48);
			this.mConnectDocumentText.TabIndex = 5;
			this.mConnectDocumentText.Text = ArchiCAD.Resources.Resources.AC_ConnectionPaletteInfo_ConnectDocumentText;
			// 
			// mNoOpenDoc
			// 
			this.mNoOpenDoc.AutoSize = true;
			this.mNoOpenDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mNoOpenDoc.Location = new System.Drawing.Point(6, 217);
			this.mNoOpenDoc.Name = "mNoOpenDoc";
			this.mNoOpenDoc.Size = new System.Drawing.Size(136, 13);
			this.mNoOpenDoc.TabIndex = 6;
			this.mNoOpenDoc.Text = ArchiCAD.Resources.Resources.AC_ConnectionPaletteInfo_NoOpenDoc;
			// 
			// mNoOpenDocText
			// 
			this.mNoOpenDocText.Location = new System.Drawing.Point(7, 235);
			this.mNoOpenDocText.Name = "mNoOpenDocText";
			this.mNoOpenDocText.Size = new System.Drawing.Size(296, 51);
			this.mNoOpenDocText.TabIndex = 7;
			this.mNoOpenDocText.Text = ArchiCAD.Resources.Resources.AC_ConnectionPaletteInfo_NoOpenDocText;
			// 
			// mElementPreview
			// 
			this.mElementPreview.AutoSize = true;
			this.mElementPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mElementPreview.Location = new System.Drawing.Point(6, 299);
			this.mElementPreview.Name = "mElementPreview";
			this.mElementPreview.Size = new System.Drawing.Size(155, 13);
			this.mElementPreview.TabIndex = 8;
			this.mElementPreview.Text = ArchiCAD.Resources.Resources.AC_ConnectionPaletteInfo_ElementPreview;
			// 
			// mElementPreviewText
			// 
			this.mElementPreviewText.Location = new System.Drawing.Point(7, 317);
			this.mElementPreviewText.Name = "mElementPreviewText";
			this.mElementPreviewText.Size = new System.Drawing.Size(313, 72);
			this.mElementPreviewText.TabIndex = 9;
			this.mElementPreviewText.Text = ArchiCAD.Resources.Resources.AC_ConnectionPaletteInfo_ElementPreviewText;
			// 
			// mMoreInformation
			// 
			this.mMoreInformation.AutoSize = true;
			this.mMoreInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mMoreInformation.Location = new System.Drawing.Point(6, 404);
			this.mMoreInformation.Name = "mMoreInformation";
			this.mMoreInformation.Size = new System.Drawing.Size(102, 13);
			this.mMoreInformation.TabIndex = 10;
			this.mMoreInformation.Text = ArchiCAD.Resources.Resources.AC_ConnectionPaletteInfo_MoreInformation;
			// 
			// mLinkLabel
			// 
			this.mLinkLabel.AutoSize = true;
			this.mLinkLabel.Location = new System.Drawing.Point(7, 422);
			this.mLinkLabel.Name = "mLinkLabel";
			this.mLinkLabel.Size = new System.Drawing.Size(229, 13);
			this.mLinkLabel.TabIndex = 11;
			this.mLinkLabel.TabStop = true;
			this.mLinkLabel.Text = ArchiCAD.Resources.Resources.AC_ConnectionPaletteInfo_MoreInformationText;
			this.mLinkLabel.LinkClicked += LinkClicked;
			// 
			// AC_ConnectionPaletteInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.ClientSize = new System.Drawing.Size(330, 446);
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.ControlBox = false;
			this.Controls.Add(this.mLinkLabel);
			this.Controls.Add(this.mNoOpenDocText);
			this.Controls.Add(this.mNoOpenDoc);
			this.Controls.Add(this.mMoreInformation);
			this.Controls.Add(this.mElementPreviewText);
			this.Controls.Add(this.mElementPreview);
			this.Controls.Add(this.mConnectDocumentText);
			this.Controls.Add(this.mConnectDocument);
			this.Controls.Add(this.mPortNumberText);
			this.Controls.Add(this.mSetPortNumber);
			this.Controls.Add(this.mStartConnectionText);
			this.Controls.Add(this.mStartConnection);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AC_ConnectionPaletteInfo";
			this.RightToLeftLayout = true;
			this.TopMost = true;
			this.Deactivate += new System.EventHandler(this.OnDeactivate);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
