/*
 * A ruled shell element on ShellManaged, reported as EXTENDEDTYPE_SHELLRULED. It holds beginning
 * and end TransContainer planes, a 2D polyline for each, and an optional smoothing flag. Its copy
 * constructor relies on the ShellManaged chain to build a new transformation container, and
 * assigns its own five fields directly. CloneForTransform turns that copy into a detached element
 * by clearing index, state and guids.
 */
using System;

namespace GrassHopperConnection
{
    public class RuledShellManaged : ShellManaged
    {
        public RuledShellManaged(string componentGuid, string ACElementGuid, int index) : base(componentGuid, ACElementGuid, index) { }

        public RuledShellManaged(RuledShellManaged other) : base(other)
		{
			// Both planes are assigned rather than constructed anew, unlike the base plane that
			// ShellManaged's copy constructor rebuilds.
			mBegPlane  = other.mBegPlane;
			mEndPlane  = other.mEndPlane;
			mBegPoly   = other.mBegPoly;
			mEndPoly   = other.mEndPoly;
			mIsSmoothMethod = other.mIsSmoothMethod;
		}

        public RuledShellManaged() {}

        public override ElementType Type
        {
            get
            {
				return ElementType.EXTENDEDTYPE_SHELLRULED;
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
		/// This is stored separately from the Transformation container inherited from ShellManaged.
		/// </summary>
		public TransContainer BegPlane
		{
			get {return this.mBegPlane;}
			set {this.mBegPlane = value;}
		}

		public TransContainer EndPlane
		{
			get {return this.mEndPlane;}
			set {this.mEndPlane = value;}
		}

		public PolyLine2DManaged BegPoly
		{
			get {return this.mBegPoly;}
			set {this.mBegPoly = value;}
		}

		public PolyLine2DManaged EndPoly
		{
			get {return this.mEndPoly;}
			set {this.mEndPoly = value;}
		}

		/// <summary>
		/// A nullable bool, so an unset flag reads null rather than false.
		/// </summary>
		public bool? IsSmoothMethod
		{
			get {return this.mIsSmoothMethod;}
			set {this.mIsSmoothMethod = value;}
		}

		/// <summary>
		/// Returns a detached copy. Index -1, Cloned state and empty guids keep it from being taken
		/// for the shell it was copied from.
		/// </summary>
		public override ITransformable CloneForTransform()
        {
            RuledShellManaged deep = new RuledShellManaged(this);

            deep.Index         = -1;
            deep.State         = GenericElemState.Cloned;
            deep.ComponentGuid = String.Empty;
            deep.ACElementGuid = String.Empty;

            return deep;
        }

        //--------------------------------------------------------
        private TransContainer   mBegPlane;
		private TransContainer	 mEndPlane;
		private PolyLine2DManaged 	mBegPoly;
		private PolyLine2DManaged	mEndPoly;
		private bool?				mIsSmoothMethod;
    }
}
