/*
 * Adapts any IAC_Elem behind a single concrete class by forwarding its members to an optional
 * inner element, which is set only through the constructor. When nothing is wrapped, members
 * return neutral values (false, null, Guid.Empty, BoundingBox.Empty, an empty string or list)
 * instead of throwing. Casting is switched off in both directions, so the wrapper cannot be filled
 * or converted through Grasshopper casts. Two abstract generic bases follow: one for GDL elements
 * that adds only constructors, and one for reshapeable elements that exposes the element's
 * polyline Shape.
 */
using System;
using System.Collections.Generic;
using Rhino;
using Rhino.Geometry;
using Rhino.Display;
using Rhino.DocObjects;
using ArchiCAD.Base;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using GH_IO.Serialization;

namespace ArchiCAD.Types
{
    public class AC_Elem_Wrapper : IAC_Elem
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used, which is why nearly every member
        /// checks it first.
        /// </summary>
        private IAC_Elem mElem;

        public bool IsSynchronized => mElem != null && mElem.IsSynchronized;
        public bool IsUpdated => mElem != null && mElem.IsUpdated;
        public BoundingBox Boundingbox => mElem?.Boundingbox ?? BoundingBox.Empty;
        /// <summary>
        /// Setting a reference id on an empty wrapper is silently ignored, and reading it then
        /// gives Guid.Empty.
        /// </summary>
        public Guid ReferenceID { get => mElem?.ReferenceID ?? Guid.Empty; set { if (mElem != null) mElem.ReferenceID = value; } }
        public bool IsReferencedGeometry => mElem != null && mElem.IsReferencedGeometry;
        public bool IsGeometryLoaded => mElem != null && mElem.IsGeometryLoaded;
        /// <summary>
        /// A new empty list is created on each call when nothing is wrapped.
        /// </summary>
        public IEnumerable<AC_RuntimeMessage> RunTimeMessages => mElem?.RunTimeMessages ?? new List<AC_RuntimeMessage>();
        public bool IsValid => mElem != null && mElem.IsValid;
        public string IsValidWhyNot => mElem?.IsValidWhyNot ?? string.Empty;
        public string TypeName => mElem?.TypeName ?? string.Empty;
        public string TypeDescription => mElem?.TypeDescription ?? string.Empty;
        public BoundingBox ClippingBox => mElem?.ClippingBox ?? BoundingBox.Empty;

        public AC_Elem_Wrapper() { }
        public AC_Elem_Wrapper(IAC_Elem elem)
        {
            mElem = elem;
        }

        /// <summary>
        /// When empty, obj_guid is set to Guid.Empty to satisfy the out parameter, and false
        /// reports that nothing was baked.
        /// </summary>
        public bool BakeGeometry(RhinoDoc doc, ObjectAttributes att, out Guid obj_guid)
        {
            if (mElem == null)
            {
                obj_guid = Guid.Empty;
                return false;
            }
            return mElem.BakeGeometry(doc, att, out obj_guid);
        }

        /// <summary>
        /// Always refuses, so the only way to give the wrapper content is the constructor.
        /// </summary>
        public bool CastFrom(object source)
        {
            return false;
        }

        /// <summary>
        /// Always fails and leaves target at its default, null for reference types.
        /// </summary>
        public bool CastTo<T>(out T target)
        {
            target = default(T);
            return false;
        }

        public void ClearCaches()
        {
            if (mElem == null) return;
            mElem.ClearCaches();
        }

        public void DrawViewportMeshes(GH_PreviewMeshArgs args)
        {
            if (mElem == null) return;
            mElem.DrawViewportMeshes(args);
        }

        public void DrawViewportWires(GH_PreviewWireArgs args)
        {
            if (mElem == null) return;
            mElem.DrawViewportWires(args);
        }

        /// <summary>
        /// Goes through DuplicateGeometry, so the copy comes from the inner element, or is null
        /// when empty.
        /// </summary>
        public IGH_Goo Duplicate()
        {
            return DuplicateGeometry();
        }

        public IGH_GeometricGoo DuplicateGeometry()
        {
            if (mElem == null) return null;
            return mElem.DuplicateGeometry();
        }

        public ArchiCAD.Base.IAC_Elem EmitAcGeometry()
        {
            if (mElem == null) return null;
            return mElem.EmitAcGeometry();
        }

        public IGH_GooProxy EmitProxy()
        {
            if (mElem == null) return null;
            return mElem.EmitProxy();
        }

        public bool GeneratePreview()
        {
            if (mElem == null) return false;
            return mElem.GeneratePreview();
        }

        public BoundingBox GetBoundingBox(Transform xform)
        {
            if (mElem == null) return BoundingBox.Empty;
            return mElem.GetBoundingBox(xform);
        }

        /// <summary>
        /// Needs an existing inner element to load into; an empty wrapper cannot be filled this way
        /// and returns false.
        /// </summary>
        public bool LoadAcGeometry(ArchiCAD.Base.IAC_Elem geometry, bool calcPreview)
        {
            if (mElem == null) return false;
            return mElem.LoadAcGeometry(geometry, calcPreview);
        }

        public bool LoadGeometry()
        {
            if (mElem == null) return false;
            return mElem.LoadGeometry();
        }

        public bool LoadGeometry(RhinoDoc doc)
        {
            if (mElem == null) return false;
            return mElem.LoadGeometry(doc);
        }

        public IGH_GeometricGoo Morph(SpaceMorph xmorph)
        {
            if (mElem == null) return null;
            return mElem.Morph(xmorph);
        }

        /// <summary>
        /// Reading from a stream cannot create an inner element, so an empty wrapper returns false
        /// and reads nothing.
        /// </summary>
        public bool Read(GH_IReader reader)
        {
            if (mElem == null) return false;
            return mElem.Read(reader);
        }

        public object ScriptVariable()
        {
            if (mElem == null) return null;
            return mElem.ScriptVariable();
        }

        public IGH_GeometricGoo Transform(Transform xform)
        {
            if (mElem == null) return null;
            return mElem.Transform(xform);
        }

        /// <summary>
        /// An empty wrapper writes nothing and returns false.
        /// </summary>
        public bool Write(GH_IWriter writer)
        {
            if (mElem == null) return false;
            return mElem.Write(writer);
        }
    }

    /// <summary>
    /// Marker base for GDL-based elements: it adds no members of its own and ties T to the base
    /// IAC_Elem_GDL interface.
    /// </summary>
    public abstract class AC_Elem_GDL<T> : AC_Elem<T>, IAC_Elem_GDL where T : class, ArchiCAD.Base.IAC_Elem_GDL
    {
        protected AC_Elem_GDL() { }
        protected AC_Elem_GDL(T elem) : base(elem) { }
    }

    public abstract class AC_Reshapeable<T> : AC_Elem<T>, IAC_Reshapeable where T : class, ArchiCAD.Base.IAC_Reshapeable
    {
        /// <summary>
        /// Both accessors act on the wrapped element's Shape directly, so setting it changes the
        /// element held in Value.
        /// </summary>
        public ArchiCAD.Base.AC_PolylineCurve Shape
        {
            get
            {
                var val = Value;
                return val.Shape;
            }
            set
            {
                var val = Value;
                val.Shape = value;
            }
        }

        protected AC_Reshapeable() { }
        protected AC_Reshapeable(T elem) : base(elem) { }
    }
}
