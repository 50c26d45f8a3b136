using System;

namespace GrassHopperConnection
{
    /// <summary>
    /// Shell made by extruding a 2D profile polyline along a length, with an optional distortion
    /// angle and tilts for the start and end planes.
    /// </summary>
    public class ExtrudedShellManaged : ShellManaged
    {
        public ExtrudedShellManaged(string componentGuid, string ACElementGuid, int index) : base(componentGuid, ACElementGuid, index) { }

        /// <summary>
        /// The profile polyline and the shape direction are shared with the source, not copied, so
        /// editing one changes the other.
        /// </summary>
        public ExtrudedShellManaged(ExtrudedShellManaged other) : base(other)
		{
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

		public virtual Version Version
        {
            get
            {
				return new Version(1, 0, 0);
            }
        }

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
		/// Null leaves the distortion angle and the plane tilts unset, which is not the same as
		/// zero.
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
		/// Returns itself, so a transform acts on this shell and keeps its identity.
		/// </summary>
		public override ITransformable CloneForTransform()
        {
            return this;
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
