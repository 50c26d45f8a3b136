/*
 * Wraps an ArchiCAD point so Grasshopper can cast it to a Rhino point, draw it in the viewport and
 * bake it into a Rhino document. Coordinates are converted through AC_Utility.Geometry each time.
 * It is written as a versioned blob and read back either from that blob or, for major version 1,
 * through the point's own field reader.
 */
using System;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
    public sealed class AC_Point : AC_Goo<Base.AC_Point>, IGH_PreviewData, IGH_BakeAwareData
    {
        /// <summary>
        /// The clipping box is degenerate, spanning just the converted point, and is empty when no
        /// point is set.
        /// </summary>
        public BoundingBox ClippingBox
        {
            get
            {
                if (Value == null)
                    return BoundingBox.Empty;
                Point3d p = AC_Utility.Geometry.ConvertToGh(Value.Point);
                if (Value != null)
                    return new BoundingBox(p, p);
                else
                    return BoundingBox.Empty;
            }
        }
        public override string TypeDescription => Resources.Resources.PointParamType_ToString_Point;
        public override string TypeName => Resources.Resources.PointParamType_ToString_Point;

        public AC_Point() : base()
        {
            Value = null;
        }

        public AC_Point(Base.AC_Point point)
        {
            Value = point;
        }

        public override IGH_Goo Duplicate()
        {
            // The duplicate shares the same point object rather than a clone.
            return new AC_Point(Value);
        }

        public override bool CastTo<T>(ref T target)
        {
            // The cast needs a value to be set.
            if (Value != null && typeof(T).IsAssignableFrom(typeof(GH_Point)))
            {
                object o = new GH_Point(AC_Utility.Geometry.ConvertToGh(Value.Point));
                target = (T)o;
                return true;
            }
            target = default;
            return false;
        }

        public override string ToString()
        {
            return Resources.Resources.PointParamType_ToString_Point;
        }

        #region BakeAware
        public bool BakeGeometry(RhinoDoc doc, ObjectAttributes att, out Guid objGuid)
        {
            // Bake uses the supplied attributes.
            if (Value != null)
            {
                // The point is added with the given attributes and objGuid is the new Rhino object
                // id; with no point the method gives Guid.Empty and false.
                objGuid = doc.Objects.AddPoint(AC_Utility.Geometry.ConvertToGh(Value.Point), att);
                return true;
            }
            objGuid = Guid.Empty;
            return false;
        }
        #endregion

        #region Clipping
        public void DrawViewportMeshes(GH_PreviewMeshArgs args)
        {
          
        }

        public void DrawViewportWires(GH_PreviewWireArgs args)
        {
            // Points are drawn only in the wire pass, using the configured style at size 5 and the
            // preview colour.
            if (Value != null)
                args.Pipeline.DrawPoint(AC_Utility.Geometry.ConvertToGh(Value.Point), CentralSettings.PreviewPointStyle, 5, args.Color);
        }
        #endregion
        #region IO
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The stored major version picks the layout: 1 reads fields through
                // Base.AC_Point.Read, and any other version reads the AC_PointsData blob.
                if (reader.GetVersion("ArchiCADPointVersion").major == 1)
                {
                    Value = new Base.AC_Point();
                    Value.Read(reader);
                }
                else
                {
                    var data = reader.GetByteArray("AC_PointsData");
                    Value = IO.FileSerializer.Deserialize<Base.AC_Point>(data);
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
                // Writing always stores the version taken from the point itself, alongside the
                // blob.
                writer.SetVersion("ArchiCADPointVersion", new GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));
                writer.SetByteArray("AC_PointsData", IO.FileSerializer.Serialize<Base.AC_Point>(Value));
            }
            return base.Write(writer);
        }
        #endregion
    }
}
