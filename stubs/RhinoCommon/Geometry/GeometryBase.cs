// Stand-in for RhinoCommon (the CAD host's API): the base of every geometry object.
using System;

namespace Rhino.Geometry
{
    public abstract class GeometryBase : IDisposable
    {
        public virtual bool IsValid => true;

        public abstract bool Transform(Transform xform);

        public abstract GeometryBase Duplicate();

        public abstract BoundingBox GetBoundingBox(bool accurate);

        public BoundingBox GetBoundingBox(Transform xform)
        {
            var copy = Duplicate();
            copy.Transform(xform);
            return copy.GetBoundingBox(true);
        }

        /// <summary>The box of the geometry in the plane's coordinates.</summary>
        public BoundingBox GetBoundingBox(Plane plane) => GetBoundingBox(Geometry.Transform.ChangeBasis(Plane.WorldXY, plane));

        public void Dispose() { }
    }
}
