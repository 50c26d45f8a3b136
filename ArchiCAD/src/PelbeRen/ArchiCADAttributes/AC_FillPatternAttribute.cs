/*
 * Draws and drives the canvas widget of the fill pattern input parameter. A name capsule, shown as
 * an icon or as the nickname, is joined to a value capsule that shows a 24 by 16 swatch of the
 * chosen pattern and carries the output grip. A click asks ArchiCADAttributeManager for the
 * project's fill patterns, and the callback opens a selector on the canvas thread. When the
 * selector closes with OK, the owner's ACAttribute is replaced and its solution expired.
 * HandleValueChanged then runs on every close.
 */
using PelbeRen.Resources;
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.GUI.Canvas;
using System.Windows.Forms;
using Grasshopper;
using Grasshopper.Kernel;
using GrassHopperConnection;

namespace PelbeRen.ArchiCADAttributes {
	public class AC_FillPatternAttribute : AC_InputAttributes<AC_FillPatternParam> {

		public AC_FillPatternAttribute(AC_FillPatternParam owner) : base(owner) {
			// Runs layout at once, so Bounds and the capsule areas are set before the first
			// render.
			PerformLayout();
		}

		void SelectorOnClosed (object sender, EventArgs eventArgs) {
			ACFillPatternSelector selector = (ACFillPatternSelector) sender;
			// Detaches from the selector first, so the closed form keeps no subscription back into
			// this attribute.
			selector.Closed -= SelectorOnClosed;
			if (selector.DialogResult == DialogResult.OK) {
				Owner.ACAttribute = new AC_FillPattern(selector.Selected);
				Owner.ExpireSolution(true);
			}
			// Runs after both OK and cancel.
			HandleValueChanged();
		}

		void ShowFillPatternSelector(List<ElementAttributeManaged> attributes) {
			// When this is not called on the canvas thread, the call is posted to it with
			// BeginInvoke and this invocation returns. The form is therefore created on the canvas
			// thread.
			if (Instances.ActiveCanvas.InvokeRequired) {
				Instances.ActiveCanvas.BeginInvoke(new MethodInvoker(delegate {
					this.ShowFillPatternSelector(attributes);
				}));
				return;
			}

			// The current pattern, or null when none is set, is the selector's starting choice.
			// Show is modeless, so the result is read in SelectorOnClosed.
			var selector = new ACFillPatternSelector(attributes, Owner.ACAttribute == null ? null : Owner.ACAttribute.Value);
			selector.Closed += SelectorOnClosed;
			selector.Show();
		}

		protected override void Layout() {
			CalculateLengths();

			// Height is fixed at 22. With icons on, the name part is 30, and a value length of 40
			// gives a width of 70. ToRectangle snaps the bounds to whole units.
			Bounds = new RectangleF(Pivot.X, Pivot.Y, mNameLength + mValueLength, 22f);
			Bounds = GH_Convert.ToRectangle(Bounds);
		}

		protected override void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel) {
			// All drawing happens in the wires channel. Objects outside the viewport plus a 10
			// unit margin are skipped.
			if (channel != GH_CanvasChannel.Wires) return;
			GH_Viewport viewport = canvas.Viewport;
			RectangleF localBounds = Bounds;
			RectangleF rectangleF = localBounds;
			// IsVisible takes its rectangle by ref, so it receives a copy and Bounds is set back
			// from the saved value.
			bool isVisible = viewport.IsVisible(ref rectangleF, 10f);
			Bounds = localBounds;

			if (!isVisible) return;

			// The two corner arrays are mirror images, so the nonzero corners of the name and
			// value capsules fall on opposite sides.
			int[] edges = { 3, 0, 0, 3 };
			int[] edgesForInputs = { 0, 3, 3, 0 };

			if (CentralSettings.CanvasObjectIcons) {
				var nameBackground = GH_Capsule.CreateCapsule(NameBounds, GH_Palette.Normal, edges, 5);
				nameBackground.Render(graphics, Selected, Owner.Locked, true);
				nameBackground.RenderEngine.RenderIcon(graphics, Resources.Resources.Input_Param_FillPattern_Icon, 0, 0);
				nameBackground.Dispose();
			} else {
				var nameBackground = GH_Capsule.CreateTextCapsule(NameBounds, NameBounds, GH_Palette.Black, Owner.NickName, edges, 5);
				nameBackground.Render(graphics, Selected, Owner.Locked, true);
				nameBackground.Dispose();
			}

			float zoom = canvas.Viewport.Zoom;
			Bitmap valueIcon = null;
			
			// With no value set, no swatch is drawn and the value capsule stays plain white.
			if (Owner.ACAttribute != null) {
				valueIcon = Utility.CreateIconForFillPattern(Owner.ACAttribute.Value, Utility.IconSize.Size_24x16, true);
			}

			var valueBackground = GH_Capsule.CreateCapsule(ValueBounds, GH_Palette.Normal, edgesForInputs, 5);
			valueBackground.AddOutputGrip(OutputGrip);
			valueBackground.RenderEngine.RenderGrips(graphics);
			valueBackground.RenderEngine.RenderBackground_Alternative(graphics, Color.White, false);
			valueBackground.RenderEngine.RenderHighlight(graphics);
			valueBackground.RenderEngine.RenderOutlines(graphics, zoom, GH_Skin.palette_hidden_standard);

			if (valueIcon != null) {
				valueBackground.RenderEngine.RenderIcon(graphics, valueIcon, 0, 0);
			}

			// The capsule is rebuilt on every render, so it is disposed at the end of each one.
			valueBackground.Dispose();
		}

		protected override void CalculateLengths() {
			// With canvas icons on, the name part is a fixed 30 wide; otherwise it is the
			// nickname's text width plus 10 of padding.
			mNameLength = (CentralSettings.CanvasObjectIcons) ? 30.0f : (GH_FontServer.StringWidth(Owner.NickName, GH_FontServer.Standard) + 10.0f);
		}

		protected override void HandleInputClick() {
			// Requests only fill pattern attributes; ShowFillPatternSelector is called back with
			// the list.
			ArchiCADAttributeManager.Instance.GetAttributes(new GetAttributesArgs {
				Callback = ShowFillPatternSelector,
				Type = AttributeType.FillPattern
			});
		}
	}
}
