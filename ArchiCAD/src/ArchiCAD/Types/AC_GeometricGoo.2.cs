/*
 * Adds a cached bounding box and a guarded preview step to Grasshopper geometric goo.
 * GeneratePreview runs CreatePreview only when the element is valid and synchronized, and any
 * failure in it clears the cache.
 */
using ArchiCAD.Base;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using System;

namespace ArchiCAD.Types {
    public abstract partial class AC_GeometricGoo<T> : GH_GeometricGoo<T>, IAC_GeometricGoo
        where T : class, ArchiCAD.Base.IAC_Elem
    {
        protected AC_GeometricGoo()
        {
            mBoundingBox = BoundingBox.Unset;
        }

        protected AC_GeometricGoo(T elem) : base(elem)
        {
            mBoundingBox = BoundingBox.Unset;
        }

        /// <summary>
        /// This is BoundingBox.Unset after construction and after each ClearAcCaches.
        /// </summary>
        public override BoundingBox Boundingbox => mBoundingBox;

        public bool IsAcGeometryLoaded => IsValid && IsSynchronized;

        protected virtual void ClearAcCaches()
        {
            mBoundingBox = BoundingBox.Unset;
        }

        protected virtual void CreatePreview()
        {
        }

        /// <summary>
        /// Clears the ArchiCAD-side cache before the Grasshopper base caches.
        /// </summary>
        public override void ClearCaches()
        {
            ClearAcCaches();
            base.ClearCaches();
        }

        public bool GeneratePreview()
        {
            if (!IsAcGeometryLoaded)
            {
                return false;
            }

            try
            {
                CreatePreview();
            }
            catch (Exception)
            {
                ClearAcCaches();
            }

            // Returns true whenever the preview was attempted, even if CreatePreview threw and the
            // cache was cleared.
            return true;
        }
    }
}
