/*
 * A mesh element, reported as EXTENDEDTYPE_MESH. It holds a list of points, an optional boundary
 * polyline, a nullable height and structure value, and a building material. Every IDisplayMaterial
 * getter reads the material's Material directly, with no fill-type gate as HatchManaged has. The
 * copy constructor rebuilds the point list item by item and builds a new boundary only when the
 * source has one. CloneForTransform detaches that copy from the source.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace GrassHopperConnection
{
    public class MeshManaged : GenericElementManaged, IDisplayMaterial
    {
        public MeshManaged(string componentGuid, string ACElementGuid, int index) : base(componentGuid, ACElementGuid, index) { }

		public MeshManaged(MeshManaged other) : base(other)
		{
			this.mHeight    = other.mHeight;
			this.mStructure = other.mStructure;

			this.mBuildingMaterial = other.mBuildingMaterial;

			// A fresh list means that adding or removing points on the copy leaves other.mPoints
			// alone. Each entry is also built anew through the PointManaged constructor, in the
			// same order as the source.
			mPoints = new List<PointManaged>();

			for(int i = 0; i < other.mPoints.Count; i++)
				mPoints.Add(new PointManaged(other.mPoints[i]));

			// The boundary is optional. When other has none, mBoundary keeps its default null and
			// the PolyLineManaged copy constructor is never called.
			if(other.mBoundary != null)
				mBoundary 	    = new PolyLineManaged(other.mBoundary);
		}

		public MeshManaged() {}

		/// <summary>
		/// Starts as an empty list, so Points is not null until a caller assigns null through the
		/// setter.
		/// </summary>
		private List<PointManaged> mPoints = new List<PointManaged>();
		private PolyLineManaged mBoundary;
		private double? mHeight;
		private int?    mStructure;

        public override ElementType Type
        {
            get
            {
				return ElementType.EXTENDEDTYPE_MESH;
            }
        }

		public virtual Version Version
        {
            get
            {
				return new Version(1, 0, 0);
            }
        }

		public List<PointManaged> Points
		{
			get { return this.mPoints; }
			set { this.mPoints = value; }
		}

        public PolyLineManaged Boundary
        {
            get { return this.mBoundary; }
            set { this.mBoundary = value; }
        }

		public double? Height
        {
            get { return this.mHeight; }
            set { this.mHeight = value; }
        }

		public int? Structure
        {
            get { return this.mStructure; }
            set { this.mStructure = value; }
        }

		/// <summary>
		/// The same attribute object is carried over by the copy constructor, which assigns it
		/// rather than rebuilding it.
		/// </summary>
		public BuildingMaterialAttributeManaged BuildingMaterial
		{
			get
			{
				return this.mBuildingMaterial; 
			}
			set
			{
				this.mBuildingMaterial = value;
			}
		}

        /// <summary>
        /// Reads straight through mBuildingMaterial.Material, so a BuildingMaterial with a Material
        /// must be set before any of these getters is used.
        /// </summary>
        public virtual Color? SurfaceColor
        {
            get
            {
                return this.mBuildingMaterial.Material.SurfaceColor;
            }
        }

        public virtual Color? SpecularColor
        {
            get
            {
                return this.mBuildingMaterial.Material.SpecularColor;
            }
        }

        public virtual Color? EmissionColor
        {
            get
            {
                return this.mBuildingMaterial.Material.EmissionColor;
            }
        }

        public virtual short Shine
        {
            get
            {
                return this.mBuildingMaterial.Material.Shine;
            }
        }

        public virtual short Transparency
        {
            get
            {
                return this.mBuildingMaterial.Material.Transparency;
            }
        }

        /// <summary>
        /// Resets index, state and guids on a copy whose points are new objects.
        /// </summary>
        public override ITransformable CloneForTransform()
        {
            MeshManaged deep = new MeshManaged(this);

            deep.Index         = -1;
            deep.State         = GenericElemState.Cloned;
            deep.ComponentGuid = String.Empty;
            deep.ACElementGuid = String.Empty;

            return deep;
        }

		private BuildingMaterialAttributeManaged mBuildingMaterial;
    }
}
