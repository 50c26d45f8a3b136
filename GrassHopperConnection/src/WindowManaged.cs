using System;
using System.Runtime.InteropServices;
using GrasshopperAsync;
using System.Runtime.ExceptionServices;

namespace GrassHopperConnection {
	/// <summary>
	/// Element Window.
	/// </summary>
	public class WindowManaged : GDLElementManaged {
		/// <summary>
		/// HPosition is a plain double defaulting to 0.0, while sill height and anchor are nullable
		/// and start unset.
		/// </summary>
		private double				mHPosition		= 0.0;
		private System.Nullable<double>		mSillHeight		= null;
		private System.Nullable<int>		mAnchorPoint	= null;


		public WindowManaged (string componentGuid, string ACElementGuid, int index) : base (componentGuid, ACElementGuid, index)
		{
		}

		/// <summary>
		/// Copy constructor. All fields here are value types, so the copy is independent at this
		/// level.
		/// </summary>
		public WindowManaged (WindowManaged other)
			: base (other)
		{
			this.mHPosition		= other.mHPosition;
			this.mSillHeight	= other.mSillHeight;
			this.mAnchorPoint	= other.mAnchorPoint;
		}

		public WindowManaged ()
		{
		}

		/// <summary>
		/// Type of the element.
		/// </summary>
		public override ElementType Type {
			get {
				return ElementType.Window;
			}
		}

		public virtual System.Version Version => new System.Version (1, 0, 0);

		/// <summary>
		/// Horizontal position.
		/// </summary>
		public double HPosition {
			get {
				return this.mHPosition;
			}
			set {
				this.mHPosition = value;
			}
		}

		/// <summary>
		/// Sill height.
		/// </summary>
		public System.Nullable<double> SillHeight {
			get {
				return this.mSillHeight;
			}
			set {
				this.mSillHeight = value;
			}
		}

		/// <summary>
		/// Anchor point of the window maximum 9 pieces.
		/// </summary>
		/// <remarks>
		/// 1: Top Left
		/// 2: Top Center
		/// 3: Top Right
		/// 4: Middle Left
		/// 5: Middle Center
		/// 6: Middle Right
		/// 7: Bottom Left
		/// 8: Bottom Center
		/// 9: Bottom Right
		/// </remarks>
		public System.Nullable<int> AnchorPoint {
			get {
				return this.mAnchorPoint;
			}
			set {
				this.mAnchorPoint = value;
			}
		}

        /// <summary>
        /// Returns an unlinked clone. Index -1, Cloned state and empty GUIDs keep it from referring
        /// to the source window.
        /// </summary>
        public override ITransformable CloneForTransform()
        {
            var r = new WindowManaged(this);
            r.Index = -1;
			r.State = GenericElemState.Cloned;
			r.ComponentGuid = string.Empty;
			r.ACElementGuid = string.Empty;
            return r;
        }

        /// <summary>
        /// With D true, base.Dispose(true) runs in finally, and the return skips
        /// base.Dispose(false).
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool D)
		{
			if (D)
			{
				try
				{
					{
					}
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}

	}

}
