/*
 * A revolved shell element on ShellManaged, reported as EXTENDEDTYPE_SHELLREVOLVED. It holds an
 * axis-base TransContainer, a 2D profile polyline, optional revolution, start and distortion
 * angles, and a distortion vector. Its copy constructor first runs the ShellManaged chain, which
 * builds a new transformation container when the source has one. It then assigns its own six
 * fields from the source. CloneForTransform takes that copy and clears index, state and guids.
 */
using System;

namespace GrassHopperConnection
{
    public class RevolvedShellManaged : ShellManaged
    {
        public RevolvedShellManaged(string componentGuid, string ACElementGuid, int index) : base(componentGuid, ACElementGuid, index) { }

        public RevolvedShellManaged(RevolvedShellManaged other) : base(other)
		{
			// mAxisBase is assigned directly. Only the inherited Transformation container gets a
			// new TransContainer in ShellManaged's copy constructor.
			mAxisBase    = other.mAxisBase;
			mPolyLine    = other.mPolyLine;
			mRevAng      = other.mRevAng;
			mBegAngle    = other.mBegAngle;
			mDistortionAng = other.mDistortionAng;
			mDistortionVec = other.mDistortionVec;
		}

        public RevolvedShellManaged() {}

        public override ElementType Type
        {
            get
            {
				return ElementType.EXTENDEDTYPE_SHELLREVOLVED;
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
		/// This container is kept separately from Transformation, the container inherited from
		/// ShellManaged.
		/// </summary>
		public TransContainer AxisBase
		{
			get	        {return this.mAxisBase;}
			set	        {this.mAxisBase = value;}
		}

		public PolyLine2DManaged PolyLine
		{
			get	        {return this.mPolyLine;}
			set	        {this.mPolyLine = value;}
		}

		/// <summary>
		/// The three angles are Nullable&lt;double&gt;, so a new shell reads null here until they
		/// are set.
		/// </summary>
		public double? RevAng
		{
			get	        {return this.mRevAng;}
			set	        {this.mRevAng = value;}
		}

		public double? DistortionAng
		{
			get	        {return this.mDistortionAng;}
			set	        {this.mDistortionAng = value;}
		}

		public double? BegAngle
		{
			get			{return this.mBegAngle;}
			set			{this.mBegAngle = value;}
		}

		public Point2DManaged DistortionVec
		{
			get			{return this.mDistortionVec;}
			set			{this.mDistortionVec = value;}
		}

		/// <summary>
		/// Returns a detached copy. Index -1, Cloned state and empty guids keep it from being taken
		/// for the shell it was copied from.
		/// </summary>
		public override ITransformable CloneForTransform()
        {
            RevolvedShellManaged deep = new RevolvedShellManaged(this);

            deep.Index         = -1;
            deep.State         = GenericElemState.Cloned;
            deep.ComponentGuid = String.Empty;
            deep.ACElementGuid = String.Empty;

            return deep;
        }

        //--------------------------------------------------------
        private TransContainer                  mAxisBase;
		private PolyLine2DManaged  				mPolyLine;
		private double?							mRevAng;
		private double?							mBegAngle;
		private double?							mDistortionAng;
		private Point2DManaged 					mDistortionVec;
    }
}
