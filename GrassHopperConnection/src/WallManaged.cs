/*
 * Holds a wall's geometry, optional dimensions and attribute objects, and exposes display colours
 * drawn from its building material. The copy constructor copies every field, giving the source's
 * points to new PointManaged copies, and CloneForTransform builds on it to make a detached clone.
 * Nullable dimensions stay null until a value is assigned, and copies keep that nullness.
 */
namespace GrassHopperConnection {
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;

    public class WallManaged : GenericElementManaged, IDisplayMaterial {
        /// <summary>
        /// Start and end points must be set before copying, because the copy constructor passes
        /// them to PointManaged without a null check. The mid point may be null.
        /// </summary>
        private PointManaged mStartPoint;
        private PointManaged mEndPoint;
        private PointManaged mMidPoint;
        private double mArcAngle;
        private bool mIsInverted;
        /// <summary>
        /// Nullable fields separate "not set" (null) from an explicit zero. They default to null
        /// through every constructor except the copy constructor.
        /// </summary>
        private int? mWallType;
        private int? mProfileType;
        private double? mHeight;
        private double? mThickness;
        private double? mThicknessTrapezoid;
        private double? mOutsideSlantAngle;
        private double? mInsideSlantAngle;

        /// <summary>
        /// These attribute objects are assigned directly when copying, unlike the points, which go
        /// through a PointManaged copy constructor.
        /// </summary>
        private CompositeAttributeManaged mComposite;
        private ProfileAttributeManaged mProfile;
        private BuildingMaterialAttributeManaged mBuildingMaterial;

        #region Properties
        public override ElementType Type {
            get { return ElementType.Wall; }
        }

        /// <summary>
        /// Returns a fresh 1.0.0 Version object on each call.
        /// </summary>
        public virtual Version Version {
            get { return new Version(1, 0, 0); }
        }

        public PointManaged StartPoint {
            get { return mStartPoint; }
            set { mStartPoint = value; }
        }
        public PointManaged MidPoint {
            get { return mMidPoint; }
            set { mMidPoint = value; }
        }
        public PointManaged EndPoint {
            get { return mEndPoint; }
            set { mEndPoint = value; }
        }
        public double ArcAngle {
            get { return mArcAngle; }
            set { mArcAngle = value; }
        }
        public bool Inverted {
            // The U1 marshalling attributes pass the bool across interop as a single byte.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return mIsInverted; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { mIsInverted = value; }
        }
        public int? WallType {
            get { return mWallType; }
            set { mWallType = value; }
        }
        public int? ProfileType {
            get { return mProfileType; }
            set { mProfileType = value; }
        }
        public double? Height {
            get { return mHeight; }
            set { mHeight = value; }
        }
        public double? Thickness {
            get { return mThickness; }
            set { mThickness = value; }
        }
        public double? ThicknessTrapezoid {
            get { return mThicknessTrapezoid; }
            set { mThicknessTrapezoid = value; }
        }
        public double? InsideSlantAngle {
            get { return mInsideSlantAngle; }
            set { mInsideSlantAngle = value; }
        }
        public double? OutsideSlantAngle {
            get { return mOutsideSlantAngle; }
            set { mOutsideSlantAngle = value; }
        }
        public CompositeAttributeManaged Composite {
            get { return mComposite; }
            set { mComposite = value; }
        }
        public BuildingMaterialAttributeManaged BuildingMaterial {
            get { return mBuildingMaterial; }
            set { mBuildingMaterial = value; }
        }
        public ProfileAttributeManaged Profile {
            get { return mProfile; }
            set { mProfile = value; }
        }

        /// <summary>
        /// Every display property reads through mBuildingMaterial.Material, so BuildingMaterial
        /// must be assigned before any of them is read. If it is not, the access throws
        /// NullReferenceException.
        /// </summary>
        public virtual Color? SurfaceColor {
            get { return mBuildingMaterial.Material.SurfaceColor; }
        }
        public virtual Color? SpecularColor {
            get { return mBuildingMaterial.Material.SpecularColor; }
        }
        public virtual Color? EmissionColor {
            get { return mBuildingMaterial.Material.EmissionColor; }
        }
        public virtual short Shine {
            get { return mBuildingMaterial.Material.Shine; }
        }
        public virtual short Transparency {
            get { return mBuildingMaterial.Material.Transparency; }
        }
        #endregion

        #region Methods
        public WallManaged(string componentGuid, string ACElementGuid, int index)
            : base(componentGuid, ACElementGuid, index)
        {
            mIsInverted = false;
        }

        /// <summary>
        /// Base state is copied first. Scalars and nullables are then copied by value, and the
        /// attributes are assigned directly.
        /// </summary>
        public WallManaged(WallManaged other)
            : base(other)
        {
            mArcAngle = other.mArcAngle;
            mIsInverted = other.mIsInverted;
            mWallType = other.mWallType;
            mProfileType = other.mProfileType;
            mHeight = other.mHeight;
            mThickness = other.mThickness;
            mThicknessTrapezoid = other.mThicknessTrapezoid;
            mOutsideSlantAngle = other.mOutsideSlantAngle;
            mInsideSlantAngle = other.mInsideSlantAngle;
            mComposite = other.mComposite;
            mProfile = other.mProfile;
            mBuildingMaterial = other.mBuildingMaterial;

            // Each point is copied by construction, so moving a copy's points does not go through
            // the source's PointManaged objects. MidPoint stays null when the source has none.
            mStartPoint = new PointManaged(other.mStartPoint);
            mEndPoint = new PointManaged(other.mEndPoint);
            mMidPoint = other.mMidPoint != null ? new PointManaged(other.mMidPoint) : null;
        }

        public WallManaged()
        {
            mIsInverted = false;
        }

        /// <summary>
        /// Copies everything, then resets identity: Index becomes -1, the state becomes Cloned, and
        /// both GUIDs become empty. The clone therefore does not carry the source's component or
        /// element GUIDs.
        /// </summary>
        public override ITransformable CloneForTransform()
        {
            WallManaged clone = new WallManaged(this);
            clone.Index = -1;
            clone.State = GenericElemState.Cloned;
            clone.ComponentGuid = string.Empty;
            clone.ACElementGuid = string.Empty;
            return clone;
        }
        #endregion
    }
}
