/*
 * A morph element made of lists of points, edges, polygons and normals plus a building material,
 * reported as EXTENDEDTYPE_MORPH. Every IDisplayMaterial getter reads the material's Material
 * directly. The lists are created empty by the field initialisers and again by the guid
 * constructor, so a new morph does not start with null lists. The copy constructor gives the copy
 * its own point and normal objects. CloneForTransform builds on that copy and then resets index,
 * state and guids.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace GrassHopperConnection
{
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
		/// Points and normals are copied one by one, so moving the copy leaves the source geometry
		/// untouched. The edge and polygon lists are shared with the source.
		/// </summary>
		public MorphManaged(MorphManaged other) : base(other)
		{
			// ConvertAll walks the source list in order, so point i of the copy is made from point
			// i of other. An empty source gives an empty list.
			this.mPoints   = other.mPoints.ConvertAll(p => new PointManaged(p));
			this.mEdges    = other.mEdges;
			this.mPolygons = other.mPolygons;
			this.mNormals  = other.mNormals.ConvertAll(n => new VectorManaged(n));

			// The material attribute is assigned as it is, not rebuilt.
			this.mBuildingMaterial = other.mBuildingMaterial;
		}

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

		/// <summary>
		/// The setter stores the list the caller passes in. Later changes to that list therefore
		/// show up in this morph, and the same holds for the other three list properties.
		/// </summary>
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
		/// Reads through mBuildingMaterial.Material with no checks, so a building material with a
		/// Material must be set before these getters are used.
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
        /// Returns a detached copy. Index -1, Cloned state and empty guids keep it from being taken
        /// for the morph it was copied from.
        /// </summary>
        public override ITransformable CloneForTransform()
        {
            MorphManaged deep = new MorphManaged(this);

            deep.Index         = -1;
            deep.State         = GenericElemState.Cloned;
            deep.ComponentGuid = String.Empty;
            deep.ACElementGuid = String.Empty;

            return deep;
        }

		private BuildingMaterialAttributeManaged mBuildingMaterial;
    }
}
