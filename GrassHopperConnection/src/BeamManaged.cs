using System;
using System.Drawing;
using System.Runtime.InteropServices;
using GrasshopperAsync;
using System.Runtime.ExceptionServices;

namespace GrassHopperConnection {
	/// <summary>
	/// Element Beam.
	/// </summary>
	public class BeamManaged : GenericElementManaged, IDisplayMaterial {
		private PointManaged							mStartPoint		= null;
		private PointManaged							mEndPoint		= null;
		private PointManaged							mMidPoint		= null;
		/// <summary>
		/// ArcAngle and SlantAngle are plain doubles defaulting to 0.0, so unlike the nullable
		/// fields they never read as "not set".
		/// </summary>
		private double									mArcAngle		= 0.0;
		private double									mSlantAngle		= 0.0;
		private System.Nullable<double>					mHeight			= null;
		private System.Nullable<double>					mWidth			= null;
		private System.Nullable<double>					mAxisOffset		= null;
		private System.Nullable<double>					mProfileRotation	= null;
		private BuildingMaterialAttributeManaged        mBuildingMaterial	= null;
		private ProfileAttributeManaged					mProfile		= null;


		public BeamManaged (string componentGuid, string ACElementGuid, int index) : base (componentGuid, ACElementGuid, index)
		{
		}

		/// <summary>
		/// Copy constructor. Material and profile are shared references; the three points are
		/// replaced below with new PointManaged copies.
		/// </summary>
		public BeamManaged (BeamManaged other)
			: base (other)
		{
			// These point assignments are overwritten by the new copies in the try block.
			this.mStartPoint		= other.mStartPoint;
			this.mEndPoint			= other.mEndPoint;
			this.mMidPoint			= other.mMidPoint;
			this.mArcAngle			= other.mArcAngle;
			this.mSlantAngle		= other.mSlantAngle;
			this.mHeight			= other.mHeight;
			this.mWidth				= other.mWidth;
			this.mAxisOffset		= other.mAxisOffset;
			this.mProfileRotation	= other.mProfileRotation;
			this.mBuildingMaterial	= other.mBuildingMaterial;
			this.mProfile			= other.mProfile;
			try {
				// Each point is copied separately, so moving the clone's points leaves the source
				// beam unchanged.
				this.mStartPoint	= new PointManaged (other.mStartPoint);
				this.mMidPoint		= new PointManaged(other.mMidPoint);
				this.mEndPoint		= new PointManaged(other.mEndPoint);
			} catch {
				// If any point copy fails, the base part is disposed and the exception rethrown,
				// so no partly copied beam escapes.
				base.Dispose (true);
				throw;
			}
		}

		public BeamManaged ()
		{
		}

		/// <summary>
		/// Type of the element.
		/// </summary>
		public override ElementType Type {
			get {
				return ElementType.Beam;
			}
		}

		public virtual System.Version Version => new System.Version (1, 0, 0);

		/// <summary>
		/// The start point of the baseline / curve-based beam.
		/// </summary>
		public PointManaged StartPoint {
			get {
				return this.mStartPoint;
			}
			set {
				this.mStartPoint = value;
			}
		}

		/// <summary>
		/// The mid point of a curve-based beam.
		/// </summary>
		public PointManaged MidPoint {
			get {
				return this.mMidPoint;
			}
			set {
				this.mMidPoint = value;
			}
		}

		/// <summary>
		/// The end point of the baseline / curve-based beam.
		/// </summary>
		public PointManaged EndPoint {
			get {
				return this.mEndPoint;
			}
			set {
				this.mEndPoint = value;
			}
		}

		/// <summary>
		/// Arc angle (radian unit) of the curve-based beam.
		/// </summary>
		public double ArcAngle {
			get {
				return this.mArcAngle;
			}
			set {
				this.mArcAngle = value;
			}
		}

		/// <summary>
		/// Slan angle (radian unit) of the curve-based beam.
		/// </summary>
		public double SlantAngle {
			get {
				return this.mSlantAngle;
			}
			set {
				this.mSlantAngle = value;
			}
		}

		/// <summary>
		/// Height of the beam.
		/// </summary>
		public System.Nullable<double> Height {
			get {
				return this.mHeight;
			}
			set {
				this.mHeight = value;
			}
		}

		/// <summary>
		/// Width of the beam.
		/// </summary>
		public System.Nullable<double> Width {
			get {
				return this.mWidth;
			}
			set {
				this.mWidth = value;
			}
		}

		/// <summary>
		/// Between the location line and the axis line (In the plane of the section path).
		/// </summary>
		public System.Nullable<double> AxisOffset {
			get {
				return this.mAxisOffset;
			}
			set {
				this.mAxisOffset = value;
			}
		}

		/// <summary>
		/// Profile rotation angle (radian unit).
		/// </summary>
		public System.Nullable<double> ProfileRotation {
			get {
				return this.mProfileRotation;
			}
			set {
				this.mProfileRotation = value;
			}
		}

		/// <summary>
		/// Building material of the beam.
		/// </summary>
		public BuildingMaterialAttributeManaged BuildingMaterial {
			get {
				return this.mBuildingMaterial;
			}
			set {
				this.mBuildingMaterial = value;
			}
		}

		/// <summary>
		/// Profile attribute of the beam.
		/// </summary>
		public ProfileAttributeManaged Profile {
			get {
				return this.mProfile;
			}
			set {
				this.mProfile = value;
			}
		}

		/// <summary>
		/// Color of surface.
		/// </summary>
		public virtual System.Nullable<System.Drawing.Color> SurfaceColor {
			get {
				return this.mBuildingMaterial.Material.SurfaceColor;
			}
		}

		/// <summary>
		/// Color of specular.
		/// </summary>
		public virtual System.Nullable<System.Drawing.Color> SpecularColor {
			get {
				return this.mBuildingMaterial.Material.SpecularColor;
			}
		}

		/// <summary>
		/// Color of emission.
		/// </summary>
		public virtual System.Nullable<System.Drawing.Color> EmissionColor {
			get {
				return this.mBuildingMaterial.Material.EmissionColor;
			}
		}


		/// <summary>
		/// Shine value.
		/// </summary>
		public virtual short Shine {
			get {
				return this.mBuildingMaterial.Material.Shine;
			}
		}

		/// <summary>
		/// Transparency value.
		/// </summary>
		public virtual short Transparency {
			get {
				return this.mBuildingMaterial.Material.Transparency;
			}
		}

        /// <summary>
        /// Returns an unlinked clone with its own points. Index -1, Cloned state and empty GUIDs
        /// detach it from the source element.
        /// </summary>
        public override ITransformable CloneForTransform()
        {
            var r = new BeamManaged(this);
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
