using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Grasshopper;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using GrassHopperConnection;

namespace PelbeRen.ArchiCADAttributes
{
	/// <summary>
	/// Represents an interface attribute for <see cref="AC_LineTypeParam"/>.
	/// </summary>
	public class AC_LineTypeAttribute : AC_InputAttributes<AC_LineTypeParam>
	{
		/// <summary>
		/// Constructor of AC_LineTypeAttribute.
		/// </summary>
		/// <param name="owner"></param>
		public AC_LineTypeAttribute(AC_LineTypeParam owner) : base(owner)
		{
			// base doesn't call PerformLayout
			PerformLayout();
		}

		#region Privates

		/// <summary>
		/// Unsubscribes first so a reused window cannot call this handler twice; a cancelled dialog
		/// leaves the line type unchanged but still refreshes the label.
		/// </summary>
		private void SelectorOnClosed(object sender, EventArgs eventArgs)
		{
			// capture the sender (the window)
			var selectorWindow = (ACLineTypeSelector)sender;
			// de-wire the window close event
			selectorWindow.Closed -= SelectorOnClosed;
			// if the user closed the window with ok
			if (selectorWindow.DialogResult == DialogResult.OK)
			{
				// set the selected line type
				Owner.ACAttribute = new AC_LineType(selectorWindow.Selected);
				// request solution recompute
				this.Owner.ExpireSolution(true);
			}

			// update the part of the user interface that holds the name of the line type
			this.HandleValueChanged();
		}

		/// <summary>
		/// Callback from the attribute manager, which may run off the UI thread.
		/// </summary>
		private void ShowSelector(List<ElementAttributeManaged> attributes)
		{
			// update the property of the Active Canvas
			if (Instances.ActiveCanvas.InvokeRequired)
			{
				// Marshals to the canvas thread; the recursive call then passes the InvokeRequired
				// check and continues.
				Instances.ActiveCanvas.BeginInvoke((MethodInvoker) (() => ShowSelector(attributes)));
				// Stops the background-thread call from creating the form itself.
				return;
			}

			// get a new selector window
			var selectorWindow = new ACLineTypeSelector(attributes, (Owner.ACAttribute == null) ? null : Owner.ACAttribute.Value);
			// register to the closed event
			selectorWindow.Closed += SelectorOnClosed;

			// show the selector window modeless
			selectorWindow.Show();
		}

		#endregion

		/// <summary>
		/// Layouts the interface.
		/// </summary>
		protected override void Layout()
		{
			// calculate the length of the components
			CalculateLengths();
			// set the bounds of the attribute
			Bounds = new System.Drawing.RectangleF(Pivot.X, Pivot.Y, mNameLength + mValueLength, 22f);
			// set the bounds as the rounded version of the original
			Bounds = GH_Convert.ToRectangle(Bounds);
		}

		/// <summary>
		/// Renders the interface.
		/// </summary>
		/// <param name="canvas"></param>
		/// <param name="graphics"></param>
		/// <param name="channel"></param>
		protected override void Render(GH_Canvas canvas, System.Drawing.Graphics graphics, GH_CanvasChannel channel)
		{
			// base the rendering on the object channel
			if (channel != GH_CanvasChannel.Objects)
				return;

			// get the canvas viewport
			var viewPort = canvas.Viewport;
			// capture the bounds
			System.Drawing.RectangleF bounds = Bounds;
			// IsVisible may modify the rectangle it gets by ref, so a copy is passed and Bounds is
			// restored below.
			System.Drawing.RectangleF visibleBounds = bounds;
			// add changes and visibility
			var changed = viewPort.IsVisible(ref visibleBounds, 10);
			// reset the bounds
			Bounds = bounds;
			// if not visible, stop rendering
			if (!changed)
				return;

			// corner settings for the icon
			int[] cornerSettings1 = { 3, 0, 0, 3 };
			// corner settings for the value
			int[] cornerSettings2 = { 0, 3, 3, 0 };

			// check the settings for displaying object icons
			if (CentralSettings.CanvasObjectIcons)
			{
				// create the icon
				var iconCapsule = GH_Capsule.CreateCapsule(NameBounds, GH_Palette.Normal, cornerSettings1, 5);
				// render the icon
				iconCapsule.Render(graphics, Selected, Owner.Locked, true);
				// render our custom icon
				iconCapsule.RenderEngine.RenderIcon(graphics, Resources.Resources.Input_Param_LineType_Icon, 0, 0);
				// dispose the icon
				iconCapsule.Dispose();
			}
			else
			{
				// create the icon
				var iconCapsule = GH_Capsule.CreateTextCapsule(NameBounds, NameBounds, GH_Palette.Hidden, Owner.NickName, cornerSettings1, 5);
				// render the icon
				iconCapsule.Render(graphics, Selected, Owner.Locked, true);
				// dispose the icon
				iconCapsule.Dispose();
			}
			// get the zoom factor
			var radius = canvas.Viewport.Zoom;
			// set an empty string
			var text = " ";
			// if there is data in the line type attribute
			if (Owner.ACAttribute != null)
			{
				// replace the old empty string with the actual name of the attribute
				text = Owner.ACAttribute.Value.Name;
			}
			// create the value capsule
			var valueCapsule = GH_Capsule.CreateTextCapsule(ValueBounds, ValueBounds, GH_Palette.Normal, text, cornerSettings2, 5);
			// add output grips to the value capsule
			valueCapsule.AddOutputGrip(OutputGrip);
			// replace the capsule text with the line type name
			valueCapsule.Text = text;
			// render the grips on the value
			valueCapsule.RenderEngine.RenderGrips(graphics);
			// The value field is drawn white with black text so the line type name reads like an
			// editable input.
			valueCapsule.RenderEngine.RenderBackground_Alternative(graphics, System.Drawing.Color.White, false);
			valueCapsule.RenderEngine.RenderHighlight(graphics);
			valueCapsule.RenderEngine.RenderOutlines(graphics, radius, GH_Skin.palette_hidden_standard);
			valueCapsule.RenderEngine.RenderText(graphics, System.Drawing.Color.Black);
			// Capsules hold GDI resources and are disposed after every frame.
			valueCapsule.Dispose();
		}

		/// <summary>
		/// Calculates the length of the icon and the value.
		/// </summary>
		protected override void CalculateLengths()
		{
			// if there is no custom icon for the attribute, display the type name
			mNameLength = CentralSettings.CanvasObjectIcons ? 30f : GH_FontServer.StringWidth(Owner.NickName, GH_FontServer.Standard) + 10f;
			// get the value text
			var text = (Owner.ACAttribute == null) ? String.Empty : Owner.ACAttribute.Value.Name;
			// get the width of the text
			var textWidth = GH_FontServer.StringWidth(text, GH_FontServer.Standard) + 10f;
			// calculate the maximum length
			mValueLength = Math.Max(40f, textWidth);
		}

		/// <summary>
		/// Custom mouse click handler of the interface attribute.
		/// </summary>
		protected override void HandleInputClick()
		{
			// get the line type attributes
			ArchiCADAttributeManager.Instance.GetAttributes(new GetAttributesArgs
			{
				Callback = ShowSelector,
				Type = AttributeType.LinetypeAttribute
			});
		}
	}
}
