/*
 * Wraps a Base.AC_Text as a Grasshopper element shown through a Rhino TextEntity. CreatePreview
 * stores GenerateTextPreview's entity and sets mBoundingBox to its box; drawing, baking and the
 * string cast use that entity, and while it is null they draw nothing, return Guid.Empty or defer
 * to the base cast. ClearAcCaches drops the entity only while IsSynchronized is true.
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
    /// Wrapper Class for AC_Text Grasshopper "Elements"<para/>
    /// This class creates the grasshopper element <br/>
    /// </summary>
    public sealed class AC_Text : AC_Elem<Base.AC_Text>
    {
        /// <summary>
        /// Entity from the last CreatePreview; null before it runs or after a synchronized cache
        /// clear.
        /// </summary>
        private TextEntity mPreviewText = null;

        #region IGH_Element Implementation
        public override string TypeDescription =>
            Resources.Resources.AC_Text_Type_Description;
            
        public override string TypeName =>
            Resources.Resources.AC_Text_Type_Name;
        #endregion

        #region Constructors
        public AC_Text() { }
        public AC_Text(Base.AC_Text elem) : base(elem) { }
        #endregion

        #region Class Methods
        protected override void ClearAcCaches()
        {
            if (IsSynchronized) { mPreviewText = null; }
            base.ClearAcCaches();
        }

        protected override void CreatePreview() {
            mPreviewText = Value.GenerateTextPreview();
            // Replaces the box instead of widening it.
            mBoundingBox = mPreviewText.GetBoundingBox(false);
        }

        public override bool BakeGeometry(RhinoDoc doc, ObjectAttributes att, out Guid objGuid)
        {
            if (mPreviewText != null) {
                // One text object, so its id is returned directly.
                objGuid = doc.Objects.AddText(mPreviewText, att);
                return true;
            }
            objGuid = Guid.Empty;
            return false;
        }
        #endregion

        #region Casts and conversions
        /// <summary>
        /// The text cast needs the preview to be built; other targets go to the base cast.
        /// </summary>
        public override bool CastTo<T>(ref T target)
        {
            if (mPreviewText != null && typeof(T).IsAssignableFrom(typeof(GH_String))) {
                // Uses RichText rather than PlainText, so the string is the entity's rich-text
                // form.
                target = (T)(object)new GH_String(mPreviewText.RichText);
                return true;
            }
            return base.CastTo(ref target);
        }
        #endregion

        #region Preview render
        public override void DrawViewportMeshes(GH_PreviewMeshArgs args) { }

        public override void DrawViewportWires(GH_PreviewWireArgs args) {
            if (mPreviewText != null) {
                // Annotations draw in the wire pass; DrawViewportMeshes is left empty.
                args.Pipeline.DrawAnnotation(mPreviewText, args.Color);
            }
        }
        #endregion

    }
}
