/*
 * Adds hover tracking to the Eto tree grid. Mouse movement asks the platform handler which row
 * lies under the pointer, moves the highlight from the old row to the new one and raises
 * HoveredRowChanged. Leaving the grid resets the index to -1. Scroll bar queries are forwarded to
 * the handler, and two WPF tree-walking helpers let a handler find ancestors or descendants of a
 * given type.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using Eto.Drawing;
using Eto.Forms;

namespace ArchiCAD.Controls
{
	[Eto.Handler(typeof(IHandler))]
	public class AC_TreeGridView : TreeGridView
	{
		public new interface IHandler : TreeGridView.IHandler
		{
			int	GetRowAtPosition(PointF location);
			void HighlightHoveredRow(int rowIndex);
			void UnHighlightHoveredRow(int rowIndex);
			bool HorizontalScrollBarVisible();
			bool VerticalScrollBarVisible();
		}
		
		public class HoveredRowEventArgs : EventArgs
		{
			public int  RowIndex { get; set; }
		}
		
		public event EventHandler<HoveredRowEventArgs> HoveredRowChanged;

		private new IHandler Handler => (IHandler) base.Handler;
		
		/// <summary>
		/// Row that carries the highlight, or -1 for none; the next mouse event unhighlights it
		/// first.
		/// </summary>
		private int hoveredRowIndex = -1;

		public AC_TreeGridView() : base() {}

		/// <summary>
		/// Unhighlighting before the lookup keeps at most one row painted. The event fires on every
		/// move, even when the row is unchanged.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			Handler.UnHighlightHoveredRow(hoveredRowIndex);
			hoveredRowIndex = Handler.GetRowAtPosition(e.Location);
			Handler.HighlightHoveredRow(hoveredRowIndex);

			var args = new HoveredRowEventArgs { RowIndex = hoveredRowIndex };
			OnHoveredRowChanged(args);
		}

		protected override void OnMouseLeave(MouseEventArgs e)
		{
			base.OnMouseLeave(e);

			Handler.UnHighlightHoveredRow(hoveredRowIndex);

			hoveredRowIndex = -1;

			var args = new HoveredRowEventArgs { RowIndex = hoveredRowIndex };
			OnHoveredRowChanged(args);
		}
		
		/// <summary>
		/// Clears any stale highlight and records the row but paints nothing; the first move does
		/// that.
		/// </summary>
		protected override void OnMouseEnter(MouseEventArgs e)
		{
			base.OnMouseEnter(e);

			Handler.UnHighlightHoveredRow(hoveredRowIndex);
			hoveredRowIndex = Handler.GetRowAtPosition(e.Location);
			
			var args = new HoveredRowEventArgs { RowIndex = hoveredRowIndex };
			OnHoveredRowChanged(args);
		}

		protected virtual void OnHoveredRowChanged(HoveredRowEventArgs e)
		{
			HoveredRowChanged?.Invoke(this, e);
		}

		public bool HorizontalScrollBarVisible()
		{
			return  Handler.HorizontalScrollBarVisible();
		}

		public bool VerticalScrollBarVisible()
		{
			return  Handler.VerticalScrollBarVisible();
		}
	}

	internal static class Extension
	{
		/// <summary>
		/// Starts at the parent, so the control itself never matches. Content elements are climbed
		/// first, then the visual tree, until a T is found or the chain ends with null.
		/// </summary>
		public static T GetVisualParent<T>(this DependencyObject control) where T : class
		{	
			while(control is ContentElement contentElement) {
				control = ContentOperations.GetParent(contentElement);
			}

			while(control is Visual || control is Visual3D)
			{
				control				= VisualTreeHelper.GetParent(control);

				if(control is T type) {
					return type;
				}
			}
			
			return default(T);
		}

		/// <summary>
		/// Depth-first: each child and then its whole subtree are checked before the next sibling,
		/// so the first match in that order wins.
		/// </summary>
		public static T GetChildOfType<T>(this DependencyObject control) where T : class
		{
			if (control == null) {
				return default(T);
			}

			for(var childIndex = 0; childIndex < VisualTreeHelper.GetChildrenCount(control); childIndex++) {
				var child		= VisualTreeHelper.GetChild(control, childIndex);

				var result = (child as T) ?? child.GetChildOfType<T>();
				if (result != null) {
					return result;
				}
			}

			return default(T);
		}
	}
}
