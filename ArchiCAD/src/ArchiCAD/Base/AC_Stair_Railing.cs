/*
 * Wraps ArchiCAD stairs and railings and the library parts they are built from. AC_Stair holds a
 * planar outline polyline with one segment type per sub-curve, a base plane, lengths in ArchiCAD
 * units and ten part fields for treads, risers, undersides and stringers. AC_Railing holds an
 * outline with one segment and one node. Each part class derives from AC_Elem_GDL, exposes a
 * Settings object and offers an implicit conversion from that settings type, which lets the
 * stair's Settings setter assign settings objects straight into its part fields. Lengths are
 * converted between Grasshopper and ArchiCAD units only where values pass through Settings.
 */
namespace ArchiCAD.Base {
    using System;
    using System.Drawing;
    using Rhino.Geometry;

    #region Class :  AC_Stair

    /// <summary>
    /// A stair whose outline polyline is checked in the constructor; all other data goes in and out
    /// through Settings.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public sealed class AC_Stair : AC_Elem {
        #region Properties

        /// <summary>
        /// Not a data member; each constructor sets it to 1.0.0.
        /// </summary>
        private readonly Version mVersion;

        /// <summary>
        /// Outline in ArchiCAD units; the Curve getter places it using mBasePlane.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "Polyline")] private AC_PolylineCurve mPolyline;

        [System.Runtime.Serialization.DataMember(Name = "BasePlane")] private AC_Plane mBasePlane;

        /// <summary>
        /// One entry per sub-curve of mPolyline; the geometry constructor rejects any other count.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "SegmentType")]
        private System.Collections.Generic.List<int> mSegmentType;

        /// <summary>
        /// These lengths are stored in ArchiCAD units, and the wrapper properties and Settings
        /// convert them on the way in and out.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "Width")] private double? mWidth;
        [System.Runtime.Serialization.DataMember(Name = "Height")] private double? mHeight;
        [System.Runtime.Serialization.DataMember(Name = "RiserHeight")] private double? mRiserHeight;

        [System.Runtime.Serialization.DataMember(Name = "StepNumber")] private int? mStepNumber;

        [System.Runtime.Serialization.DataMember(Name = "DisableRules")] private bool? mDisableRules;

        [System.Runtime.Serialization.DataMember(Name = "Start")] private bool? mStart;
        [System.Runtime.Serialization.DataMember(Name = "End")] private bool? mEnd;

        /// <summary>
        /// Stored as an ArchiCAD domain; Settings converts it to and from a Rhino Interval.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "GoingDepth")] private AC_Domain mGoingDepth;

        [System.Runtime.Serialization.DataMember(Name = "RiserSlanting")]
        private double? mRiserSlanting;

        [System.Runtime.Serialization.DataMember(Name = "BaselinePosition")]
        private int? mBaselinePosition;

        [System.Runtime.Serialization.DataMember(Name = "BaselineOffset")]
        private double? mBaselineOffset;

        /// <summary>
        /// The part fields are filled through Settings. Any of them may be null, and the matching
        /// entry in the returned settings is then null as well.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "FlightTread")] private AC_Stair_Tread mFlightTread;

        [System.Runtime.Serialization.DataMember(Name = "LandingTread")]
        private AC_Stair_Tread mLandingTread;

        [System.Runtime.Serialization.DataMember(Name = "FlightRiser")] private AC_Stair_Riser mFlightRiser;

        [System.Runtime.Serialization.DataMember(Name = "LandingRiser")]
        private AC_Stair_Riser mLandingRiser;

        [System.Runtime.Serialization.DataMember(Name = "UnderSideFlight")]
        private AC_Stair_Structure_UnderSide_Flight mUnderSideFlight;

        [System.Runtime.Serialization.DataMember(Name = "UnderSideLanding")]
        private AC_Stair_Structure_UnderSide_Landing mUnderSideLanding;

        [System.Runtime.Serialization.DataMember(Name = "StringersFlightLeft")]
        private AC_Stair_Structure_Stringers_Flight mStringersFlightLeft;

        [System.Runtime.Serialization.DataMember(Name = "StringersLandingLeft")]
        private AC_Stair_Structure_Stringers_Landing mStringersLandingLeft;

        [System.Runtime.Serialization.DataMember(Name = "StringersFlightRight")]
        private AC_Stair_Structure_Stringers_Flight mStringersFlightRight;

        [System.Runtime.Serialization.DataMember(Name = "StringersLandingRight")]
        private AC_Stair_Structure_Stringers_Landing mStringersLandingRight;

