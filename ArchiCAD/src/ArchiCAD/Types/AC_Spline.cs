/*
 * Wraps a Base.AC_Spline as a Grasshopper element previewed and baked as a single curve.
 * CreatePreview stores GenerateCurvePreview's curve in mPreviewCurve and replaces mBoundingBox
 * with its box; draw, bake and cast read that field and produce nothing useful while it is null.
 * Morph and Transform start from Value.Spline and return a GH_Curve. ClearAcCaches drops the curve
 * only while IsSynchronized is true.
 */
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;
using System;
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
    /// <summary>
    /// Wrapper Class for AC_Spline Grasshopper "Elements"<para/>
    /// This class creates the grasshopper element <br/>
    /// </summary>
    public sealed class AC_Spline : AC_Elem<Base.AC_Spline>
    {
        private Curve mPreviewCurve = null;

        #region IGH_Element Implementation
        public override string TypeDescription =>
            Resources.Resources.AC_Spline_Type_Description;
            
        public override string TypeName =>
            Resources.Resources.AC_Spline_Type_Name;
        #endregion

        #region Constructors
        public AC_Spline() { }
        public AC_Spline(Base.AC_Spline elem) : base(elem) { }
        #endregion

        #region Class Methods
        protected override void ClearAcCaches()
        {
            if (IsSynchronized) { mPreviewCurve = null; }
            base.ClearAcCaches();
        }

        protected override void CreatePreview() {
            mPreviewCurve = Value.GenerateCurvePreview();
            // Assigned rather than unioned, so the box is exactly this curve's own.
            mBoundingBox = mPreviewCurve.GetBoundingBox(false);
        }

        public override bool BakeGeometry(RhinoDoc doc, ObjectAttributes att, out Guid objGuid)
        {
            if (mPreviewCurve != null) {
                // A single object, so its id is returned through objGuid.
                objGuid = doc.Objects.AddCurve(mPreviewCurve, att);
                return true;
            }
            objGuid = Guid.Empty;
            return false;
        }
        #endregion

        #region Casts and conversions
        public override bool CastTo<T>(ref T target)
        {
            if (typeof(T).IsAssignableFrom(typeof(GH_Curve))) {
                // The GH_Curve gets the result of AC_Utility.Object.Clone rather than
                // mPreviewCurve itself; with no preview the target is an empty GH_Curve.
                target = (T)(object)(mPreviewCurve == null ? new GH_Curve() : new GH_Curve(AC_Utility.Object.Clone<Curve>(mPreviewCurve)));
                return true;
            }
            // Non-curve targets fail without trying the base cast.
            target = default;
            return false;
        }

        public override IGH_GeometricGoo Morph(SpaceMorph xmorph)
        {
            // Works from Value.Spline, not the preview curve, and returns a plain GH_Curve instead
            // of an AC_Spline.
            var out_geo = Value.Spline;
            // Geometry SpaceMorph cannot morph passes through unchanged.
            if (SpaceMorph.IsMorphable(out_geo))
                xmorph.Morph(out_geo);
            return new GH_Curve(out_geo);
        }

        public override IGH_GeometricGoo Transform(Transform xform)
        {
            var out_geo = Value.Spline;
            out_geo.Transform(xform);
            return new GH_Curve(out_geo);
        }
        #endregion

        #region Preview render
        /// <summary>
        /// Nothing to shade; the spline draws only in the wire pass.
        /// </summary>
        public override void DrawViewportMeshes(GH_PreviewMeshArgs args) { }

        public override void DrawViewportWires(GH_PreviewWireArgs args) {
            if (mPreviewCurve != null) {
                args.Pipeline.DrawCurve(mPreviewCurve, args.Color, args.Thickness);
            }
        }
        #endregion

    }
}
