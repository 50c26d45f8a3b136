/*
 * Wraps an ArchiCAD polyline curve as Grasshopper data. Rhino curves, arcs, circles, rectangles,
 * surfaces and breps become that polyline when cast in, and it goes back out as a planar brep, a
 * surface or its contour curve. AC_Utility.Geometry does the conversion work. The value is stored
 * and restored as a versioned byte blob under fixed keys.
 */
using System;
using Rhino.Geometry;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
    public sealed class AC_Curve : AC_Goo<Base.AC_PolylineCurve>
    {
        public override string TypeDescription => Resources.Resources.AC_Curve_Type_Description;
        public override string TypeName => Resources.Resources.AC_Curve_Type_Name;

        public AC_Curve() : base()
        {
        }

        public AC_Curve(Base.AC_PolylineCurve elem) : base(elem)
        {
        }

        public override bool CastFrom(object source)
        {
            // Geometry from a geometry input (a curve, arc, circle, rectangle, surface or brep) becomes a polyline curve.
            if (source is IGH_Goo goo)
            {
                // Goo wrappers are unwrapped to their plain Rhino value first, so a GH_Curve or
                // GH_Brep reaches the same cases as a raw Curve or Brep.
                source = goo.ScriptVariable();
            }
            // Arc, Circle and Rectangle3d are structs, not Curve subclasses, so each needs its own
            // case; anything unmatched falls to the base cast.
            switch (source)
            {
                case Curve curve: Value = AC_Utility.Geometry.ConvertToAcPoly(curve); return true;
                case Arc arc: Value = AC_Utility.Geometry.ConvertToAcPoly(arc); return true;
                case Circle circle: Value = AC_Utility.Geometry.ConvertToAcPoly(circle); return true;
                case Rectangle3d rectangle: Value = AC_Utility.Geometry.ConvertToAcPoly(rectangle); return true;
                case Surface surface: Value = AC_Utility.Geometry.ConvertToAcPoly(surface); return true;
                case Brep brep: Value = AC_Utility.Geometry.ConvertToAcPoly(brep); return true;
            }
            return base.CastFrom(source);
        }

        public override bool CastTo<T>(ref T target)
        {
            // The checks run from brep to surface to curve. A broad target such as IGH_Goo or
            // object, which all three wrapper types satisfy, therefore receives the brep whenever
            // Value.Segments forms a planar region.
            if (typeof(T).IsAssignableFrom(typeof(GH_Brep)) && Value != null)
            {
                // Only the first planar brep is used; a null or empty result moves on to the next
                // target kind.
                var breps = Brep.CreatePlanarBreps(Value.Segments);
                if (breps != null && breps.Length > 0)
                {
                    target = (T)(object)new GH_Brep(breps[0]);
                    return true;
                }
            }
            if (typeof(T).IsAssignableFrom(typeof(GH_Surface)) && Value != null)
            {
                var breps = Brep.CreatePlanarBreps(Value.Segments);
                if (breps != null && breps.Length > 0)
                {
                    var srf = new GH_Surface(breps[0]);
                    target = (T)(object)srf;
                    return true;
                }
            }
            if (typeof(T).IsAssignableFrom(typeof(GH_Curve)))
            {
                // A curve cast succeeds even without a value and yields an empty GH_Curve.
                target = (T)(object)(Value == null ? new GH_Curve() : new GH_Curve(Value.ContourCurve));
                return true;
            }
            target = default(T);
            return false;
        }

        public override IGH_Goo Duplicate()
        {
            return new AC_Curve(CloneValue());
        }

        public override string ToString()
        {
            return TypeName;
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // A stored major version of 1 restores no curve data and leaves Value null; any
                // other version deserializes the blob.
                if (reader.GetVersion("AC_Curve").major == 1)
                {
                    // AC_PolylineCurve does not have a reader...
                    Value = null;
                }
                else
                {
                    var data = reader.GetByteArray("AC_CurveData");
                    Value = IO.FileSerializer.Deserialize<Base.AC_PolylineCurve>(data);
                }
            }
            catch (NullReferenceException)
            {
                return false;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            if (Value != null)
            {
                // Version and data are written only when there is a value, so an empty curve
                // writes just what the base writes.
                writer.SetVersion("AC_Curve", new GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));
                writer.SetByteArray("AC_CurveData", IO.FileSerializer.Serialize<Base.AC_PolylineCurve>(Value));
            }
            return base.Write(writer);
        }
    }
}
