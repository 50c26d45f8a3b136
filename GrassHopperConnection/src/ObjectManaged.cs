using System;
using System.Runtime.InteropServices;
using GrasshopperAsync;
using System.Runtime.ExceptionServices;

namespace GrassHopperConnection {
	/// <summary>
	/// Element Object.
	/// </summary>
	public class ObjectManaged : GDLElementManaged {
		private PointManaged		mPosition	= null;
		private PointManaged		mOffset		= null;
		private System.Nullable<double>	mAngle		= null;


		public ObjectManaged (string componentGuid, string acElementGuid, int index)
			: base (componentGuid, acElementGuid, index)
		{
		}

		/// <summary>
		/// Copy constructor. Position and offset are duplicated, so moving the copy leaves the
		/// source in place.
		/// </summary>
		public ObjectManaged (ObjectManaged other)
			: base (other)
		{
			this.mPosition	= other.mPosition != null ? new PointManaged (other.mPosition) : null;
			this.mOffset	= other.mOffset != null ? new PointManaged (other.mOffset) : null;
			this.mAngle		= other.mAngle;
		}

		public ObjectManaged ()
		{
		}

		/// <summary>
		/// Type of the element.
		/// </summary>
		public override ElementType Type {
			get {
				return ElementType.Object;
			}
		}

		public virtual System.Version Version => new System.Version (1, 0, 0);

		/// <summary>
		/// Position of the object
		/// </summary>
		public PointManaged Position {
			get {
				return this.mPosition;
			}
			set {
				this.mPosition = value;
			}
		}

		/// <summary>
		/// Offset from position to bottom anchor point.
		/// </summary>
		public PointManaged Offset {
			get {
				return this.mOffset;
			}
			set {
				this.mOffset = value;
			}
		}

		/// <summary>
		/// Angle of the object
		/// </summary>
		public System.Nullable<double> Angle {
			get {
				return this.mAngle;
			}
			set {
				this.mAngle = value;
			}
		}

        /// <summary>
        /// Returns an unlinked clone. Index -1, Cloned state and empty GUIDs detach it; Position and
        /// Offset are its own copies.
        /// </summary>
        public override ITransformable CloneForTransform()
        {
            var r = new ObjectManaged(this);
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
