// Stand-in for the Grasshopper host's canvas capsules: they keep their box, text and grips and draw nothing.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Grasshopper.GUI.Canvas
{
	public class GH_Capsule : IDisposable
	{
		private readonly List<PointF> mOutputGrips = new List<PointF>();

		private GH_Capsule(RectangleF box, string text)
		{
			Box = Rectangle.Round(box);
			Text = text;
		}

		public Rectangle Box { get; }
		public string Text { get; set; }
		public GH_CapsuleRenderEngine RenderEngine { get; } = new GH_CapsuleRenderEngine();

		/// <summary>
		/// Palette, radii and highlight are ignored here, though Grasshopper's capsule uses them
		/// for its shape and colours; only the box, rounded to whole pixels, is kept.
		/// </summary>
		public static GH_Capsule CreateCapsule(RectangleF box, GH_Palette palette, int[] radii, int highlight)
		{
			return new GH_Capsule(box, null);
		}

		public static GH_Capsule CreateTextCapsule(RectangleF box, RectangleF textbox, GH_Palette palette, string text, int[] radii, int highlight)
		{
			return new GH_Capsule(box, text);
		}

		public static GH_Capsule CreateTextCapsule(RectangleF box, RectangleF textbox, GH_Palette palette, string text, Font font, GH_Orientation orientation, int[] radii, int highlight)
		{
			return new GH_Capsule(box, text);
		}

		public void AddOutputGrip(PointF grip)
		{
			mOutputGrips.Add(grip);
		}

		public void Render(Graphics graphics, bool selected, bool locked, bool hidden)
		{
		}

		public void Dispose()
		{
		}
	}

	public class GH_CapsuleRenderEngine
	{
		public void RenderGrips(Graphics graphics)
		{
		}

		public void RenderBackground_Alternative(Graphics graphics, Color colour, bool drawBackground)
		{
		}

		public void RenderHighlight(Graphics graphics)
		{
		}

		public void RenderOutlines(Graphics graphics, float zoom, GH_PaletteStyle style)
		{
		}

		public void RenderIcon(Graphics graphics, Image icon, int offsetX = 0, int offsetY = 0)
		{
		}
	}
}
