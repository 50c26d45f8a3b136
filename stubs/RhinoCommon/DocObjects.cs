// Stand-in for RhinoCommon (the CAD host's API): document objects, their attributes and the object and group tables.
using System;
using System.Collections.Generic;
using System.Linq;
using Rhino.Geometry;

namespace Rhino.DocObjects
{
    public class ObjectAttributes
    {
        public ObjectAttributes Duplicate() => (ObjectAttributes)MemberwiseClone();
    }

    public class RhinoObject
    {
        internal RhinoObject(Guid id, GeometryBase geometry, ObjectAttributes attributes)
        {
            Id = id;
            Geometry = geometry;
            Attributes = attributes;
        }

        public Guid Id { get; }
        public GeometryBase Geometry { get; }
        public ObjectAttributes Attributes { get; }
    }
}

namespace Rhino.DocObjects.Tables
{
    /// <summary>The document's objects: each added geometry is copied and kept under a new id.</summary>
    public class ObjectTable : IEnumerable<RhinoObject>
    {
        private readonly List<RhinoObject> mObjects = new List<RhinoObject>();

        internal ObjectTable(RhinoDoc document) { Document = document; }

        public RhinoDoc Document { get; }

        private Guid Add(GeometryBase geometry, ObjectAttributes attributes)
        {
            if (geometry == null)
                return Guid.Empty;
            var obj = new RhinoObject(Guid.NewGuid(), geometry.Duplicate(), attributes?.Duplicate() ?? new ObjectAttributes());
            mObjects.Add(obj);
            return obj.Id;
        }

        public Guid AddBrep(Brep brep, ObjectAttributes attributes) => Add(brep, attributes);
        public Guid AddCurve(Curve curve, ObjectAttributes attributes) => Add(curve, attributes);
        public Guid AddText(TextEntity text, ObjectAttributes attributes) => Add(text, attributes);
        public Guid AddPoint(Point3d point) => Add(new Point(point), null);
        public Guid AddPoint(Point3d point, ObjectAttributes attributes) => Add(new Point(point), attributes);

        public IEnumerator<RhinoObject> GetEnumerator() => mObjects.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The document's groups: each one a list of object ids.</summary>
    public class GroupTable
    {
        private readonly List<List<Guid>> mGroups = new List<List<Guid>>();

        /// <summary>Adds a group of the given objects and returns its index.</summary>
        public int Add(IEnumerable<Guid> objectIds)
        {
            mGroups.Add(objectIds.ToList());
            return mGroups.Count - 1;
        }
    }
}
