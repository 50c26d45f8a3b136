/*
 * Provides Grasshopper canvas attributes for ArchiCAD parameters. Each is drawn as a fixed-height
 * box split into a name area and a value area, and subclasses set both widths in CalculateLengths.
 * A click runs through mState: a left or right press inside the value area moves Changeable to
 * Requested, the next mouse-up moves Requested to Changing and calls OnClick, and OnClick sets it
 * back to Changeable. Connection events from the shared manager switch the state between
 * Changeable and Locked.
 */
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ArchiCAD.Params;
using ArchiCAD.Resources;

namespace ArchiCAD.Attributes
{
	public abstract class AC_Attribute<T> : GH_Attributes<T>, IAC_Attribute where T : IAC_Param
	{
		#region AC_AttributeState
		protected enum AC_AttributeState
		{
			AC_Changeable,
			AC_Requested,
			AC_Changing,
			AC_Locked
		}
		#endregion

		protected AC_AttributeState mState;
		/// <summary>
		/// These are the default widths until CalculateLengths runs. With both at 40 the box is 80
		/// wide, and the value area spans from Left+40 to Left+80.
		/// </summary>
		protected float mNameLength = 40.0f;
		protected float mValueLength = 40.0f;

		public abstract Bitmap Icon
		{
			get;
		}

		protected abstract void CalculateLengths();

		/// <summary>
		/// The lengths are recalculated first so the split matches the current values. The name
		/// area is the whole box minus the value width taken off its right side.
		/// </summary>
		protected System.Drawing.RectangleF NameBounds
		{
			get
			{
				CalculateLengths();
				RectangleF rect = Bounds;
				rect.Width = rect.Width - mValueLength;
				return rect;
			}
		}

		protected System.Drawing.RectangleF ValueBounds
		{
			get
			{
				CalculateLengths();
				RectangleF rect = Bounds;
				rect.X = Bounds.Left + mNameLength;
				rect.Width = mValueLength;
				return rect;
			}
		}

		public bool IsClickable
		{
			get { return mState == AC_AttributeState.AC_Changeable; }
		}

		protected AC_Attribute(T owner) : base(owner)
		{
			AC_ConnectionManager.Instance.ConnectionChangedEvent += OnConnectionChanged;
		}

		~AC_Attribute()
		{
			AC_ConnectionManager.Instance.ConnectionChangedEvent -= OnConnectionChanged;
		}

		private void OnConnectionChanged(object sender, ConnectionChangedEventArgs args)
		{
			mState = args.IsConnected ? AC_AttributeState.AC_Changeable : AC_AttributeState.AC_Locked;
		}

		protected override void Layout()
		{
			CalculateLengths();

			// The height is fixed at 22. The second assignment snaps the box to whole-number
			// coordinates through GH_Convert.ToRectangle.
			Bounds = new System.Drawing.RectangleF(Pivot.X, Pivot.Y, mNameLength + mValueLength, 22.0f);
			Bounds = Grasshopper.Kernel.GH_Convert.ToRectangle(Bounds);
		}

		protected virtual void OnClick()
		{
			// RespondToMouseUp sets Changing just before calling this. If a lock arrives in
			// between, the attribute stays locked rather than returning to Changeable.
			if (mState == AC_AttributeState.AC_Locked) 
				return;
			
			mState = AC_AttributeState.AC_Changeable;
		}

		public override GH_ObjectResponse RespondToMouseDown(GH_Canvas sender, GH_CanvasMouseEvent args)
		{
			if (ValueBounds.Contains(args.CanvasLocation))
			{
				if (args.Button == MouseButtons.Left || args.Button == MouseButtons.Right)
				{
					if (mState == AC_AttributeState.AC_Changeable)
					{
						mState = AC_AttributeState.AC_Requested;
					}
					// A press during a change is swallowed, so no second request can start until
					// OnClick has reset the state.
					if (mState == AC_AttributeState.AC_Changing)
					{
						return GH_ObjectResponse.Handled;
					}
				}
			}

			return base.RespondToMouseUp(sender, args);
		}

		public override GH_ObjectResponse RespondToMouseUp(GH_Canvas sender, GH_CanvasMouseEvent args)
		{
			switch (mState)
			{
				case AC_AttributeState.AC_Locked:
					return GH_ObjectResponse.Ignore;
				case AC_AttributeState.AC_Requested:
					mState = AC_AttributeState.AC_Changing;
					OnClick();
					return GH_ObjectResponse.Handled;
				default:
					return base.RespondToMouseUp(sender, args);
			}
		}

		public override GH_ObjectResponse RespondToMouseMove(GH_Canvas sender, GH_CanvasMouseEvent e)
		{
			return GH_ObjectResponse.Ignore;
		}
    }

	/// <summary>
	/// This variant reports no input grip, so no wire can be connected into the parameter.
	/// </summary>
	public abstract class AC_Attribute_Input<T> : AC_Attribute<T> where T : IAC_Param
	{
		public override bool HasInputGrip
		{
			get { return false; } 
		}

		protected AC_Attribute_Input(T owner) : base(owner)
		{
		}
	}
}
