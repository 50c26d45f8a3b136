/*
 * Defines an abstract base for generic elements, plus navigator items and the polyline and spline
 * element classes built on that base. The base holds an index, a raw structure type, component and
 * element guid strings, a state, a favorite, a layer and property settings. Each element class has
 * three constructors: a full one, a copy one and a parameterless one. CloneForTransform copies
 * through the copy constructor, then resets the index to -1, the state to Cloned and both guids to
 * empty, which detaches the clone from its source's identifiers. SplineManaged holds raw spline
 * data, and its copy constructor bounds its loops by explicit counts.
 */
using System;
using System.Collections.Generic;

namespace GrassHopperConnection
{
    /// <summary>
    /// Derived classes must supply Type and CloneForTransform. Every other member has a virtual
    /// default here.
    /// </summary>
    public abstract class GenericElementManaged : IGenericElementManaged, IDisposable
    {
        /// <summary>
        /// This constructor does not assign mState, unlike the parameterless one, so the state
        /// stays at the default value of GenericElemState.
        /// </summary>
        public GenericElementManaged(String componentGuid, String ACElementGuid, int index)
        {
            this.mIndex = index;
            this.mStructureType = -1;
            this.mComponentGuid = componentGuid;
            this.mACElementGuid = ACElementGuid;
        }
        /// <summary>
        /// The copy is shallow: the favorite, layer and property settings objects are shared with
        /// the source, not duplicated.
        /// </summary>
        public GenericElementManaged(GenericElementManaged other)
        {
            mIndex = other.mIndex;
            mStructureType = other.mStructureType;
            mComponentGuid = other.mComponentGuid;
            mACElementGuid = other.mACElementGuid;
            mState = other.mState;
            mFavorite = other.mFavorite;
            mLayer = other.mLayer;
            mPropertySettings = other.mPropertySettings;
        }
        /// <summary>
        /// Index -1 marks an element with no assigned index. The guids stay null, so HasPreview is
        /// true until ACElementGuid is set to an empty string.
        /// </summary>
        public GenericElementManaged()
        {
            this.mIndex = -1;
            this.mStructureType = -1;
            this.mState = GenericElemState.Created;
        }

        public virtual Version Version
        {
            get { return new Version(1, 0, 0); }
        }

        public abstract ElementType Type { get; }   //!< Type of element.

        //members getters and setters
        public virtual String ComponentGuid { get { return mComponentGuid; } set { mComponentGuid = value; } }
        public virtual int Index { get { return mIndex; } set { mIndex = value; } }
        public virtual String ACElementGuid { get { return mACElementGuid; } set { mACElementGuid = value; } }
        public virtual GenericElemState State { get { return mState; } set { mState = value; } }
        public virtual SettingsFavoriteManaged Favorite { get { return mFavorite; } set { mFavorite = value; } }
        public virtual PropertySettingsManaged PropertySettings { get { return mPropertySettings; } set { mPropertySettings = value; } }
        public virtual LayerAttributeManaged Layer { get { return mLayer; } set { mLayer = value; } }

        /// <summary>
        /// The setter stores the enum as an int, and the getter casts it back. The initial -1
        /// therefore comes out as whatever ModelElemStructureType value -1 maps to.
        /// </summary>
        public virtual ModelElemStructureType StructureType { get { return (ModelElemStructureType)mStructureType; } set { mStructureType = (int)(value); } }

        /// <summary>
        /// Compares the cast value with NotDefinedStructure. Whether the initial -1 counts as
        /// undefined depends on that member's numeric value.
        /// </summary>
        public virtual bool IsStructureTypeDefined { get { return (StructureType != ModelElemStructureType.NotDefinedStructure); } }
        public abstract ITransformable CloneForTransform();
        /// <summary>
        /// Uses string inequality, so only an empty guid gives false. A null guid gives true, as
        /// does any non-empty one; a CloneForTransform result gives false.
        /// </summary>
        public virtual bool HasPreview { get { return (mACElementGuid != String.Empty); } }
        // Properties
        protected int mIndex;
        protected int mStructureType;

        protected String mComponentGuid;
        protected String mACElementGuid;
        protected GenericElemState mState;
        protected SettingsFavoriteManaged mFavorite;
        protected LayerAttributeManaged mLayer;
        protected PropertySettingsManaged mPropertySettings;

