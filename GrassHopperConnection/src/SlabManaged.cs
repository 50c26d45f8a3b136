using System;
using System.Drawing;
using System.Runtime.InteropServices;
using GrasshopperAsync;
using System.Runtime.ExceptionServices;

namespace GrassHopperConnection {
	/// <summary>
	/// Element Slab.
	/// </summary>
	public class SlabManaged : GenericElementManaged, IDisplayMaterial {
		/// <summary>
		/// The polyline is the only field a copy duplicates; the rest are shared or plain values.
		/// </summary>
		private PolyLineManaged								mPolyline			= null;
		private System.Nullable<double>						mEdgeAngle			= null;
		private System.Nullable<double>						mThickness			= null;
		private System.Nullable<int>						mReferencePlane		= null;
		private CompositeAttributeManaged					mComposite			= null;
		private BuildingMaterialAttributeManaged			mBuildingMaterial	= null;


		public SlabManaged (string componentGuid, string ACElementGuid, int index) : base (componentGuid, ACElementGuid, index)
		{
		}

		/// <summary>
		/// Copy constructor. The composite and material are shared references, while the polyline
		/// is rebuilt as a new PolyLineManaged.
		/// </summary>
		public SlabManaged (SlabManaged other)
			: base (other)
		{
			this.mEdgeAngle			= other.mEdgeAngle;
			this.mThickness			= other.mThickness;
			this.mReferencePlane	= other.mReferencePlane;
			this.mComposite			= other.mComposite;
			this.mBuildingMaterial	= other.mBuildingMaterial;
			try {
				// Built last, so a failure here happens after all the plain fields are set.
				this.mPolyline = new PolyLineManaged (other.mPolyline);
			} catch {
				// If the polyline copy fails, the base part is disposed and the exception is
				// rethrown, so no half-built copy is returned.
				base.Dispose (true);
				throw;
			}
		}


		public SlabManaged ()
		{
		}

		/// <summary>
		/// Type of the element.
		/// </summary>
		public override ElementType Type {
			get {
				return ElementType.Slab;
			}
		}

		public virtual System.Version Version => new System.Version (1, 0, 0);

		/// <summary>
		/// Polygonal base shape of the slab.
		/// </summary>
		public PolyLineManaged Polyline {
			get {
				return this.mPolyline;
			}
			set {
				this.mPolyline = value;
			}
		}

		/// <summary>
		/// Edge angle (radian unit) of the slab.
		/// </summary>
		public System.Nullable<double> EdgeAngle {
			get {
				return this.mEdgeAngle;
			}
			set {
				this.mEdgeAngle = value;
			}
		}

		/// <summary>
		/// Thickness of the slab.
		/// </summary>
		public System.Nullable<double> Thickness {
			get {
				return this.mThickness;
			}
			set {
				this.mThickness = value;
			}
		}

		/// <summary>
		/// The reference plane of polyline.
		/// </summary>
		/// <remarks>
		/// 1: Upper 
		/// 2: Lower 
		/// 3:Center
		/// </remarks>
		public System.Nullable<int> ReferencePlane {
			get {
				return this.mReferencePlane;
			}
			set {
				this.mReferencePlane = value;
			}
		}

		/// <summary>
		/// Building material of the slab.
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
		/// Composite attribute of the slab.
		/// </summary>
		public CompositeAttributeManaged Composite {
			get {
				return this.mComposite;
			}
			set {
				this.mComposite = value;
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
        /// Returns an unlinked clone with its own polyline. Index -1, Cloned state and empty GUIDs
        /// mark it as not tied to any element.
        /// </summary>
        public override ITransformable CloneForTransform()
        {
            var r = new SlabManaged(this);
            r.Index = -1;
            r.State = GenericElemState.Cloned;
            r.ComponentGuid = string.Empty;
            r.ACElementGuid = string.Empty;
            return r;
        }

        /// <summary>
        /// With D true, base.Dispose(true) runs in finally, and the early return skips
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
