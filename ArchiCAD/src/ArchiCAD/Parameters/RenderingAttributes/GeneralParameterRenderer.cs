/*
 * Draws a Grasshopper input parameter as two joined capsules: a left name part showing the icon or
 * the nickname, and a right value part that carries the output grip and whose contents a
 * visualizer paints. Layout must run before Render: it asks the subclass for a visualizer, falling
 * back to an empty one, and then derives NameBounds and ValueBounds from the pivot, the icon
 * setting and the visualizer's width. Mouse down records the point, and a matching mouse up on the
 * value part starts the subclass picker while a connection exists. The tooltip is off while that
 * picker runs.
 */
using ArchiCAD.Environment;
using ArchiCAD.ModelVisualization;
using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using GH_Capsule = Grasshopper.GUI.Canvas.GH_Capsule;

namespace ArchiCAD.Parameters.RenderingAttributes
{
	/// <summary>
	/// Subclasses pass the icon through the constructor and override CreateVisualizer and
	/// ShowPicker; the base versions draw nothing in the value part and pick nothing.
	/// </summary>
	public abstract class GeneralParameterRenderer<T> : GH_Attributes<T>
		where T : IGH_Param
	{
		private Bitmap Icon { get; }
		private IParameterCapsuleVisualizer CapsuleVisualizer { get; set; }
		private RectangleF NameBounds { get; set; }
		private RectangleF ValueBounds { get; set; }
		/// <summary>
		/// Canvas location of the last mouse down, compared on mouse up to tell a click from a
		/// drag.
		/// </summary>
		private PointF MouseDownPoint { get; set; }

		/// <summary>
		/// No input grip is offered; the single output grip is attached to the value capsule in
		/// RenderValueCapsule.
		/// </summary>
		public override bool HasInputGrip => false;
		public override bool HasOutputGrip => true;
		public override bool TooltipEnabled => ShowTooltip;
		/// <summary>
		/// Cleared by OnClick while the picker is open and set back once ShowPicker completes.
		/// </summary>
		protected bool ShowTooltip { get; set; } = true;

		protected GeneralParameterRenderer(T owner, Bitmap icon) : base(owner)
		{
			Icon = icon;
		}

		/// <summary>
		/// Remarks are drawn like no message at all; any level other than the four listed throws.
		/// </summary>
		private GH_Palette GetCapsulePalette()
		{
			switch (Owner.RuntimeMessageLevel)
			{
				case GH_RuntimeMessageLevel.Blank:
				case GH_RuntimeMessageLevel.Remark:
					return GH_Palette.Normal;
				case GH_RuntimeMessageLevel.Warning:
					return GH_Palette.Warning;
				case GH_RuntimeMessageLevel.Error:
					return GH_Palette.Error;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		private void CalculateBounds()
		{
			// With canvas icons on, the name part is a fixed 30 wide; otherwise it is the nickname
			// width plus 10, so a 24-wide nickname gives 34.
			float iconWidth = CentralSettings.CanvasObjectIcons ? 30 : Environment.Environment.FontProvider.StringWidth(Owner.NickName) + 10;
			// The value part is never narrower than 40, even with an empty visualizer.
			float valueWidth = Math.Max(CapsuleVisualizer.Bounds.Width, 40);

			// Both parts take the height already held in Bounds, and the value part starts at the
			// name part's right edge.
			NameBounds = new RectangleF(Pivot, new SizeF(iconWidth, Bounds.Height));
			ValueBounds = new RectangleF(new PointF(NameBounds.Right, NameBounds.Top), new SizeF(valueWidth, NameBounds.Height));
			// Render tests this union against the viewport before drawing.
			Bounds = RectangleF.Union(ValueBounds, NameBounds);
		}

		/// <summary>
		/// async void lets RespondToMouseUp return Handled without waiting for the picker to close.
		/// </summary>
		private async void OnClick()
		{
			// Perform the long-running selector in a way that it won't freeze the open Grasshopper
			ShowTooltip = false;
			await ShowPicker();
			ShowTooltip = true;
		}

		/// <summary>
		/// Returning null makes Layout fall back to an empty visualizer.
		/// </summary>
		protected virtual IParameterCapsuleVisualizer CreateVisualizer() => null;

		protected void RenderNameCapsule(GH_Canvas canvas, Graphics graphics)
		{
			// Set the corner radius and the corner sides
			int[] numArray = { 3, 0, 0, 3 };
			GH_Palette palette = GetCapsulePalette();

			// If we have the standard icon as attribute
			switch (CentralSettings.CanvasObjectIcons)
			{
				// Icon mode draws the capsule and then the icon over it; text mode writes the
				// nickname inside the capsule.
				case true:
					{
						using GH_Capsule ghCapsule = GH_Capsule.CreateCapsule(NameBounds, palette, numArray, 5);

						ghCapsule.Render(graphics, Selected, Owner.Locked, true);
						ghCapsule.RenderEngine.RenderIcon(graphics, Icon, 0, 0);
						break;
					}
				default:
					{
						using GH_Capsule ghCapsule = GH_Capsule.CreateTextCapsule(NameBounds, NameBounds, palette, Owner.NickName, numArray, 5);

						ghCapsule.Render(graphics, Selected, Owner.Locked, true);
						break;
					}
			}
		}

		/// <summary>
		/// The corner array mirrors the name part's {3,0,0,3}, so the outer corners of the joined
		/// shape are rounded and the inner ones square. The capsule's own text is empty; the value
		/// is painted by the visualizer.
		/// </summary>
		protected void RenderValueCapsule(GH_Canvas canvas, Graphics graphics)
		{
			// Set the corner radius and the corner sides
			int[] numArray = { 0, 3, 3, 0 };

			using GH_Capsule ghCapsule = GH_Capsule.CreateTextCapsule(ValueBounds, ValueBounds, GH_Palette.Normal, string.Empty, Environment.Environment.FontProvider.StandardFont,
																	  GH_Orientation.vert_center, numArray, 5);
			// The grip sits on the value capsule, so wires leave from the value part.
			ghCapsule.AddOutputGrip(OutputGrip);
			ghCapsule.RenderEngine.RenderGrips(graphics);
			ghCapsule.RenderEngine.RenderBackground_Alternative(graphics, Color.White, false);
			ghCapsule.RenderEngine.RenderHighlight(graphics);
			ghCapsule.RenderEngine.RenderOutlines(graphics, canvas.Viewport.Zoom, GH_Skin.palette_hidden_standard);

			// Drawn last, over the white background, highlight and outline.
			CapsuleVisualizer?.RenderToCapsule(ghCapsule.Box, graphics);
		}

		protected sealed override void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel)
		{
			// All drawing happens in the wires channel; passes for other channels draw nothing.
			if (channel != GH_CanvasChannel.Wires)
				return;

			RectangleF bounds = Bounds;
			// Skips drawing when the viewport reports the bounds, with a margin of 10, as not
			// visible.
			if (!canvas.Viewport.IsVisible(ref bounds, 10))
				return;

			// Render the two parts: name and value
			RenderNameCapsule(canvas, graphics);
			RenderValueCapsule(canvas, graphics);
		}

		protected override void Layout()
		{
			// Create the visualizer then calculate the bounds
			CapsuleVisualizer = CreateVisualizer() ?? new EmptyParameterCapsuleVisualizer();
			// CalculateBounds reads CapsuleVisualizer.Bounds, so the visualizer must be created
			// first.
			CalculateBounds();
		}

		protected virtual Task ShowPicker()
		{
			return Task.CompletedTask;
		}

		public override GH_ObjectResponse RespondToMouseDown(GH_Canvas sender, GH_CanvasMouseEvent args)
		{
			// Only the location is kept; returning Ignore leaves the press itself to the canvas.
			MouseDownPoint = args.CanvasLocation;

			return GH_ObjectResponse.Ignore;
		}

		public override GH_ObjectResponse RespondToMouseUp(GH_Canvas sender, GH_CanvasMouseEvent args)
		{
			// Ignore the click if the mouse has been moved
			if (Math.Abs(MouseDownPoint.X - args.CanvasLocation.X) > 10 || Math.Abs(MouseDownPoint.Y - args.CanvasLocation.Y) > 10)
			{
				// A move of more than 10 on either axis is a drag: down at (100,100) and up at
				// (111,100) is ignored, but up at (110,100) counts as a click.
				return GH_ObjectResponse.Ignore;
			}

			// Only react to left or right clicks on the value part
			if (!ValueBounds.Contains(args.CanvasLocation) || (args.Button != MouseButtons.Left && args.Button != MouseButtons.Right))
			{
				return GH_ObjectResponse.Ignore;
			}

			// Only show the picker if connected to ArchiCAD
			if (AC_ConnectionManager.Instance.IsConnected)
			{
				// Not awaited; the picker keeps running after the click is reported as handled.
				OnClick();
			}

			// Reported as handled even when not connected, so the click is consumed without
			// opening anything.
			return GH_ObjectResponse.Handled;
		}

		/// <summary>
		/// Moves and double clicks are left to the canvas.
		/// </summary>
		public override GH_ObjectResponse RespondToMouseMove(GH_Canvas sender, GH_CanvasMouseEvent e)
		{
			return GH_ObjectResponse.Ignore;
		}

		public override GH_ObjectResponse RespondToMouseDoubleClick(GH_Canvas sender, GH_CanvasMouseEvent e)
		{
			return GH_ObjectResponse.Ignore;
		}
	}
}
