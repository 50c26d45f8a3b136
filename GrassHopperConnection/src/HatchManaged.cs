/*
 * A 2D fill element and its settings, reported as EXTENDEDTYPE_HATCH. It holds an outline
 * polyline, a navigator view point, nullable fill and display settings, and pen, line-type,
 * fill-pattern and building-material attributes. Through IDisplayMaterial it exposes colours,
 * shine and transparency read from BuildingMaterial.Material. When FillType is 0, the colours
 * return null and the two numbers return 0. The copy constructor assigns the settings and
 * attributes as they are, but constructs new polyline and view-point objects. CloneForTransform
 * uses that constructor to make a detached copy.
 */
using System;
using System.Drawing;

namespace GrassHopperConnection
{
    public class HatchManaged : GenericElementManaged, IDisplayMaterial
    {
        public HatchManaged(string componentGuid, string ACElementGuid, int index) : base(componentGuid, ACElementGuid, index) { }

		/// <summary>
		/// Determination is copied along with the other settings.
		/// </summary>
		public HatchManaged(HatchManaged other) : base(other)
		{
			// The nullable scalar settings are copied first. The attribute fields below are then
			// assigned directly, without constructing new attribute objects.
			this.mFillType = other.mFillType;
			this.mDetermination = other.mDetermination;
			this.mShowOutline = other.mShowOutline;
			this.mShowAreaText = other.mShowAreaText;

			mFillPattern        = other.mFillPattern;
			mBuildingMaterial   = other.mBuildingMaterial;
			mOutlinePen         = other.mOutlinePen;
			mOutlineType        = other.mOutlineType;
			mForegroundPen      = other.mForegroundPen;
			mBackgroundPen      = other.mBackgroundPen;

			// The geometry is handled differently from the attributes. New PolyLineManaged and
			// NavigatorItemManaged objects are constructed from the ones in other.
			mPolyline           = new PolyLineManaged(other.mPolyline);
			mViewPoint          = new NavigatorItemManaged(other.mViewPoint);
		}

		public HatchManaged() {}

        public override ElementType Type
        {
            get
            {
				return ElementType.EXTENDEDTYPE_HATCH;
            }
        }

		/// <summary>
		/// This is fixed at 1.0.0 and hides the Version of the base class rather than overriding
		/// it.
		/// </summary>
		public virtual Version Version
        {
            get
            {
				return new Version(1, 0, 0);
            }
        }

		public PolyLineManaged Polyline
		{
			get			{return this.mPolyline;}
			set			{this.mPolyline = value;}
		}

		public NavigatorItemManaged ViewPoint
		{
			get			{return this.mViewPoint;}
			set			{this.mViewPoint = value;}
		}

		/// <summary>
		/// Besides being stored, this value gates every IDisplayMaterial getter below.
		/// </summary>
		public int? FillType
		{
			get        {return this.mFillType;}
			set        {this.mFillType = value;}
		}

		public int? Determination
		{
			get {return this.mDetermination;}
			set     {this.mDetermination = value;}
		}

		public bool? ShowOutline
		{
			get			{return this.mShowOutline;}
			set			{this.mShowOutline = value;}
		}

		public bool? ShowAreaText
		{
			get			{return this.mShowAreaText;}
			set			{this.mShowAreaText = value;}
		}

		public FillPatternAttributeManaged FillPattern
		{
			get			{return this.mFillPattern;}
			set			{this.mFillPattern = value;}
		}

		public BuildingMaterialAttributeManaged BuildingMaterial
		{
			get			{return this.mBuildingMaterial;}
			set			{this.mBuildingMaterial = value;}
		}

		public PenAttributeManaged OutlinePen
		{
			get			{return this.mOutlinePen;}
			set			{this.mOutlinePen = value;}
		}

		public LineTypeAttributeManaged OutlineType
		{
			get			{return this.mOutlineType;}
			set			{this.mOutlineType = value;}
		}

		public PenAttributeManaged ForegroundPen
		{
			get			{return this.mForegroundPen;}
			set			{this.mForegroundPen = value;}
		}
		
		public PenAttributeManaged BackgroundPen
		{
			get			{return this.mBackgroundPen;}
			set			{this.mBackgroundPen = value;}
		}
		
		public virtual Color? SurfaceColor
        {
            get
            {
                // A FillType of 0 returns before BuildingMaterial is touched. For example,
                // FillType 0 makes SurfaceColor null, while FillType 1 makes it return
                // mBuildingMaterial.Material.SurfaceColor.
                if (this.mFillType.Value == 0)
                {
                    return null;
                }
                return this.mBuildingMaterial.Material.SurfaceColor;
            }
        }

        public virtual Color? SpecularColor
        {
            get
            {
                if (this.mFillType.Value == 0)
                {
                    return null;
                }
                return this.mBuildingMaterial.Material.SpecularColor;
            }
        }

        public virtual Color? EmissionColor
        {
            get
            {
                if (this.mFillType.Value == 0)
                {
                    return null;
                }
                return this.mBuildingMaterial.Material.EmissionColor;
            }
        }

        /// <summary>
        /// This uses the same gate as the colours, but a short cannot be null, so the skipped case
        /// returns 0.
        /// </summary>
        public virtual short Shine
        {
            get
            {
                if (this.mFillType.Value == 0)
                {
                    return 0;
                }
                return this.mBuildingMaterial.Material.Shine;
            }
        }

        public virtual short Transparency
        {
            get
            {
                if (this.mFillType.Value == 0)
                {
                    return 0;
                }
                return this.mBuildingMaterial.Material.Transparency;
            }
        }

        /// <summary>
        /// Resets index, state and guids the same way as the other element types. It does this
        /// after the copy constructor has built the new polyline and view-point objects.
        /// </summary>
        public override ITransformable CloneForTransform()
        {
            HatchManaged deep = new HatchManaged(this);

            deep.Index         = -1;
            deep.State         = GenericElemState.Cloned;
            deep.ComponentGuid = String.Empty;
            deep.ACElementGuid = String.Empty;

            return deep;
        }

        // -------------------------------------------------------------------
		private PolyLineManaged              mPolyline;
		private NavigatorItemManaged         mViewPoint;
		private int?                         mFillType;
		private int?                         mDetermination;
		private bool?                        mShowOutline;
		private bool?                        mShowAreaText;
		private FillPatternAttributeManaged  mFillPattern;
		private BuildingMaterialAttributeManaged mBuildingMaterial;
		private PenAttributeManaged              mOutlinePen;
		private LineTypeAttributeManaged         mOutlineType;
		private PenAttributeManaged              mForegroundPen;
		private PenAttributeManaged              mBackgroundPen;
    }
}