        // Dispose method
        protected virtual void Dispose(bool t)
        {
            if (!t)
            {
                System.GC.KeepAlive(this);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Plain data holder for one navigator item. ParentGuid refers to the parent item by its Guid
    /// string.
    /// </summary>
    public class NavigatorItemManaged : IVersioned, IDisposable
    {
        /// <summary>
        /// Only this constructor sets Valid to true. The copy constructor takes Valid from its
        /// source, and the parameterless one leaves it false.
        /// </summary>
        public NavigatorItemManaged(String name, String autoTextedName, String uiid, String guid,
            String parentGuid, int itemType, String dbGuid, Int16 floorNumber, Double floorLevel)
        {
            mValid = true;
            mItemType = itemType;
            mName = name;
            mAutoTextedName = autoTextedName;
            mUiId = uiid;
            mGuid = guid;
            mParentGuid = parentGuid;
            mDbGuid = dbGuid;

            mFloorNumber = floorNumber;
            mFloorLevel = floorLevel;
        }

        public NavigatorItemManaged(NavigatorItemManaged other)
        {
            mValid = other.mValid;
            mItemType = other.mItemType;
            mName = other.mName;
            mAutoTextedName = other.mAutoTextedName;
            mUiId = other.mUiId;
            mGuid = other.mGuid;
            mParentGuid = other.mParentGuid;
            mDbGuid = other.mDbGuid;

            mFloorNumber = other.mFloorNumber;
            mFloorLevel = other.mFloorLevel;
        }

        /// <summary>
        /// All strings stay null, the numbers stay 0 and Valid stays false.
        /// </summary>
        public NavigatorItemManaged()
        { }

        public virtual Version Version
        {
            get { return new Version(1, 0, 0); }
        }

        //member getters/setters

        public Boolean Valid { get { return mValid; } set { mValid = value; } }
        public String Name { get { return mName; } set { mName = value; } }
        public String AutoTextedName { get { return mAutoTextedName; } set { mAutoTextedName = value; } }
        public String UiId { get { return mUiId; } set { mUiId = value; } }
        public String Guid { get { return mGuid; } set { mGuid = value; } }
        public String ParentGuid { get { return mParentGuid; } set { mParentGuid = value; } }
        public String DbGuid { get { return mDbGuid; } set { mDbGuid = value; } }
        public int ItemType { get { return mItemType; } set { mItemType = value; } }

        public Int16 FloorNumber { get { return mFloorNumber; } set { mFloorNumber = value; } }
        public Double FloorLevel { get { return mFloorLevel; } set { mFloorLevel = value; } }

        //properties
        private Boolean mValid;
        private int mItemType;
        private String mName;
        private String mAutoTextedName;
        private String mUiId;
        private String mGuid;
        private String mParentGuid;
        private String mDbGuid;
        private Int16 mFloorNumber;
        private Double mFloorLevel;

        // Dispose method
        protected virtual void Dispose(bool t)
        {
            if (!t)
            {
                System.GC.KeepAlive(this);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public class PolyLineInfoManaged : GenericElementManaged
    {
        public PolyLineInfoManaged(String componentGuid, String ACElementGuid, int index) : base(componentGuid, ACElementGuid, index)
        {}

        /// <summary>
        /// The polyline is duplicated; the navigator item, pen and line type are shared with the
        /// source.
        /// </summary>
        public PolyLineInfoManaged(PolyLineInfoManaged other) : base(other)
        {
            // A null polyline stays null instead of being passed to the PolyLineManaged copy
            // constructor.
            mPolyline = other.mPolyline != null ? new PolyLineManaged(other.mPolyline) : null;
            mNavigatorItem = other.mNavigatorItem;
            mPen = other.mPen;
            mLineType = other.mLineType;
            mLineCategory = other.mLineCategory;
        }

        public PolyLineInfoManaged()
        { }

        public override GrassHopperConnection.ElementType Type
        {
            get { return ElementType.PolyLine_ET; }
        }

        public virtual Version Version
        {
            get { return new Version(1, 0, 0); }
        }

        public PolyLineManaged Polyline { get { return mPolyline; } set { mPolyline = value; } }
        public NavigatorItemManaged NavigatorItem { get { return mNavigatorItem; } set { mNavigatorItem = value; } }
        public PenAttributeManaged Pen { get { return mPen; } set { mPen = value; } }
        public LineTypeAttributeManaged LineType { get { return mLineType; } set { mLineType = value; } }
        public System.Nullable<short> LineCategory { get { return mLineCategory; } set { mLineCategory = value; } }

        /// <summary>
        /// Because the copy constructor duplicates the polyline, geometry changes on the clone
        /// leave the source's polyline alone. The pen, line type and navigator item are still
        /// shared.
        /// </summary>
        public override ITransformable CloneForTransform()
        {
            PolyLineInfoManaged polyLineClone;
            polyLineClone = new PolyLineInfoManaged(this);
            polyLineClone.Index = -1;
            polyLineClone.State = GenericElemState.Cloned;
            // Clearing both guids makes HasPreview false for the clone and leaves it unbound to
            // any component or element.
            polyLineClone.ComponentGuid = System.String.Empty;
            polyLineClone.ACElementGuid = System.String.Empty;
            return polyLineClone;
        }

        // Properties
        private PolyLineManaged mPolyline;
        private NavigatorItemManaged mNavigatorItem;
        private PenAttributeManaged mPen;
        private LineTypeAttributeManaged mLineType;
        private System.Nullable<short> mLineCategory;

        // Dispose method
        protected override void Dispose(bool t)
        {
            if (t)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    //! SplineManaged class
    public class SplineManaged
    {

        /// <summary>
        /// The lists are stored by reference, not copied. The counts are taken as given and are not
        /// checked against the list sizes.
        /// </summary>
        public SplineManaged(int nOrder, int nDegree, int nCPts, int nKnots, List<PointManaged> cPts, List<Double> knots)
        {
            this.nOrder = nOrder;
            this.nDegree = nDegree;
            this.nCPts = nCPts;
            this.nKnots = nKnots;
            this.cPts = cPts;
            this.knots = knots;
        }
        /// <summary>
        /// The deep copy is bounded by the counts, not by the list lengths. For example, with nCPts
        /// 3 and five points, three new PointManaged objects are made. With nCPts 6 and five
        /// points, the sixth index throws ArgumentOutOfRangeException.
        /// </summary>
        public SplineManaged(SplineManaged other)
        {
            nOrder = other.nOrder;
            nDegree = other.nDegree;
            nCPts = other.nCPts;
            nKnots = other.nKnots;
            cPts = new List<PointManaged>();
            knots = new List<Double>();
            for (int i = 0; i < other.nCPts; ++i)
            {
                cPts.Add(new PointManaged(other.cPts[i]));
            }
            for (int i = 0; i < other.nKnots; ++i)
            {
                knots.Add(other.knots[i]);
            }
        }
        /// <summary>
        /// Gives zero counts with matching empty lists, so a copy of this instance loops zero
        /// times.
        /// </summary>
        public SplineManaged()
        {
            nOrder = 0;
            nDegree = 0;
            nCPts = 0;
            nKnots = 0;
            cPts = new List<PointManaged>();
            knots = new List<Double>();
        }

        public int nOrder;    //!< Polynom order.
        public int nDegree;   //!< Polynom degree.
        public int nCPts;     //!< Coeficients count.
        public int nKnots;    //!< Knots count.
        public List<PointManaged> cPts;    //!< A list of coeficient points.
        public List<Double> knots;        //!< A list of knots.
    }

    public class SplineInfoManaged : GenericElementManaged
    {
        public SplineInfoManaged(String componentGuid, String ACElementGuid, int index) : base(componentGuid, ACElementGuid, index)
        {
        }
        /// <summary>
        /// Unlike the polyline copy, the SplineManaged is shared by reference. A clone and its
        /// source point to the same control point and knot lists.
        /// </summary>
        public SplineInfoManaged(SplineInfoManaged other) : base(other)
        {
            mSpline = other.mSpline;
            mNavigatorItem = other.mNavigatorItem;
            mIsClosed = other.mIsClosed;
            mIsBezier = other.mIsBezier;
            mPen = other.mPen;
            mLineType = other.mLineType;
            mLineCategory = other.mLineCategory;
        }
        public SplineInfoManaged()
        { }

        public override GrassHopperConnection.ElementType Type
        {
            get { return ElementType.Spline_ET; }
        }

        public virtual Version Version
        {
            get { return new Version(1, 0, 0); }
        }

        public SplineManaged Spline { get { return mSpline; } set { mSpline = value; } }
        public NavigatorItemManaged NavigatorItem { get { return mNavigatorItem; } set { mNavigatorItem = value; } }
        public System.Nullable<bool> IsClosed { get { return mIsClosed; } set { mIsClosed = value; } }
        public System.Nullable<bool> IsBezier { get { return mIsBezier; } set { mIsBezier = value; } }
        public System.Nullable<short> LineCategory { get { return mLineCategory; } set { mLineCategory = value; } }
        public LineTypeAttributeManaged LineType { get { return mLineType; } set { mLineType = value; } }
        public PenAttributeManaged Pen { get { return mPen; } set { mPen = value; } }

        /// <summary>
        /// The clone shares the source's SplineManaged, so editing its points in place changes the
        /// source too. Assigning a new SplineManaged to the clone's Spline keeps them apart.
        /// </summary>
        public override ITransformable CloneForTransform()
        {
            SplineInfoManaged splineClone;
            splineClone = new SplineInfoManaged(this);
            splineClone.Index = -1;
            splineClone.State = GenericElemState.Cloned;
            splineClone.ComponentGuid = System.String.Empty;
            splineClone.ACElementGuid = System.String.Empty;
            return splineClone;

        }

        // Properties
        private SplineManaged mSpline;
        private NavigatorItemManaged mNavigatorItem;
        private System.Nullable<bool> mIsClosed;
        private System.Nullable<bool> mIsBezier;
        private PenAttributeManaged mPen;
        private LineTypeAttributeManaged mLineType;
        private System.Nullable<short> mLineCategory;

        // Dispose method
        protected override void Dispose(bool t)
        {
            // As in the base, nothing of this class is released. The finally block keeps the base
            // disposal running on the disposing path.
            if (t)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
