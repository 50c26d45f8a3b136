using System;
using System.Collections.Generic;
using System.Drawing;

namespace GrassHopperConnection
{
    /// <summary>
    /// Carries a morph as a point list with edges, polygons and normals, plus the building material
    /// that supplies its display colours.
    /// </summary>
    public class MorphManaged : GenericElementManaged, IDisplayMaterial
    {
        public MorphManaged(string componentGuid, string ACElementGuid, int index) : base(componentGuid, ACElementGuid, index)
		{
			this.mPoints    = new List<PointManaged>();
			this.mEdges     = new List<EdgeManaged>();
			this.mPolygons  = new List<PolygonManaged>();
            this.mNormals   = new List<VectorManaged>();
        }

		/// <summary>
		/// Copies list references, not contents, so the copy and the source share the same point,
		/// edge, polygon and normal lists and a change through either shows in both.
		/// </summary>
		public MorphManaged(MorphManaged other) : base(other)
		{
			this.mPoints   = other.mPoints;
			this.mEdges    = other.mEdges;
			this.mPolygons = other.mPolygons;
			this.mNormals  = other.mNormals;

			// The material attribute is shared by reference as well.
			this.mBuildingMaterial = other.mBuildingMaterial;
		}

		/// <summary>
		/// Leaves the building material null, so the colour getters below throw until
		/// BuildingMaterial is set.
		/// </summary>
		public MorphManaged() {}

		private List<PointManaged> mPoints= new List<PointManaged>();
		private List<EdgeManaged> mEdges = new List<EdgeManaged>();
		private List<PolygonManaged> mPolygons = new List<PolygonManaged>();
		private List<VectorManaged> mNormals = new List<VectorManaged>();

        public override ElementType Type
        {
            get
            {
				return ElementType.EXTENDEDTYPE_MORPH;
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
			get
			{
				return this.mPoints;
			}
			set
			{
				this.mPoints = value;
			}
		}

		public List<EdgeManaged> Edges
		{
			get
			{
				return this.mEdges;
			}
			set
			{
				this.mEdges = value;
			}
		}

		public List<PolygonManaged> Polygons
		{
			get
			{
				return this.mPolygons;
			}
			set
			{
				this.mPolygons = value;
			}
		}

		public List<VectorManaged> Normals
		{
			get
			{
				return this.mNormals;
			}
			set
			{
				this.mNormals = value;
			}
		}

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
		/// Every display value comes from BuildingMaterial.Material, so BuildingMaterial must be
		/// set before any of these getters is read.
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
        /// Hands back this same instance, so a transform changes the original morph and it keeps
        /// its index, state and guids.
        /// </summary>
        public override ITransformable CloneForTransform()
        {
            return this;
        }

		private BuildingMaterialAttributeManaged mBuildingMaterial;
    }
}
