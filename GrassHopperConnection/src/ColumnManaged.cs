using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using GrasshopperAsync;

namespace GrassHopperConnection {
	/// <summary>
	/// Element Column.
	/// </summary>
	public class ColumnManaged : GenericElementManaged, IDisplayMaterial {
		/// <summary>
		/// Reference fields stay null until set; nullable values stay null until assigned, so "not
		/// set" differs from zero.
		/// </summary>
		private PointManaged			mCenterPoint			= null;
		private System.Nullable<double>	mHeight					= null;
		private System.Nullable<double>	mSlantAngle				= null;
		private System.Nullable<double>	mSlantDirectionAngle	= null;
		private System.Nullable<bool>	mIsCircleBased			= null;
		private System.Nullable<double>	mDepth					= null;
		private System.Nullable<double>	mWidth					= null;
		private System.Nullable<double>	mVeneerThickness		= null;
		private System.Nullable<double> mRotationAngle			= null;
		private System.Nullable<int>	mAnchorPoint			= null;
		private BuildingMaterialAttributeManaged	mBuildingMaterial	= null;
		private BuildingMaterialAttributeManaged	mVeneerMaterial		= null;
		private ProfileAttributeManaged				mProfile			= null;

		public ColumnManaged (string componentGuid, string ACElementGuid, int index) : base (componentGuid, ACElementGuid, index)
		{
		}

		/// <summary>
		/// Copy constructor. The centre point is duplicated; materials and profile are copied as
		/// references, so the copy shares those objects with the source.
		/// </summary>
		public ColumnManaged (ColumnManaged other)
			: base (other)
		{
			this.mCenterPoint			= other.mCenterPoint != null ? new PointManaged (other.mCenterPoint) : null;
			this.mHeight				= other.mHeight;
			this.mSlantAngle			= other.mSlantAngle;
			this.mSlantDirectionAngle	= other.mSlantDirectionAngle;
			this.mIsCircleBased			= other.mIsCircleBased;
			this.mDepth					= other.mDepth;
			this.mWidth					= other.mWidth;
			this.mVeneerThickness		= other.mVeneerThickness;
			this.mRotationAngle			= other.mRotationAngle;
			this.mAnchorPoint			= other.mAnchorPoint;
			this.mBuildingMaterial		= other.mBuildingMaterial;
			this.mVeneerMaterial		= other.mVeneerMaterial;
			this.mProfile				= other.mProfile;
		}

		public ColumnManaged()
		{
		}

		/// <summary>
		/// Type of the element.
		/// </summary>
		public override ElementType Type {
			get {
				return ElementType.Column;
			}
		}

		/// <summary>
		/// Returns a new Version instance on every read; the value is always 1.0.0 in this class.
		/// </summary>
		public virtual System.Version Version => new System.Version (1, 0, 0);

		/// <summary>
		/// The point of the base center.
		/// </summary>
		public PointManaged CenterPoint {
			get {
				return this.mCenterPoint;
			}
			set {
				this.mCenterPoint = value;
			}
		}

		/// <summary>
		/// Height of the column.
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
		/// Tilt angle (radian unit) of the column.
		/// </summary>
		public System.Nullable<double> SlantAngle {
			get {
				return this.mSlantAngle;
			}
			set {
				this.mSlantAngle = value;
			}
		}

		/// <summary>
		/// Direction angle (radian unit) of the column. (Slant Direction)
		/// </summary>
		public System.Nullable<double> SlantDirectionAngle {
			get {
				return this.mSlantDirectionAngle;
			}
			set {
				this.mSlantDirectionAngle = value;
			}
		}

		/// <summary>
		/// Depth (curve-based only)
		/// </summary>
		public System.Nullable<double> Depth {
			get {
				return this.mDepth;
			}
			set {
				this.mDepth = value;
			}
		}

		/// <summary>
		/// Width (curve-based only)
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
		/// Vereeer thickness. Is negtive value in case the veneer offset to the inner direction.
		/// </summary>
		public System.Nullable<double> VeneerThickness {
			get {
				return this.mVeneerThickness;
			}
			set {
				this.mVeneerThickness = value;
			}
		}

