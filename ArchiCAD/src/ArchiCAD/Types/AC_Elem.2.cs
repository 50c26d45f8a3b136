/*
 * Base Grasshopper geometric wrapper for ArchiCAD elements. It exposes the cached bounding box as
 * ClippingBox, returns the raw element to scripts, and refuses transform and morph operations.
 */
using System;
using ArchiCAD.Base;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace ArchiCAD.Types
{
    public abstract class AC_Elem<T> : AC_GeometricGoo<T>, IAC_Elem
        where T : class, ArchiCAD.Base.IAC_Elem
    {
        protected AC_Elem()
        {
        }

        protected AC_Elem(T elem) : base(elem)
        {
        }

        public BoundingBox ClippingBox => Boundingbox;

        protected override void ClearAcCaches()
        {
            base.ClearAcCaches();
        }

        protected override void CreatePreview()
        {
            base.CreatePreview();
        }

        /// <summary>
        /// Transformed boxes, morphs and transforms all throw NotSupportedException, so these
        /// elements cannot be moved or reshaped inside Grasshopper.
        /// </summary>
        public override BoundingBox GetBoundingBox(Transform xform)
        {
            throw new NotSupportedException();
        }

        public override IGH_GeometricGoo Morph(SpaceMorph xmorph)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Scripts receive the wrapped element itself, not this wrapper.
        /// </summary>
        public override object ScriptVariable()
        {
            return Value;
        }

        public override IGH_GeometricGoo Transform(Transform xform)
        {
            throw new NotSupportedException();
        }
    }
}
