/*
 * Holds the click state of an ARCHICAD parameter's canvas attributes. Connection events switch it
 * between changeable and failed, a click makes it changeable unless locked, and IsClickable
 * reports it.
 */
using GH_IO.Serialization;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI.Base;
using Grasshopper.GUI;
using Grasshopper.Kernel.Attributes;

namespace ArchiCAD.Attributes
{
	public abstract partial class AC_Attribute<T> : GH_Attributes<T>, IAC_Attribute where T : Params.IAC_Param
	{
		#region Properties
		public bool IsClickable		{ get { return mState == AC_AttributeState.AC_Changeable; } }
		#endregion

		#region Properties

		public override GH_ObjectResponse RespondToMouseMove(GH_Canvas sender, GH_CanvasMouseEvent e)  { return GH_ObjectResponse.Ignore; }
		/// <summary>
		/// Sets the state even when it is locked, so a connection event replaces the locked state.
		/// </summary>
		private void OnConnectionChanged(object sender, AC_ConnectionChangedEventArgs	args) { mState = (args.ConnectionState ? AC_AttributeState.AC_Changeable : AC_AttributeState.AC_ConnectionCheck_Failed);  }
		protected virtual void OnClick()
		{
			if (mState == AC_AttributeState.AC_Locked)
				return;

			mState = AC_AttributeState.AC_Changeable;
		}
		#endregion
	}

}