        /// <summary>
        /// Returns null without an outline. With a base plane, the outline's contour curve is
        /// transformed by a change of basis between that plane and WorldXY; without one, it is
        /// returned untransformed.
        /// </summary>
        public Curve Curve {
            get {
                if(mPolyline != null) {
                    if(mBasePlane != null) {
                        var transformPlane = AC_Utility.Geometry.ConvertToGh(mBasePlane);
                        var transformCurve = mPolyline.ContourCurve;
                        transformCurve.Transform(Transform.ChangeBasis(transformPlane, Plane.WorldXY));
                        return transformCurve;
                    }
                    return mPolyline.ContourCurve;
                }
                return null;
            }
        }

        /// <summary>
        /// Converts on each access, so the field stays in ArchiCAD units while callers see
        /// Grasshopper units.
        /// </summary>
        private double? Height {
            get { return AC_Utility.Geometry.ConvertToGh(mHeight, 1); }
            set { mHeight = AC_Utility.Geometry.ConvertToAc(value, 1); }
        }

        /// <summary>
        /// Exposes the stored list itself as IEnumerable&lt;int&gt;, so a caller still holding the
        /// list passed to the constructor can change what this returns.
        /// </summary>
        public System.Collections.Generic.IEnumerable<int> SegmentType => mSegmentType;

        public AC_Stair_Settings Settings {
            get {
                // Built anew on every read. Width and BaselineOffset are converted between units,
                // while RiserSlanting, the flags and the baseline position pass as they are. Each
                // part contributes its own Settings, or null when absent.
                return new AC_Stair_Settings {
                    DisableRules = mDisableRules,
                    BaselineOffset = AC_Utility.Geometry.ConvertToGh(mBaselineOffset, 1),
                    BaselinePosition = mBaselinePosition,
                    RiserSlanting = mRiserSlanting,
                    Width = AC_Utility.Geometry.ConvertToGh(mWidth, 1),
                    Start = mStart,
                    End = mEnd,
                    GoingDepth = (AC_Domain) AC_Utility.Geometry.ConvertToGh(mGoingDepth),
                    FlightTread = (mFlightTread != null) ? mFlightTread.Settings : null,
                    LandingTread = (mLandingTread != null) ? mLandingTread.Settings : null,
                    FlightRiser = (mFlightRiser != null) ? mFlightRiser.Settings : null,
                    LandingRiser = (mLandingRiser != null) ? mLandingRiser.Settings : null,
                    UnderSideFlight = (mUnderSideFlight != null) ? mUnderSideFlight.Settings : null,
                    UnderSideLanding = (mUnderSideLanding != null) ? mUnderSideLanding.Settings : null,
                    StringersFlightLeft = (mStringersFlightLeft != null) ? mStringersFlightLeft.Settings : null,
                    StringersLandingLeft = (mStringersLandingLeft != null) ? mStringersLandingLeft.Settings : null,
                    StringersFlightRight = (mStringersFlightRight != null) ? mStringersFlightRight.Settings : null,
                    StringersLandingRight = (mStringersLandingRight != null) ? mStringersLandingRight.Settings : null,
                    Layer = mLayer,
                    HomeStory = mHomeStory,
                    Favorite = mFavorite,
                    PropertySettingsManager = new AC_PropertySettingsManager {
                        PropertySettings = mPropertySettings
                    }
                };
            }
            set {
                // A null value leaves the stair unchanged.
                if(value != null) {
                    mDisableRules = value.DisableRules;
                    // Lengths from the settings are in Grasshopper units and are converted before
                    // storage, the reverse of the getter.
                    mBaselineOffset = AC_Utility.Geometry.ConvertToAc(value.BaselineOffset, 1);
                    mBaselinePosition = value.BaselinePosition;
                    mRiserSlanting = value.RiserSlanting;
                    mWidth = AC_Utility.Geometry.ConvertToAc(value.Width, 1);
                    mStart = value.Start;
                    mEnd = value.End;
                    // GoingDepth is cast to a Rhino Interval before conversion, mirroring the cast
                    // to AC_Domain in the getter.
                    mGoingDepth = AC_Utility.Geometry.ConvertToAc((Interval) value.GoingDepth);
                    // Each part assignment goes through that part's implicit conversion: a null
                    // settings entry clears the part, and a non-null one becomes a new part object
                    // holding those settings.
                    mFlightTread = value.FlightTread;
                    mLandingTread = value.LandingTread;
                    mFlightRiser = value.FlightRiser;
                    mLandingRiser = value.LandingRiser;
                    mUnderSideFlight = value.UnderSideFlight;
                    mUnderSideLanding = value.UnderSideLanding;
                    mStringersFlightLeft = value.StringersFlightLeft;
                    mStringersLandingLeft = value.StringersLandingLeft;
                    mStringersFlightRight = value.StringersFlightRight;
                    mStringersLandingRight = value.StringersLandingRight;
                    mLayer = value.Layer;
                    mHomeStory = value.HomeStory;
                    mFavorite = value.Favorite;
                    // Requires the settings to carry a non-null PropertySettingsManager; only its
                    // PropertySettings value is kept.
                    mPropertySettings = value.PropertySettingsManager.PropertySettings;
                }
            }
        }

