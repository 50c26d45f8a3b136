// Stand-in for the Grasshopper host's tooltip component: asks its handlers for a tooltip when the mouse rests on the target.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Grasshopper.GUI
{
	public class GH_TooltipDisplayEventArgs : EventArgs
	{
		public GH_TooltipDisplayEventArgs(Point point)
		{
			Point = point;
		}

		public Point Point { get; }
		public string Title { get; set; }
		public string Text { get; set; }
		public Bitmap Diagram { get; set; }
	}

	public class GH_TooltipComponent
	{
		private readonly ToolTip mToolTip = new ToolTip();
		private Control mTarget;

		public event EventHandler<GH_TooltipDisplayEventArgs> PopulateTooltip;

		public Control Target
		{
			get { return mTarget; }
			set
			{
				if (mTarget != null)
				{
					mTarget.MouseHover -= OnTargetMouseHover;
				}
				mTarget = value;
				if (mTarget != null)
				{
					mTarget.MouseHover += OnTargetMouseHover;
				}
			}
		}

		private void OnTargetMouseHover(object sender, EventArgs e)
		{
			Point point = mTarget.PointToClient(Cursor.Position);
			var args = new GH_TooltipDisplayEventArgs(point);
			PopulateTooltip?.Invoke(this, args);
			// This stub shows only the title and text, in a WinForms tooltip; a Diagram set by a
			// handler is dropped, unlike in Grasshopper.
			if (!string.IsNullOrEmpty(args.Title) || !string.IsNullOrEmpty(args.Text))
			{
				mToolTip.ToolTipTitle = args.Title ?? string.Empty;
				mToolTip.Show(args.Text ?? string.Empty, mTarget, point);
			}
		}
	}
}
