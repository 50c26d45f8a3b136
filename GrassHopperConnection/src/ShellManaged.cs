/*
 * The abstract base for shells that carry a TransContainer as their Transformation. It adds that
 * container to ShellBaseManaged, and its copy constructor constructs a new container whenever the
 * source has one.
 */
using System;

namespace GrassHopperConnection
{
    public abstract class ShellManaged : ShellBaseManaged, IShellManaged
    {
        public ShellManaged(string componentGuid, string ACElementGuid, int index) : base(componentGuid, ACElementGuid, index) { }

        /// <summary>
        /// The transformation container is duplicated, so transforming the copy leaves the source
        /// in place.
        /// </summary>
        public ShellManaged(ShellManaged other) : base(other)
		{
			// A null source container stays null, so the TransContainer copy constructor is never
			// given null.
			mBasePlane = other.mBasePlane != null ? new TransContainer(other.mBasePlane) : null;
		}

        public ShellManaged() {}

		public virtual Version Version
		{
			get
			{
				return new Version(1, 0, 0);
			}
		}
 
		public virtual TransContainer Transformation
		{
			get {return this.mBasePlane;}
			set {this.mBasePlane = value;}
		}

        /// <summary>
        /// Returns this instance, not a copy. ExtrudedShellManaged, RevolvedShellManaged and
        /// RuledShellManaged each override it to return a detached copy.
        /// </summary>
        public override ITransformable CloneForTransform()
        {
            return this;
        }

        // -------------------------------------------------------------------
		protected TransContainer mBasePlane;

        public abstract override ElementType Type { get; }  
    }
}
