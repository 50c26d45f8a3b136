/*
 * A plane roof element built on ShellBaseManaged, which supplies thickness, flip, composite,
 * building material and the IDisplayMaterial getters. It adds an outline polyline, a pivot line
 * given by a start and an end point, an angle with a sign flag, and an optional edge angle and
 * vertical flag. It reports itself as EXTENDEDTYPE_PLANEROOF. It does not derive from
 * ShellManaged, so it has no transformation container. Its copy constructor constructs new
 * polyline and pivot-point objects, and CloneForTransform detaches that copy.
 */
using System;

namespace GrassHopperConnection
{
    public class PlaneRoofManaged : ShellBaseManaged, IDisplayMaterial
    {
        public PlaneRoofManaged(string componentGuid, string ACElementGuid, int index) : base(componentGuid, ACElementGuid, index) { }

        public PlaneRoofManaged(PlaneRoofManaged other) : base(other)
		{
			// The four scalars are copied first. The polyline and both pivot points are then
			// constructed anew from the ones in other.
			this.mPosSign = other.mPosSign;
			this.mAngle   = other.mAngle;
			this.mEdgeAngle = other.mEdgeAngle;
			this.mIsVertical = other.mIsVertical;

			mPolyline = new    PolyLineManaged(other.mPolyline);
			mPivotLineStart    = new PointManaged(other.mPivotLineStart);
			mPivotLineEnd      = new PointManaged(other.mPivotLineEnd);
		}

        public PlaneRoofManaged() {}

        public override ElementType Type
        {
            get
            {
				return ElementType.EXTENDEDTYPE_PLANEROOF;
            }
        }

		/// <summary>
		/// This is fixed at 1.0.0 and hides the Version of ShellBaseManaged rather than overriding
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

		public PointManaged PivotLineStartPoint
		{
			get			{return this.mPivotLineStart;}
			set			{this.mPivotLineStart = value;}
		}

		public PointManaged PivotLineEndPoint
		{
			get			{return this.mPivotLineEnd;}
			set			{this.mPivotLineEnd = value;}
		}

		/// <summary>
		/// Angle and PosSign are plain value types, so a new roof reads 0 and false here. EdgeAngle
		/// and IsVertical start as null.
		/// </summary>
		public double Angle
		{
			get 		{return this.mAngle;}
			set			{this.mAngle = value;}
		}

		public bool PosSign
		{
			get			{return this.mPosSign;}
			set			{this.mPosSign = value;}
		}

		public double? EdgeAngle
		{
			get        {return this.mEdgeAngle;}
			set        {this.mEdgeAngle = value;}
		}

		public bool? IsVertical
		{
			get        {return this.mIsVertical;}
			set        {this.mIsVertical = value;}
		}

        /// <summary>
        /// Resets index, state and guids on a copy whose polyline and pivot points were newly
        /// constructed.
        /// </summary>
        public override ITransformable CloneForTransform()
        {
            PlaneRoofManaged deep = new PlaneRoofManaged(this);

            deep.Index         = -1;
            deep.State         = GenericElemState.Cloned;
            deep.ComponentGuid = String.Empty;
            deep.ACElementGuid = String.Empty;

            return deep;
        }

        // -------------------------------------------------------------------
        private PolyLineManaged   mPolyline;
		private PointManaged mPivotLineStart;
		private PointManaged mPivotLineEnd;
		private bool         mPosSign;
		private double       mAngle;
		private double?      mEdgeAngle;
		private bool?        mIsVertical;
    }
}