		/// <summary>
		/// Direction angle (radian unit) of the column.
		/// </summary>
		public System.Nullable<double> RotationAngle {
			get {
				return this.mRotationAngle;
			}
			set {
				this.mRotationAngle = value;
			}
		}

		/// <summary>
		/// Anchor point of the column.
		/// </summary>
		/// <remarks>
		/// 1: Top Left 
		/// 2: Top Center 
		/// 3: Top Right 
		/// 4: Middle Left 
		/// 5: Middle Center 
		/// 6: MiddleRight 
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
		/// Flag of whether the profile section of the curve is circular.
		/// </summary>
		public System.Nullable<bool> IsCircleBased {
			get {
				return this.mIsCircleBased;
			}
			set {
				this.mIsCircleBased = value;
			}
		}

		/// <summary>
		/// Building material of the column.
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
		/// Veneer material of the column.
		/// </summary>
		public BuildingMaterialAttributeManaged VeneerMaterial {
			get {
				return this.mVeneerMaterial;
			}
			set {
				this.mVeneerMaterial = value;
			}
		}

		/// <summary>
		/// Profile ttribute of the column.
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
				System.Drawing.Color	color;
				// Any non-zero thickness, including a negative inward veneer, selects the veneer
				// material. Only exactly 0.0 or an unset thickness falls back to the building material.
				if (this.mVeneerThickness.GetValueOrDefault() != 0.0) {
					// The chosen material (veneer or building) must be set, or this read throws
					// NullReferenceException.
					color = this.mVeneerMaterial.Material.SurfaceColor;
				} else {
					color = this.mBuildingMaterial.Material.SurfaceColor;
				}

				return color;
			}
		}

		/// <summary>
		/// Color of specular.
		/// </summary>
		public virtual System.Nullable<System.Drawing.Color> SpecularColor {
			get {
				System.Drawing.Color	color;
				if (this.mVeneerThickness.GetValueOrDefault() != 0.0) {
					color = this.mVeneerMaterial.Material.SpecularColor;
				} else {
					color = this.mBuildingMaterial.Material.SpecularColor;
				}

				return color;
			}
		}

		/// <summary>
		/// Color of emission.
		/// </summary>
		public virtual System.Nullable<System.Drawing.Color> EmissionColor {
			get {
				System.Drawing.Color	color;
				if (this.mVeneerThickness.GetValueOrDefault() != 0.0) {
					color = this.mVeneerMaterial.Material.EmissionColor;
				} else {
					color = this.mBuildingMaterial.Material.EmissionColor;
				}

				return color;
			}
		}


		/// <summary>
		/// Shine value.
		/// </summary>
		public virtual short Shine {
			get {
				short	shine;
				if (this.mVeneerThickness.GetValueOrDefault() != 0.0) {
					shine = this.mVeneerMaterial.Material.Shine;
				} else {
					shine = this.mBuildingMaterial.Material.Shine;
				}

				return shine;
			}
		}

		/// <summary>
		/// Transparency value.
		/// </summary>
		public virtual short Transparency {
			get {
				short	transparency;
				if (this.mVeneerThickness.GetValueOrDefault() != 0.0) {
					transparency = this.mVeneerMaterial.Material.Transparency;
				} else {
					transparency = this.mBuildingMaterial.Material.Transparency;
				}
				return transparency;
			}
		}

        /// <summary>
        /// Returns an unlinked copy. Index -1, Cloned state and empty GUIDs detach it from its
        /// component and its modelling-application element, so transforming it does not edit the
        /// source.
        /// </summary>
        public override ITransformable CloneForTransform()
        {
            var r = new ColumnManaged(this);
            r.Index = -1;
            r.State = GenericElemState.Cloned;
            r.ComponentGuid = string.Empty;
            r.ACElementGuid = string.Empty;
            return r;
        }

        /// <summary>
        /// With D true, base.Dispose(true) runs in finally, and the early return skips the
        /// base.Dispose(false) call below. With D false, only base.Dispose(false) runs.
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