        /// <summary>
        /// Same conversion pattern as Height: the field holds ArchiCAD units and callers see
        /// Grasshopper units.
        /// </summary>
        private double? RiserHeight {
            get { return AC_Utility.Geometry.ConvertToGh(mRiserHeight, 1); }
            set { mRiserHeight = AC_Utility.Geometry.ConvertToAc(value, 1); }
        }

        private int? StepNumber {
            get { return mStepNumber; }
            set { mStepNumber = value; }
        }

        public Version Version => mVersion;
        #endregion

        #region Constructors

        /// <summary>
        /// Sets only the element type and version. The geometry stays null, so Curve returns null
        /// unless the geometry constructor is used.
        /// </summary>
        public AC_Stair() {
            mType = AC_Elem_Type.AC_Stair;
            mVersion = new Version("1.0.0");
        }

        public AC_Stair(Curve curve, System.Collections.Generic.List<int> segments) : this() {
            // A default AC_Plane is stored, so Curve always applies a change of basis to stairs
            // built here.
            mBasePlane = new AC_Plane();
            // The caller's list is stored before the checks below; if any check throws, the
            // constructor yields no object.
            mSegmentType = segments;
            // NURBS curves are refused before conversion; other curve types are turned into an
            // ArchiCAD polyline by ConvertToAcPoly.
            if(curve is NurbsCurve)
                throw new Exception(Resources.Resources.AC_Stair_Base_Error_Curve1);
            mPolyline = AC_Utility.Geometry.ConvertToAcPoly(curve);
            // Each check throws a plain Exception with a message from the resources, so callers
            // can tell the cases apart only by message.
            if(!mPolyline.IsPlanarOnXY)
                throw new Exception(Resources.Resources.AC_Stair_Base_Error_Curve2);
            if(mPolyline.IsSelfIntersect)
                throw new Exception(Resources.Resources.AC_Stair_Base_Error_Curve3);
            // Example: an outline of three line segments needs a segment list with exactly three
            // entries; two or four entries throw.
            if(mPolyline.SubCurveCount != segments.Count)
                throw new Exception(Resources.Resources.AC_Stair_Base_Error_Segments);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds nothing to the base class reading.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader) {
            return base.Read(reader);
        }

