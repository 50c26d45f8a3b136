/*
 * Wraps a Base.AC_Polyline as a Grasshopper element whose preview is a set of curves from
 * GenerateCurvePreview. CreatePreview stores them in mPreviewCurve and widens mBoundingBox;
 * drawing, baking and casting all read that cache, so before it runs they draw nothing, bake
 * nothing and cast to an empty GH_Curve. Morph and Transform work from Value.Curve instead and
 * return a plain GH_Curve. ClearAcCaches drops the curves only while IsSynchronized is true.
 */
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
    /// <summary>
    /// Wrapper Class for AC_Polyline Grasshopper "Elements"<para/>
    /// This class creates the grasshopper element <br/>
    /// </summary>
    public sealed class AC_Polyline : AC_Elem<Base.AC_Polyline>
    {
        /// <summary>
        /// Curves from the last CreatePreview; null before it runs or after a synchronized clear.
        /// </summary>
        private IEnumerable<Curve> mPreviewCurve = null;

        #region IGH_Element Implementation
        public override string TypeDescription =>
            Resources.Resources.AC_Polyline_Type_Description;
            
        public override string TypeName =>
            Resources.Resources.AC_Polyline_Type_Name;
        #endregion

        #region Constructors
        public AC_Polyline() { }
        public AC_Polyline(Base.AC_Polyline elem) : base(elem) { }
        #endregion

        #region Class Methods
        protected override void ClearAcCaches() {
            if (IsSynchronized) { mPreviewCurve = null; }
            base.ClearAcCaches();
        }

        protected override void CreatePreview()
        {
            var curve = Value.GenerateCurvePreview();
            mPreviewCurve = curve;
            foreach (Curve crv in mPreviewCurve) {
                // Each curve's box is unioned into mBoundingBox, which is not reset first.
                mBoundingBox.Union(crv.GetBoundingBox(false));
            }
        }

        public override bool BakeGeometry(RhinoDoc doc, ObjectAttributes att, out Guid objGuid)
        {
            objGuid = Guid.Empty;
            if (mPreviewCurve != null) {
                // Select is deferred, so AddCurve runs inside Groups.Add as it enumerates the ids;
                // objGuid stays Guid.Empty.
                doc.Groups.Add(mPreviewCurve.Select(crv => doc.Objects.AddCurve(crv, att)));
                return true;
            }
            return false;
        }
        #endregion

        #region Casts and conversions
        public override bool CastTo<T>(ref T target)
        {
            if (typeof(T).IsAssignableFrom(typeof(GH_Curve))) {
                // Only the first preview curve is handed out; any further curves are left out of
                // this cast.
                target = (T)(object)(mPreviewCurve == null ? new GH_Curve() : new GH_Curve(mPreviewCurve.First()));
                return true;
            }
            // Other target types fail here without falling back to the base cast.
            target = default;
            return false;
        }

        public override IGH_GeometricGoo Morph(SpaceMorph xmorph)
        {
            // Starts from Value.Curve, not the cached preview, and the result is a GH_Curve rather
            // than an AC_Polyline.
            var out_geo = Value.Curve;
            // Curves SpaceMorph cannot morph are returned unchanged.
            if (SpaceMorph.IsMorphable(out_geo))
                xmorph.Morph(out_geo);
            return new GH_Curve(out_geo);
        }

        public override IGH_GeometricGoo Transform(Transform xform)
        {
            var out_geo = Value.Curve;
            out_geo.Transform(xform);
            return new GH_Curve(out_geo);
        }
        #endregion

        #region Preview render
        /// <summary>
        /// Empty on purpose: the polyline has only a wire preview.
        /// </summary>
        public override void DrawViewportMeshes(GH_PreviewMeshArgs args) { }

        public override void DrawViewportWires(GH_PreviewWireArgs args) {
            if (mPreviewCurve == null) { return; }
            foreach (Curve crv in mPreviewCurve) {
                args.Pipeline.DrawCurve(crv, args.Color, args.Thickness);
            }
        }
        #endregion

    }
}
