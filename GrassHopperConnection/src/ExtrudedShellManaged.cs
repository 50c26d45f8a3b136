/*
 * Holds the data for an extruded shell element on top of ShellManaged and reports itself as
 * EXTENDEDTYPE_SHELLEXTRUSION. It adds an extrusion length, a 2D profile polyline, a shape
 * direction and three optional angles. The copy constructor first runs the ShellManaged chain,
 * which builds a new transformation container when the source has one. It then assigns its own six
 * fields from the source. CloneForTransform starts from that copy and then detaches it from the
 * source element.
 */
using System;

namespace GrassHopperConnection
{
    public class ExtrudedShellManaged : ShellManaged
    {
        /// <summary>
        /// The index and both guid strings are passed unchanged through ShellManaged and
        /// ShellBaseManaged to GenericElementManaged.
        /// </summary>
        public ExtrudedShellManaged(string componentGuid, string ACElementGuid, int index) : base(componentGuid, ACElementGuid, index) { }

        public ExtrudedShellManaged(ExtrudedShellManaged other) : base(other)
		{
			// These six fields are plain assignments from other. Unlike the polyline in
			// HatchManaged or PlaneRoofManaged, no new PolyLine2DManaged is constructed here.
			mExtrusionLength = other.mExtrusionLength;
			mPolyLine        = other.mPolyLine;
			mShapeDirection  = other.mShapeDirection;
			mDistortionAng   = other.mDistortionAng;
			mBegPlaneTilt    = other.mBegPlaneTilt;
			mEndPlaneTilt    = other.mEndPlaneTilt;
		}

        public ExtrudedShellManaged() {}

        public override ElementType Type
        {
            get
            {
				return ElementType.EXTENDEDTYPE_SHELLEXTRUSION;
            }
        }

		/// <summary>
		/// This is fixed at 1.0.0. It is declared virtual without override, so it hides the Version
		/// of ShellManaged rather than overriding it.
		/// </summary>
		public virtual Version Version
        {
            get
            {
				return new Version(1, 0, 0);
            }
        }

        /// <summary>
        /// A plain double, so a new shell reads 0 here until a length is set.
        /// </summary>
        public double ExtrusionLength
        {
            get			{return this.mExtrusionLength;}
            set			{this.mExtrusionLength = value;}
        }

		public PolyLine2DManaged Polyline
		{
			get	        {return this.mPolyLine;}
			set	        {this.mPolyLine = value;}
		}

		public Point2DManaged ShapeDirection
		{
			get			{return this.mShapeDirection;}
			set			{this.mShapeDirection = value;}
		}

		/// <summary>
		/// The three angles are Nullable&lt;double&gt; and keep null as null, while ExtrusionLength
		/// is a plain double that stays 0 when never set.
		/// </summary>
		public double? DistortionAng
		{
			get			{return this.mDistortionAng;}
			set			{this.mDistortionAng = value;}
		}

		public double? BegPlaneTilt
		{
			get			{return this.mBegPlaneTilt;}
			set			{this.mBegPlaneTilt = value;}
		}

		public double? EndPlaneTilt
		{
			get			{return this.mEndPlaneTilt;}
			set			{this.mEndPlaneTilt = value;}
		}

		/// <summary>
		/// Returns a detached copy. Index -1, Cloned state and empty guids keep it from being taken
		/// for the shell it was copied from.
		/// </summary>
		public override ITransformable CloneForTransform()
        {
            ExtrudedShellManaged deep = new ExtrudedShellManaged(this);

            deep.Index         = -1;
            deep.State         = GenericElemState.Cloned;
            deep.ComponentGuid = String.Empty;
            deep.ACElementGuid = String.Empty;

            return deep;
        }

        //--------------------------------------------------------
        private double                 			mExtrusionLength;
		private PolyLine2DManaged  				mPolyLine;
		private Point2DManaged 					mShapeDirection;
		private double?							mDistortionAng;
		private double?							mBegPlaneTilt;
		private double?							mEndPlaneTilt;
    }
}
