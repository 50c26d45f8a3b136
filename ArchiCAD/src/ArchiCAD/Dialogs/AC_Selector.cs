/*
 * Two abstract pop-up picker forms that report the outcome through a task. ShowAsync shows the
 * form without blocking and returns the task of a TaskCompletionSource. The select, cancel and
 * double-click handlers, or loss of activation, complete that task. Derived forms supply the
 * controls and attach these protected handlers. AC_Selector<T> also keeps an optionally sorted
 * item list with single or multiple selection, while GeneralSelector<T> tracks only one Selected
 * value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;

namespace ArchiCAD.Dialogs
{
	public abstract class AC_Selector<T> : Form where T : class
	{
		#region Properties
		public T Selected
		{
			get { return this.mSelected; }
			set { this.mSelected = value; }
		}
		/// <summary>
		/// Assigning appends the given items to the current list instead of replacing it. A null
		/// value throws from AddRange.
		/// </summary>
		public List<T> SelectedItems
		{
			get { return this.mSelectedItems; }
			set { this.mSelectedItems.AddRange(value); }
		}
		#endregion

		#region Fields
		readonly TaskCompletionSource<AC_Selector_Result> mInnerTask = new TaskCompletionSource<AC_Selector_Result>();

		/// <summary>
		/// Set before each deliberate Close, so the Deactivate raised while closing does not
		/// complete the task a second time.
		/// </summary>
		bool mIsClosing;
		/// <summary>
		/// Holds the last factor passed to ScaleControl, for derived layout code.
		/// </summary>
		protected System.Drawing.SizeF mScaleFactor;
		protected readonly System.Collections.Generic.List<T> mItems;
		protected T mSelected;
		protected readonly List<T> mSelectedItems;
		#endregion

		#region Constructors
		/// <summary>
		/// Leaves mItems and mSelectedItems null. OnDeactivate allows for that, but SelectedItems
		/// then returns null.
		/// </summary>
		protected AC_Selector() { }
		private AC_Selector(List<T> items, bool sort) 
		{ 
			this.mItems = items;
			this.mSelectedItems = new List<T>();
			this.mInnerTask = new TaskCompletionSource<AC_Selector_Result>();
			this.mIsClosing = false;
			if (sort && this.mItems != null)
			{
				// OrderBy uses the default comparer. If T is not comparable, ToList throws, the
				// catch swallows it, and mItems stays the caller's list in its original order. On
				// success mItems is a new list.
				try { this.mItems = this.mItems.OrderBy(t => t).ToList(); }
				catch (Exception) { }
			}
		}
		protected AC_Selector(List<T> items, T selected, bool sort) : this(items, sort)
		{
			this.mSelected = selected;
		}
		protected AC_Selector(List<T> items, List<T> selected, bool sort) : this(items, sort) 
		{
			// A null list leaves the selection empty instead of throwing.
			if (selected != null)
				this.mSelectedItems.AddRange(selected);
		}
		#endregion

		#region EventHandlers
		protected void OnCancelButtonClick(object sender, EventArgs args)
		{
			this.mIsClosing = true;
			this.Close();
			// SetResult throws if the task has already completed, while the other paths use
			// TrySetResult.
			this.mInnerTask.SetResult(AC_Selector_Result.Cancel);
		}
		protected void OnDeactivate(object sender, System.EventArgs args)
		{
			if (!this.mIsClosing)
			{
				this.Close();
				// A click elsewhere counts as Ok whenever anything is selected. For example,
				// mSelected null with one entry in mSelectedItems gives Ok, and null with an empty
				// list gives Cancel.
				this.mInnerTask.TrySetResult((this.mSelected == null && (this.mSelectedItems == null || this.mSelectedItems.Count == 0)) ? AC_Selector_Result.Cancel : AC_Selector_Result.Ok);
			}
		}
		protected void OnLoad(object sender, EventArgs args)
		{
			System.Drawing.Point lLocation = System.Windows.Forms.Cursor.Position;
			System.Windows.Forms.Screen lScreen = System.Windows.Forms.Screen.FromPoint(lLocation);
			// Works relative to the cursor's screen so the overflow tests can use working-area
			// width and height. For example, on a screen starting at X 1920, cursor 3700 becomes
			// 1780. With width 300, 2080 > 1920, so X flips to 1480 and becomes 3400 again on the
			// desktop.
			lLocation = new System.Drawing.Point(lLocation.X - lScreen.Bounds.X, lLocation.Y - lScreen.Bounds.Y);
			if (lLocation.X + this.Size.Width > lScreen.WorkingArea.Width)
				lLocation.X = lLocation.X - this.Size.Width;
			if (lLocation.Y + this.Size.Height > lScreen.WorkingArea.Height)
			{
				lLocation.Y = lLocation.Y - this.Size.Height;
				if (lLocation.Y < 0)
					lLocation.Y = 0;
			}
			lLocation = new System.Drawing.Point(lLocation.X + lScreen.Bounds.X, lLocation.Y + lScreen.Bounds.Y);
			this.SetDesktopLocation(lLocation.X, lLocation.Y);
		}
		protected void OnMouseDoubleClick(object sender, MouseEventArgs args)
		{
			// Only a single selection completes on double click. Multiple selection through
			// mSelectedItems is ignored here.
			if (this.mSelected != null)
			{
				this.mIsClosing = true;
				this.Close();
				this.mInnerTask.TrySetResult(AC_Selector_Result.Ok);
			}
		}
		protected void OnSelectButtonClick(object sender, EventArgs args)
		{
			this.mIsClosing = true;
			this.Close();
			this.mInnerTask.SetResult(AC_Selector_Result.Ok);
		}
		#endregion

		#region Overrides
		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			this.mScaleFactor = factor;
			base.ScaleControl(factor, specified);
		}
		#endregion

		#region ShowAsync
		public Task<AC_Selector_Result> ShowAsync()
		{
			try
			{
				this.Show();
			}
			catch (ObjectDisposedException)
			{
			}
			return this.mInnerTask.Task;
		}
		#endregion
	}

	/// <summary>
	/// The same show, position and complete flow with a single Selected value that only derived
	/// forms can set.
	/// </summary>
	public abstract class GeneralSelector<T> : Form where T : class
	{
		#region Properties
		public T Selected
		{
			get;
			protected set;
		}
		#endregion

		#region Fields
		readonly TaskCompletionSource<SelectorResult> mInnerTask = new TaskCompletionSource<SelectorResult>();

		bool mIsClosing;
		protected SizeF mScaleFactor;
		#endregion

		#region Constructors
		protected GeneralSelector(){}
		#endregion

		#region EventHandlers
		protected void OnCancelButtonClick(object sender, EventArgs args)
		{
			this.mIsClosing = true;
			this.Close();
			this.mInnerTask.SetResult(SelectorResult.Cancel);
		}
		protected void OnDeactivate(object sender, EventArgs args)
		{
			if (!this.mIsClosing)
			{
				this.Close();
				// Completes as Ok only when Selected is not null, otherwise as Cancel.
				this.mInnerTask.TrySetResult((this.Selected == null) ? SelectorResult.Cancel : SelectorResult.Ok);
			}
		}
		protected void OnLoad(object sender, EventArgs args)
		{
			System.Drawing.Point lLocation = System.Windows.Forms.Cursor.Position;
			System.Windows.Forms.Screen lScreen = System.Windows.Forms.Screen.FromPoint(lLocation);
			lLocation = new System.Drawing.Point(lLocation.X - lScreen.Bounds.X, lLocation.Y - lScreen.Bounds.Y);
			if (lLocation.X + this.Size.Width > lScreen.WorkingArea.Width)
				lLocation.X = lLocation.X - this.Size.Width;
			if (lLocation.Y + this.Size.Height > lScreen.WorkingArea.Height)
			{
				lLocation.Y = lLocation.Y - this.Size.Height;
				if (lLocation.Y < 0)
					lLocation.Y = 0;
			}
			lLocation = new System.Drawing.Point(lLocation.X + lScreen.Bounds.X, lLocation.Y + lScreen.Bounds.Y);
			this.SetDesktopLocation(lLocation.X, lLocation.Y);
		}
		protected void OnMouseDoubleClick(object sender, MouseEventArgs args)
		{
			if (this.Selected != null)
			{
				this.mIsClosing = true;
				this.Close();
				this.mInnerTask.TrySetResult(SelectorResult.Ok);
			}
		}
		protected void OnSelectButtonClick(object sender, EventArgs args)
		{
			this.mIsClosing = true;
			this.Close();
			// SetResult throws if the task has already completed, unlike the TrySetResult calls
			// elsewhere.
			this.mInnerTask.SetResult(SelectorResult.Ok);
		}
		#endregion

		#region Overrides
		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			this.mScaleFactor = factor;
			base.ScaleControl(factor, specified);
		}
		#endregion

		#region ShowAsync
		public Task<SelectorResult> ShowAsync()
		{
			try
			{
				this.Show();
			}
			catch (ObjectDisposedException)
			{
			}
			return this.mInnerTask.Task;
		}
		#endregion
	}
}
