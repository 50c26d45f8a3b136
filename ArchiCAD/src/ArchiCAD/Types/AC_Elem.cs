/*
 * Provides the shared Grasshopper behaviour for wrapped ArchiCAD elements: casting, duplication,
 * text display and persistence. Duplication makes a shallow clone of the element by calling the
 * runtime type's one-argument constructor, then wraps the clone in a new wrapper of the same
 * runtime type. Persistence stores the element as a byte array under one key and passes the rest
 * to the base class. Transforms and morphs are unsupported, and subclasses must supply baking and
 * viewport drawing.
 */
using System;

using Rhino;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.Geometry;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;

using GH_IO;
using GH_IO.Serialization;

using ArchiCAD.Base;
using ArchiCAD.IO;

namespace ArchiCAD.Types
{
    public abstract class AC_Elem<T> : AC_GeometricGoo<T>, IAC_Elem where T : class, Base.IAC_Elem
    {
        public Rhino.Geometry.BoundingBox ClippingBox
        {
            get
            {
                return this.Boundingbox;
            }
        }

        public bool IsDeconstructed
        {
            // An element counts as deconstructed only when the wrapper is synchronized, so the
            // check never touches Value on an unsynchronized wrapper.
            get { return IsSynchronized && Value.IsDeconstructed; }
        }

        protected AC_Elem()
        {

        }

        protected AC_Elem(T elem)
        : base(elem)
        {

        }

        protected T ShallowCloneElement()
        {
            if (Value == null)
                return null;

            try
            {
                // This relies on the element's runtime type having a constructor that takes one
                // instance of itself. If it has none, or the constructor throws, the exception is
                // swallowed and null is returned.
                return (T)Activator.CreateInstance(Value.GetType(), new object[] { Value });
            }
            catch
            {
            }

            return null;
        }

        public override bool CastFrom(object source)
        {
            if (source is T)
            {
                Value = (T)source;
                return true;
            }

            return base.CastFrom(source);
        }

        public override bool CastTo<Q>(ref Q target)
        {
            // Only targets that a Preview can be assigned to are supported. They receive a new
            // Preview built from the element's preview data, and every other target type fails.
            if (typeof(Q).IsAssignableFrom(typeof(Types.Preview)))
            {
                target = (Q)(object)new Preview(Value.Preview);
                return true;
            }

            target = default(Q);
            return false;
        }

        public override IGH_Goo Duplicate()
        {
            return DuplicateGeometry();
        }

        public override IGH_GeometricGoo DuplicateGeometry()
        {
            try
            {
                // The new wrapper is built through the subclass constructor that takes the
                // element, using a shallow clone. An invalid wrapper or a failed construction
                // gives null.
                return IsValid ? (IGH_GeometricGoo)Activator.CreateInstance(this.GetType(), new object[] { ShallowCloneElement() }) : null;
            }
            catch
            {
                return null;
            }
        }

        public override BoundingBox GetBoundingBox(Transform xform)
        {
            // Bounding boxes under a transform, morphing and transforming all throw, so
            // Grasshopper transform components cannot operate on these values.
            throw new NotSupportedException();
        }

        public override IGH_GeometricGoo Morph(SpaceMorph xmorph)
        {
            throw new NotSupportedException();
        }

        public override IGH_GeometricGoo Transform(Transform xform)
        {
            throw new NotSupportedException();
        }

        public override object ScriptVariable()
        {
            return Value;
        }

        public override string ToString()
        {
            // An unsynchronized wrapper prints as Null. Otherwise the text is the type name
            // followed by the element Guid in parentheses.
            if (!IsSynchronized)
                return "Null";

            return TypeName + " (" + Value.Guid.ToString() + ")";
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The key must match the one used in Write. Only a NullReferenceException during
                // reading or deserialization is turned into false.
                var data = reader.GetByteArray("AC_ElemData");
                Value = (T)FileSerializer.Deserialize<T>(data);
            }
            catch (NullReferenceException)
            {
                return false;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // A null element writes no data chunk, and only the base class state is saved.
            if (Value != null)
                writer.SetByteArray("AC_ElemData", FileSerializer.Serialize(Value));

            return base.Write(writer);
        }

        public abstract bool BakeGeometry(RhinoDoc doc, ObjectAttributes att, out Guid objGuid);

        public abstract void DrawViewportMeshes(GH_PreviewMeshArgs args);
        public abstract void DrawViewportWires(GH_PreviewWireArgs args);
    }
}
