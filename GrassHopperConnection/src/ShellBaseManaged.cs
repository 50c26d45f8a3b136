/*
 * The abstract base shared by the shell elements and the plane roof. It stores thickness, a flip
 * flag, a composite and a building material. It implements IDisplayMaterial by reading each value
 * from BuildingMaterial.Material with no null or fill checks. Type and CloneForTransform are
 * redeclared abstract, so each concrete subclass must report its own element type and supply its
 * own copy. Derived copy constructors chain to this one, which assigns the four shared fields from
 * the source.
 */
using System;
using System.Drawing;

namespace GrassHopperConnection
{
    public abstract class ShellBaseManaged : GenericElementManaged, IDisplayMaterial
    {
        public ShellBaseManaged(string componentGuid, string ACElementGuid, int index) : base(componentGuid, ACElementGuid, index) { }

        public ShellBaseManaged(ShellBaseManaged other) : base(other)
		{
			// All four fields are assigned directly, and no new attribute objects are built.
			mThickness = other.mThickness;

            mBuildingMaterial = other.mBuildingMaterial;
            mFlipped          = other.mFlipped;
            mComposite        = other.mComposite;
		}

        public ShellBaseManaged() {}

		public virtual Version Version
		{
			get
			{
				return new Version(1, 0, 0);
			}
		}

		/// <summary>
		/// These properties are virtual, so a derived class can change how a value is read or
		/// stored. The protected fields below can still be reached directly.
		/// </summary>
		public virtual double? Thickness
		{
			get		{return this.mThickness;}
			set		{this.mThickness = value;}
		}

		public virtual bool? Flipped
		{
			get		{return this.mFlipped;}
			set		{this.mFlipped = value;}
		}

		public virtual CompositeAttributeManaged Composite
		{
			get		{return this.mComposite;}
			set		{this.mComposite = value;}
		}

		public virtual BuildingMaterialAttributeManaged BuildingMaterial
		{
			get		{return this.mBuildingMaterial;}
			set		{this.mBuildingMaterial = value;}
		}


        /// <summary>
        /// Reads through mBuildingMaterial and its Material without checks. A building material
        /// with a Material must therefore be set before these getters are used.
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

        // -------------------------------------------------------------------

        public abstract override ElementType Type { get; }

		/// <summary>
		/// Protected, so subclasses can read and write these fields directly without going through
		/// the virtual properties.
		/// </summary>
		protected double?                        mThickness;
		protected bool?                          mFlipped;
		protected BuildingMaterialAttributeManaged mBuildingMaterial;
		protected CompositeAttributeManaged		   mComposite;

        /// <summary>
        /// Redeclared abstract so every subclass must supply its own copy. ShellManaged does so by
        /// returning itself, and its three shell subclasses override that again.
        /// </summary>
        public  override abstract ITransformable CloneForTransform();
    }
}
