/*
 * Shows a Base.AC_Spline in Grasshopper as a single curve. CreatePreview caches the element's
 * Spline curve and its bounding box. Wire drawing and baking read that cached curve, and clearing
 * the caches removes it, so bake and draw do nothing until the preview is rebuilt.
 */
using System;
using System.Drawing;

using JetBrains.Annotations;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;

using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
    public sealed class AC_Spline : AC_Elem<Base.AC_Spline>
    {
        public AC_Spline () { }

        public override string TypeDescription => Resources.Resources.AC_Spline_Type_Description;
        public override string TypeName => Resources.Resources.AC_Spline_Type_Name;

        /// <summary>
        /// The preview curve is the only cache this type keeps, and it is released only when
        /// IsAcGeometryLoaded is true. After that, BakeGeometry reports failure.
        /// </summary>
        protected override void ClearAcCaches ()
        {
            if ( IsAcGeometryLoaded ) {
                mPreviewCurve = null;
            }

            base.ClearAcCaches ();
        }

        /// <summary>
        /// Value.Spline must be non-null because the bounding box is read from it immediately. The
        /// inaccurate box trades tightness for speed.
        /// </summary>
        protected override void CreatePreview ()
        {
            mPreviewCurve = Value.Spline;
            mBoundingBox = mPreviewCurve.GetBoundingBox ( accurate: false );
        }

        /// <summary>
        /// Adds the cached curve to the Rhino document with the given attributes and returns its
        /// id. Without a cached curve, it returns false and Guid.Empty.
        /// </summary>
        public override bool BakeGeometry ( RhinoDoc doc, ObjectAttributes att, out Guid objGuid )
        {
            if ( mPreviewCurve != null ) {
                objGuid = doc.Objects.AddCurve ( mPreviewCurve, att );
                return true;
            }
            objGuid = Guid.Empty;
            return false;
        }

        /// <summary>
        /// This is left empty because the spline preview consists only of wires.
        /// </summary>
        public override void DrawViewportMeshes ( GH_PreviewMeshArgs args ) { }

        /// <summary>
        /// Draws the cached curve in Grasshopper's preview colour and thickness, and draws nothing
        /// until CreatePreview has run.
        /// </summary>
        public override void DrawViewportWires ( GH_PreviewWireArgs args )
        {
            if ( mPreviewCurve != null ) {
                args.Pipeline.DrawCurve ( mPreviewCurve, args.Color, args.Thickness );
            }
        }
    }
}
