/*
 * WPF handler that paints a hovered row with the system gradient caption brush and resets it to
 * transparent, and reports scroll bar visibility from the grid's inner ScrollViewer.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Eto.Forms;
using Eto.Wpf.Forms.Controls;

namespace ArchiCAD.Controls
{
	public class AC_TreeGridViewHandler : TreeGridViewHandler, AC_TreeGridView.IHandler
	{
		public int GetRowAtPosition(Eto.Drawing.PointF location)
		{
			return -1;
		}

		public void HighlightHoveredRow(int rowIndex)
		{
			try
			{
				// A negative index paints nothing. Any exception while resolving the item or its
				// row is swallowed, leaving the row unchanged.
				if(rowIndex > -1)
				{
					var item = this.GetItemAtRow(rowIndex);
					var row = GetDataGridRow(item);
					row.Background = SystemColors.GradientActiveCaptionBrush;
				}
			}
			catch(Exception)
			{
			}
		}
		
		public void UnHighlightHoveredRow(int rowIndex)
		{
			try
			{
				if(rowIndex > -1)
				{
					var item = this.GetItemAtRow(rowIndex);
					var row = GetDataGridRow(item);
					row.Background = Brushes.Transparent;
				}
			}
			catch(Exception)
			{
			}
		}

		public bool HorizontalScrollBarVisible()
		{
			// Reads the first ScrollViewer found depth-first, and its computed visibility, which
			// resolves Auto.
			return Control.GetChildOfType<ScrollViewer>().ComputedHorizontalScrollBarVisibility == Visibility.Visible;
		}

		public bool VerticalScrollBarVisible()
		{
			return Control.GetChildOfType<ScrollViewer>().ComputedVerticalScrollBarVisibility == Visibility.Visible;
		}
	}

}
