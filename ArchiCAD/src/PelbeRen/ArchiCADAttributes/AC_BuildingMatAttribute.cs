/*
 * Draws and drives the canvas widget of the building material input parameter. A name capsule,
 * shown as an icon or as the nickname, is joined to a value capsule that shows a swatch of the
 * chosen material and carries the output grip. A click asks ArchiCADAttributeManager for the
 * project's building materials, and its callback opens a selector. When the selector closes with
 * OK, the owner's ACAttribute is replaced and its solution expired. Layout takes its width from
 * CalculateLengths plus the value length held by the base class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Grasshopper;
using Grasshopper.GUI.Canvas;
using GrassHopperConnection;
using Grasshopper.Kernel;
using PelbeRen.Resources;

namespace PelbeRen.ArchiCADAttributes {
	/// <summary>
	/// Represents a BuildingMaterial input Special GUI element
	/// </summary>
	public sealed class AC_BuildingMatAttribute : AC_InputAttributes<AC_BuildingMaterialParam> {
		/// <summary>
		/// Runs layout at once, so Bounds and the capsule areas are set before the first render.
		/// </summary>
		public AC_BuildingMatAttribute(AC_BuildingMaterialParam owner) : base(owner) {
			this.PerformLayout();
		}


		/// <summary>
		/// Handler for the selector's Closed event. It stores the picked material only on OK, but
		/// calls HandleValueChanged whether or not the dialog was confirmed.
		/// </summary>
		void SelectorOnClosed (object sender, EventArgs eventArgs) {
			ACBuildingMaterialSelector selector = (ACBuildingMaterialSelector) sender;
			// Detaches itself first, so the closed form keeps no subscription back into this
			// attribute.
			selector.Closed -= SelectorOnClosed;
			if (selector.DialogResult == DialogResult.OK) {
				this.Owner.ACAttribute = new AC_BuildingMaterial(selector.Selected);
				this.Owner.ExpireSolution(true);
			}
			HandleValueChanged();
		}

		void ShowSelector (List<ElementAttributeManaged> attributes) {
			// When this is not called on the canvas thread, the call is posted to it with
			// BeginInvoke and this invocation returns. The form is therefore always created on the
			// canvas thread.
			if (Instances.ActiveCanvas.InvokeRequired) {
				Instances.ActiveCanvas.BeginInvoke(new MethodInvoker(delegate {
					this.ShowSelector(attributes);
				}));
				return;
			}

			// The current material, or null when none is set, is handed to the selector as its
			// starting choice. Show is modeless, so the result is read in SelectorOnClosed.
			var selector = new ACBuildingMaterialSelector(attributes, Owner.ACAttribute == null ? null : Owner.ACAttribute.Value);
			selector.Closed += SelectorOnClosed;
			selector.Show();
		}

		/// <summary>
		/// <para>Defines the rules for the bounds layout of elements in this group.</para>
		/// </summary>
		protected override void Layout () {
			this.CalculateLengths();
			
			// Height is fixed at 22. With icons off and a nickname 40 wide, the name part is 50,
			// and a value length of 30 gives a width of 80. ToRectangle then snaps the bounds to
			// whole units.
			this.Bounds = new RectangleF(this.Pivot.X, this.Pivot.Y, this.mNameLength + this.mValueLength, 22f);
			this.Bounds = GH_Convert.ToRectangle(this.Bounds);
		}

		protected override void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel) {
			// All drawing happens in the wires channel; other channels return at once, as does an
			// object outside the viewport plus a 10 unit margin.
			if (channel != GH_CanvasChannel.Wires) return;
			GH_Viewport viewport = canvas.Viewport;
			RectangleF localBounds = this.Bounds;
			RectangleF rectangleF = localBounds;
			// IsVisible takes its rectangle by ref, so it receives a copy and Bounds is set back
			// from the saved value afterwards.
			bool isVisible = viewport.IsVisible(ref rectangleF, 10f);
			this.Bounds = localBounds;
			if (!isVisible) return;

			// The two corner arrays are mirror images, so the nonzero corners of the name and
			// value capsules fall on opposite sides.
			var edges = new int[4] { 3, 0, 0, 3 };
			var edgesForInputs = new int[4] { 0, 3, 3, 0 };
			if (CentralSettings.CanvasObjectIcons) {
				var nameBackground = GH_Capsule.CreateCapsule(this.NameBounds, GH_Palette.Normal, edges, 5);
				nameBackground.Render(graphics, this.Selected, base.Owner.Locked, true);
				nameBackground.RenderEngine.RenderIcon(graphics, Resources.Resources.Input_Param_BMaterial_Icon, 0, 0);
				nameBackground.Dispose();
			} else {
				var nameBackground = GH_Capsule.CreateTextCapsule(this.NameBounds, this.NameBounds, GH_Palette.Black, this.Owner.NickName, edges, 5);
				nameBackground.Render(graphics, this.Selected, base.Owner.Locked, true);
				nameBackground.Dispose();
			}

			float zoom = canvas.Viewport.Zoom;
			Bitmap valueIcon = null;
			// With no value set, no swatch is drawn and the value capsule stays a plain white box.
			if (this.Owner.ACAttribute != null) {
				valueIcon = Utility.CreateIconForBuildingMaterial(this.Owner.ACAttribute.Value, Utility.IconSize.Size_8x16);
			}
			var valueBackground = GH_Capsule.CreateCapsule(this.ValueBounds, GH_Palette.Normal, edgesForInputs, 5);
			valueBackground.AddOutputGrip(this.OutputGrip);
			valueBackground.RenderEngine.RenderGrips(graphics);
			valueBackground.RenderEngine.RenderBackground_Alternative(graphics, System.Drawing.Color.White, false);
			valueBackground.RenderEngine.RenderHighlight(graphics);
			valueBackground.RenderEngine.RenderOutlines(graphics, zoom, GH_Skin.palette_hidden_standard);
			if (valueIcon != null) {
				valueBackground.RenderEngine.RenderIcon(graphics, valueIcon, 0, 0);
			}

			// The capsule is rebuilt on every render, so it is disposed at the end of each one.
			valueBackground.Dispose();
		}

		///<summary>
		///<para>Calculates the width of the name part.</para>
		///</summary>
		protected override void CalculateLengths() {
			// With canvas icons on, the name part is a fixed 30 wide; otherwise it is the
			// nickname's text width plus 10 of padding.
			this.mNameLength = (CentralSettings.CanvasObjectIcons) ? 30.0f : (GH_FontServer.StringWidth(this.Owner.NickName, GH_FontServer.Standard) + 10.0f);
		}

		protected override void HandleInputClick() {
			// Requests only building material attributes; ShowSelector is called back with the
			// resulting list.
			ArchiCADAttributeManager.Instance.GetAttributes(new GetAttributesArgs {
				Callback = ShowSelector,
				Type = AttributeType.BuildingMaterial
			});
		}
	}
}