        #endregion
    }

    #endregion

    #region Class :  AC_Railing

    /// <summary>
    /// A railing along an outline polyline, with one segment and one node part set through
    /// Settings.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public sealed class AC_Railing : AC_Elem {
        #region Properties

        private readonly Version mVersion;

        [System.Runtime.Serialization.DataMember(Name = "Polyline")] private AC_PolylineCurve mPolyline;

        [System.Runtime.Serialization.DataMember(Name = "Segment")] private AC_Railing_Segment mSegment;

        [System.Runtime.Serialization.DataMember(Name = "Node")] private AC_Railing_Node mNode;

        /// <summary>
        /// Returns the stored contour curve with no base plane transform, or null without an
        /// outline.
        /// </summary>
        public Curve Curve {
            get {
                if(mPolyline != null)
                    return mPolyline.ContourCurve;
                return null;
            }
        }

        public AC_Railing_Settings Settings {
            get {
                // Built anew on each read; a missing segment or node gives null in the returned
                // settings.
                return new AC_Railing_Settings {
                    Segment = (mSegment != null) ? mSegment.Settings : null,
                    Node = (mNode != null) ? mNode.Settings : null,
                    Layer = mLayer,
                    HomeStory = mHomeStory,
                    Favorite = mFavorite,
                    PropertySettingsManager = new AC_PropertySettingsManager {
                        PropertySettings = mPropertySettings
                    }
                };
            }
            set {
                // A null value changes nothing. A non-null value must carry a
                // PropertySettingsManager, as in the stair setter.
                if(value != null) {
                    mSegment = value.Segment;
                    mNode = value.Node;
                    mLayer = value.Layer;
                    mHomeStory = value.HomeStory;
                    mFavorite = value.Favorite;
                    mPropertySettings = value.PropertySettingsManager.PropertySettings;
                }
            }
        }

        public Version Version => mVersion;
        #endregion

        #region Constructors

        public AC_Railing() {
            mType = AC_Elem_Type.AC_Railing;
            mVersion = new Version("1.0.0");
        }

        /// <summary>
        /// Unlike the stair constructor, this one does not refuse NURBS curves. The converted
        /// polyline must still lie flat on XY and must not cross itself, or a resource-message
        /// Exception is thrown.
        /// </summary>
        public AC_Railing(Curve curve) : this() {
            mPolyline = AC_Utility.Geometry.ConvertToAcPoly(curve);
            if(!mPolyline.IsPlanarOnXY)
                throw new Exception(Resources.Resources.AC_Railing_Base_Error_Curve2);
            if(mPolyline.IsSelfIntersect)
                throw new Exception(Resources.Resources.AC_Railing_Base_Error_Curve3);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Adds nothing to the base class reading.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader) {
            return base.Read(reader);
        }
        #endregion
    }

    #endregion

    #region Class   :  AC_Stair_Structure

    /// <summary>
    /// Abstract base for the stair underside and stringer parts. It adds a nullable structure type
    /// and a role, Flight or Landing, which each concrete subclass fixes in its constructor.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public abstract class AC_Stair_Structure : AC_Elem_GDL, IAC_Stair_Structure {
        private readonly Version mVersion;

        /// <summary>
        /// Nullable; only the stringer subclasses preset it in their constructors.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "StructureType")]
        protected AC_Stair_Structure_Type? mStairStructureType;

        /// <summary>
        /// Serialized with the part; the subclasses set it to Flight or Landing.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "Role")]
        protected AC_StairPartRole mRole;

        public AC_Stair_Structure_Type? StructureType {
            get { return mStairStructureType; }
            set { mStairStructureType = value; }
        }

        public AC_StairPartRole Role {
            get { return mRole; }
            set { mRole = value; }
        }

        public Version Version => mVersion;

        #region Constructors

        /// <summary>
        /// The subclass constructors set mType to the same value again and keep a version field of
        /// their own.
        /// </summary>
        protected AC_Stair_Structure() {
            mType = AC_Elem_Type.AC_Stair_Structure;
            mVersion = new Version("1.0.0");
        }

        #endregion
    }

    #endregion

    #region Class   :  AC_Stair_Structure_UnderSide_Landing

    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public sealed class AC_Stair_Structure_UnderSide_Landing : AC_Stair_Structure {
        /// <summary>
        /// A separate field from the base class's; this class's Version property hides the base one
        /// and returns this field.
        /// </summary>
        private readonly Version mVersion;

        #region Geometry

        /// <summary>
        /// Role is not part of these settings; it comes only from the constructor or the Role
        /// property.
        /// </summary>
        public AC_Stair_Structure_UnderSide_Landing_Settings Settings {
            get {
                return new AC_Stair_Structure_UnderSide_Landing_Settings {
                    Favorite = mFavorite,
                    LibPart = mLibPart,
                    StructureType = mStairStructureType,
                    PropertySettingsManager = new AC_PropertySettingsManager {
                        PropertySettings = mPropertySettings
                    }
                };
            }
            // Takes Favorite, LibPart and StructureType from a non-null value; a null value
            // changes nothing.
            set {
                if(value != null) {
                    mFavorite = value.Favorite;
                    mLibPart = value.LibPart;
                    mStairStructureType = value.StructureType;
                }
            }
        }

        public Version Version => mVersion;
        #endregion

        #region Constructors

        /// <summary>
        /// Role is fixed to Landing here, and the structure type stays null until Settings assigns
        /// one.
        /// </summary>
        public AC_Stair_Structure_UnderSide_Landing() {
            mType = AC_Elem_Type.AC_Stair_Structure;
            mRole = AC_StairPartRole.Landing;
            mVersion = new Version("1.0.0");
        }

        /// <summary>
        /// Lets a settings object be used wherever this part is expected, as in AC_Stair's Settings
        /// setter. A null input gives null; otherwise a new Landing part takes the settings.
        /// </summary>
        public static implicit operator AC_Stair_Structure_UnderSide_Landing(
            AC_Stair_Structure_UnderSide_Landing_Settings settings) {
            if(settings != null)
                return new AC_Stair_Structure_UnderSide_Landing {Settings = settings};
            return null;
        }

        #endregion
    }

    #endregion

    #region Class   :  AC_Stair_Structure_UnderSide_Flight

    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public sealed class AC_Stair_Structure_UnderSide_Flight : AC_Stair_Structure {
        private readonly Version mVersion;

        #region Geometry

        public AC_Stair_Structure_UnderSide_Flight_Settings Settings {
            get {
                return new AC_Stair_Structure_UnderSide_Flight_Settings {
                    Favorite = mFavorite,
                    LibPart = mLibPart,
                    StructureType = mStairStructureType,
                    PropertySettingsManager = new AC_PropertySettingsManager {
                        PropertySettings = mPropertySettings
                    }
                };
            }
            set {
                if(value != null) {
                    mFavorite = value.Favorite;
                    mLibPart = value.LibPart;
                    mStairStructureType = value.StructureType;
                }
            }
        }

        public Version Version => mVersion;
        #endregion

        #region Constructors

        public AC_Stair_Structure_UnderSide_Flight() {
            mType = AC_Elem_Type.AC_Stair_Structure;
            // Role is fixed to Flight; Settings cannot change it.
            mRole = AC_StairPartRole.Flight;
            mVersion = new Version("1.0.0");
        }

        /// <summary>
        /// Null maps to null; otherwise a new Flight part is created and its Settings setter copies
        /// the values.
        /// </summary>
        public static implicit operator AC_Stair_Structure_UnderSide_Flight(
            AC_Stair_Structure_UnderSide_Flight_Settings settings) {
            if(settings != null)
                return new AC_Stair_Structure_UnderSide_Flight {Settings = settings};
            return null;
        }

        #endregion
    }

    #endregion

    #region Class   :  AC_Stair_Structure_Stringers_Landing

    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public sealed class AC_Stair_Structure_Stringers_Landing : AC_Stair_Structure {
        private readonly Version mVersion;

        #region Geometry

        public AC_Stair_Structure_Stringers_Landing_Settings Settings {
            get {
                return new AC_Stair_Structure_Stringers_Landing_Settings {
                    Favorite = mFavorite,
                    LibPart = mLibPart,
                    StructureType = mStairStructureType,
                    PropertySettingsManager = new AC_PropertySettingsManager {
                        PropertySettings = mPropertySettings
                    }
                };
            }
            set {
                if(value != null) {
                    mFavorite = value.Favorite;
                    mLibPart = value.LibPart;
                    mStairStructureType = value.StructureType;
                }
            }
        }

        public Version Version => mVersion;
        #endregion

        #region Constructors

        public AC_Stair_Structure_Stringers_Landing() {
            mType = AC_Elem_Type.AC_Stair_Structure;
            // Preset to stringers. When the part is built through the implicit conversion, the
            // Settings setter replaces this with the settings' StructureType, even when that is
            // null.
            mStairStructureType = AC_Stair_Structure_Type.AC_Stair_Stringers;
            mRole = AC_StairPartRole.Landing;
            mVersion = new Version("1.0.0");
        }

        /// <summary>
        /// Null maps to null; otherwise a new Landing stringer receives the settings through its
        /// setter.
        /// </summary>
        public static implicit operator AC_Stair_Structure_Stringers_Landing(
            AC_Stair_Structure_Stringers_Landing_Settings settings) {
            if(settings != null)
                return new AC_Stair_Structure_Stringers_Landing {Settings = settings};
            return null;
        }

        #endregion
    }

    #endregion

    #region Class   :  AC_Stair_Structure_Stringers_Flight

    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public sealed class AC_Stair_Structure_Stringers_Flight : AC_Stair_Structure {
        private readonly Version mVersion;

        #region Geometry

        public AC_Stair_Structure_Stringers_Flight_Settings Settings {
            get {
                return new AC_Stair_Structure_Stringers_Flight_Settings {
                    Favorite = mFavorite,
                    LibPart = mLibPart,
                    StructureType = mStairStructureType,
                    PropertySettingsManager = new AC_PropertySettingsManager {
                        PropertySettings = mPropertySettings
                    }
                };
            }
            set {
                if(value != null) {
                    mFavorite = value.Favorite;
                    mLibPart = value.LibPart;
                    mStairStructureType = value.StructureType;
                }
            }
        }

        public Version Version => mVersion;
        #endregion

        #region Constructors

        public AC_Stair_Structure_Stringers_Flight() {
            mType = AC_Elem_Type.AC_Stair_Structure;
            // Same preset as the landing stringer, overwritten in the same way when Settings is
            // assigned.
            mStairStructureType = AC_Stair_Structure_Type.AC_Stair_Stringers;
            mRole = AC_StairPartRole.Flight;
            mVersion = new Version("1.0.0");
        }

        /// <summary>
        /// Null maps to null; otherwise a new Flight stringer is created and its Settings are
        /// applied.
        /// </summary>
        public static implicit operator AC_Stair_Structure_Stringers_Flight(
            AC_Stair_Structure_Stringers_Flight_Settings settings) {
            if(settings != null)
                return new AC_Stair_Structure_Stringers_Flight {Settings = settings};
            return null;
        }

        #endregion
    }

    #endregion

    #region Class   :  AC_Stair_Riser

    /// <summary>
    /// Riser part. Unlike the structure parts, its role is held in its own field and travels inside
    /// its settings.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract()]
    public sealed class AC_Stair_Riser : AC_Elem_GDL {
        private readonly Version mVersion;

        [System.Runtime.Serialization.DataMember(Name = "Role")]
        private AC_StairPartRole mRole;

        public AC_StairPartRole Role {
            get { return mRole; }
            set { mRole = value; }
        }

        #region Geometry

        public AC_Stair_Riser_Settings Settings {
            get {
                return new AC_Stair_Riser_Settings {
                    Role = mRole,
                    Favorite = mFavorite,
                    LibPart = mLibPart,
                    PropertySettingsManager = new AC_PropertySettingsManager {
                        PropertySettings = mPropertySettings
                    }
                };
            }
            // Role is taken from the settings here, so one class serves both flight and landing
            // risers.
            set {
                if(value != null) {
                    mRole = value.Role;
                    mLibPart = value.LibPart;
                    mFavorite = value.Favorite;
                }
            }
        }

        public Version Version => mVersion;
        #endregion

        #region Constructors

        /// <summary>
        /// Role is not set here, so it keeps the enum's default until Settings or Role assigns one.
        /// </summary>
        public AC_Stair_Riser() {
            mType = AC_Elem_Type.AC_Stair_Riser;
            mVersion = new Version("1.0.0");
        }

        /// <summary>
        /// Null maps to null; otherwise a new riser takes its role and values from the settings.
        /// </summary>
        public static implicit operator AC_Stair_Riser(AC_Stair_Riser_Settings settings) {
            if(settings != null)
                return new AC_Stair_Riser {Settings = settings};
            return null;
        }

        #endregion
    }

    #endregion

    #region Class   :  AC_Stair_Tread

    /// <summary>
    /// Tread part, built the same way as the riser: the role is serialized and carried in its
    /// settings.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public sealed class AC_Stair_Tread : AC_Elem_GDL {
        private readonly Version mVersion;

        [System.Runtime.Serialization.DataMember(Name = "Role")]
        private AC_StairPartRole mRole;

        public AC_StairPartRole Role {
            get { return mRole; }
            set { mRole = value; }
        }

        #region Geometry

        public AC_Stair_Tread_Settings Settings {
            get {
                return new AC_Stair_Tread_Settings {
                    Role = mRole,
                    Favorite = mFavorite,
                    LibPart = mLibPart,
                    PropertySettingsManager = new AC_PropertySettingsManager {
                        PropertySettings = mPropertySettings
                    }
                };
            }
            // A non-null value sets role, library part and favorite; a null value keeps the
            // current ones.
            set {
                if(value != null) {
                    mRole = value.Role;
                    mLibPart = value.LibPart;
                    mFavorite = value.Favorite;
                }
            }
        }

        public Version Version => mVersion;
        #endregion

        #region Constructors

        /// <summary>
        /// As for the riser, the role keeps its default until assigned.
        /// </summary>
        public AC_Stair_Tread() {
            mType = AC_Elem_Type.AC_Stair_Tread;
            mVersion = new Version("1.0.0");
        }

        /// <summary>
        /// This conversion is what AC_Stair's setter relies on when it assigns FlightTread and
        /// LandingTread.
        /// </summary>
        public static implicit operator AC_Stair_Tread(AC_Stair_Tread_Settings settings) {
            if(settings != null)
                return new AC_Stair_Tread {Settings = settings};
            return null;
        }

        #endregion
    }

    #endregion

    #region Class   :  AC_Railing_Toprail

    /// <summary>
    /// Railing library part. It and the six classes after it share one pattern: favorite, library
    /// part and property settings in the getter, and an implicit conversion from the settings type.
    /// They differ only in the element type their constructor sets.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public sealed class AC_Railing_Toprail : AC_Elem_GDL {
        private readonly Version mVersion;

        #region Geometry

        public AC_Railing_Toprail_Settings Settings {
            get {
                return new AC_Railing_Toprail_Settings {
                    Favorite = mFavorite,
                    LibPart = mLibPart,
                    PropertySettingsManager = new AC_PropertySettingsManager {
                        PropertySettings = mPropertySettings
                    }
                };
            }
            // Copies the library part and favorite from a non-null value; a null value keeps both.
            set {
                if(value != null) {
                    mLibPart = value.LibPart;
                    mFavorite = value.Favorite;
                }
            }
        }

        public Version Version => mVersion;
        #endregion

        #region Constructors

        /// <summary>
        /// Sets the element type and a 1.0.0 version; the library part stays unset until Settings
        /// is assigned.
        /// </summary>
        public AC_Railing_Toprail() {
            mType = AC_Elem_Type.AC_Railing_Toprail;
            mVersion = new Version("1.0.0");
        }

        /// <summary>
        /// Null maps to null; otherwise a new top rail receives the settings.
        /// </summary>
        public static implicit operator AC_Railing_Toprail(AC_Railing_Toprail_Settings settings) {
            if(settings != null)
                return new AC_Railing_Toprail {Settings = settings};
            return null;
        }

        #endregion
    }

    #endregion

    #region Class   :  AC_Railing_Handrail

    /// <summary>
    /// Handrail part, built on the same pattern as the top rail.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public sealed class AC_Railing_Handrail : AC_Elem_GDL {
        private readonly Version mVersion;

        #region Geometry

        public AC_Railing_Handrail_Settings Settings {
            get {
                return new AC_Railing_Handrail_Settings {
                    Favorite = mFavorite,
                    LibPart = mLibPart,
                    PropertySettingsManager = new AC_PropertySettingsManager {
                        PropertySettings = mPropertySettings
                    }
                };
            }
            set {
                if(value != null) {
                    mLibPart = value.LibPart;
                    mFavorite = value.Favorite;
                }
            }
        }

        public Version Version => mVersion;
        #endregion

        #region Constructors

        public AC_Railing_Handrail() {
            mType = AC_Elem_Type.AC_Railing_Handrail;
            mVersion = new Version("1.0.0");
        }

        /// <summary>
        /// Null maps to null; otherwise a new handrail receives the settings through its setter.
        /// </summary>
        public static implicit operator AC_Railing_Handrail(AC_Railing_Handrail_Settings settings) {
            if(settings != null)
                return new AC_Railing_Handrail {Settings = settings};
            return null;
        }

        #endregion
    }

    #endregion

    #region Class   :  AC_Railing_Rail

    /// <summary>
    /// Rail part, built on the same pattern as the top rail.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public sealed class AC_Railing_Rail : AC_Elem_GDL {
        private readonly Version mVersion;

        #region Geometry

        public AC_Railing_Rail_Settings Settings {
            get {
                return new AC_Railing_Rail_Settings {
                    Favorite = mFavorite,
                    LibPart = mLibPart,
                    PropertySettingsManager = new AC_PropertySettingsManager {
                        PropertySettings = mPropertySettings
                    }
                };
            }
            set {
                if(value != null) {
                    mLibPart = value.LibPart;
                    mFavorite = value.Favorite;
                }
            }
        }

        public Version Version => mVersion;
        #endregion

        #region Constructors

        public AC_Railing_Rail() {
            mType = AC_Elem_Type.AC_Railing_Rail;
            mVersion = new Version("1.0.0");
        }

        /// <summary>
        /// Null maps to null; otherwise a new rail receives the settings.
        /// </summary>
        public static implicit operator AC_Railing_Rail(AC_Railing_Rail_Settings settings) {
            if(settings != null)
                return new AC_Railing_Rail {Settings = settings};
            return null;
        }

        #endregion
    }

    #endregion

    #region Class   :  AC_Railing_Post

    /// <summary>
    /// Post part, built on the same pattern as the top rail.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public sealed class AC_Railing_Post : AC_Elem_GDL {
        private readonly Version mVersion;

        #region Geometry

        public AC_Railing_Post_Settings Settings {
            get {
                return new AC_Railing_Post_Settings {
                    Favorite = mFavorite,
                    LibPart = mLibPart,
                    PropertySettingsManager = new AC_PropertySettingsManager {
                        PropertySettings = mPropertySettings
                    }
                };
            }
            set {
                if(value != null) {
                    mLibPart = value.LibPart;
                    mFavorite = value.Favorite;
                }
            }
        }

        public Version Version => mVersion;
        #endregion

        #region Constructors

        public AC_Railing_Post() {
            mType = AC_Elem_Type.AC_Railing_Post;
            mVersion = new Version("1.0.0");
        }

        /// <summary>
        /// Null maps to null; otherwise a new post is created with the given settings.
        /// </summary>
        public static implicit operator AC_Railing_Post(AC_Railing_Post_Settings settings) {
            if(settings != null)
                return new AC_Railing_Post {Settings = settings};
            return null;
        }

        #endregion
    }

    #endregion

    #region Class   :  AC_Railing_InnerPost

    /// <summary>
    /// Inner post part, built on the same pattern as the top rail.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public sealed class AC_Railing_InnerPost : AC_Elem_GDL {
        private readonly Version mVersion;

        #region Geometry

        public AC_Railing_InnerPost_Settings Settings {
            get {
                return new AC_Railing_InnerPost_Settings {
                    Favorite = mFavorite,
                    LibPart = mLibPart,
                    PropertySettingsManager = new AC_PropertySettingsManager {
                        PropertySettings = mPropertySettings
                    }
                };
            }
            set {
                if(value != null) {
                    mLibPart = value.LibPart;
                    mFavorite = value.Favorite;
                }
            }
        }

        public Version Version => mVersion;
        #endregion

        #region Constructors

        public AC_Railing_InnerPost() {
            mType = AC_Elem_Type.AC_Railing_InnerPost;
            mVersion = new Version("1.0.0");
        }

        /// <summary>
        /// Null maps to null; otherwise a new inner post receives the settings.
        /// </summary>
        public static implicit operator AC_Railing_InnerPost(AC_Railing_InnerPost_Settings settings) {
            if(settings != null)
                return new AC_Railing_InnerPost {Settings = settings};
            return null;
        }

        #endregion
    }

    #endregion

    #region Class   :  AC_Railing_Baluster

    /// <summary>
    /// Baluster part, built on the same pattern as the top rail.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public sealed class AC_Railing_Baluster : AC_Elem_GDL {
        private readonly Version mVersion;

        #region Geometry

        public AC_Railing_Baluster_Settings Settings {
            get {
                return new AC_Railing_Baluster_Settings {
                    Favorite = mFavorite,
                    LibPart = mLibPart,
                    PropertySettingsManager = new AC_PropertySettingsManager {
                        PropertySettings = mPropertySettings
                    }
                };
            }
            set {
                if(value != null) {
                    mLibPart = value.LibPart;
                    mFavorite = value.Favorite;
                }
            }
        }

        public Version Version => mVersion;
        #endregion

        #region Constructors

        public AC_Railing_Baluster() {
            mType = AC_Elem_Type.AC_Railing_Baluster;
            mVersion = new Version("1.0.0");
        }

        /// <summary>
        /// Null maps to null; otherwise a new baluster receives the settings.
        /// </summary>
        public static implicit operator AC_Railing_Baluster(AC_Railing_Baluster_Settings settings) {
            if(settings != null)
                return new AC_Railing_Baluster {Settings = settings};
            return null;
        }

        #endregion
    }

    #endregion

    #region Class   :  AC_Railing_Panel

    /// <summary>
    /// Panel part, the last railing part on the same pattern as the top rail.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public sealed class AC_Railing_Panel : AC_Elem_GDL {
        private readonly Version mVersion;

        #region Geometry

        public AC_Railing_Panel_Settings Settings {
            get {
                return new AC_Railing_Panel_Settings {
                    Favorite = mFavorite,
                    LibPart = mLibPart,
                    PropertySettingsManager = new AC_PropertySettingsManager {
                        PropertySettings = mPropertySettings
                    }
                };
            }
            set {
                if(value != null) {
                    mLibPart = value.LibPart;
                    mFavorite = value.Favorite;
                }
            }
        }

        public Version Version => mVersion;
        #endregion

        #region Constructors

        public AC_Railing_Panel() {
            mType = AC_Elem_Type.AC_Railing_Panel;
            mVersion = new Version("1.0.0");
        }

        /// <summary>
        /// Null maps to null; otherwise a new panel is created and its Settings setter copies the
        /// library part and favorite.
        /// </summary>
        public static implicit operator AC_Railing_Panel(AC_Railing_Panel_Settings settings) {
            if(settings != null)
                return new AC_Railing_Panel {Settings = settings};
            return null;
        }

        #endregion
    }

    #endregion
}
