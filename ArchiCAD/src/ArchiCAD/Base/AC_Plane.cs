/*
 * Holds a serializable plane as an origin plus three axis vectors, and converts it to and from
 * Rhino.Geometry.Plane. ConvertToAc and ConvertToGh work as a pair. The origin goes through the
 * AC_Utility point conversion in both directions. The axes are copied component by component with
 * no AC_Utility call either way.
 */
using Newtonsoft.Json;
using Rhino.DocObjects;
using System;
using System.Runtime.Serialization;

namespace ArchiCAD.Base
{
    [DataContract(Name = nameof(AC_Plane))]
    [Serializable]
    public class AC_Plane
    {
        [DataMember(Name = "Origin")]
        private AC_Point3D mOrigin;
        [DataMember(Name = "XAxis")]
        private AC_Vector3D mXAxis;
        [DataMember(Name = "YAxis")]
        private AC_Vector3D mYAxis;
        [DataMember(Name = "ZAxis")]
        private AC_Vector3D mZAxis;
        public AC_Point3D Origin { get => mOrigin; set => mOrigin = value; }
        public AC_Vector3D XAxis => mXAxis;
        public AC_Vector3D YAxis => mYAxis;
        public AC_Vector3D ZAxis => mZAxis;

        /// <summary>
        /// Every axis starts as a zero vector. A plane built here has no usable orientation until
        /// it is replaced or filled by deserialization.
        /// </summary>
        public AC_Plane()
        {
            mOrigin = new AC_Point3D(0, 0, 0);
            mXAxis = new AC_Vector3D(0, 0, 0);
            mYAxis = new AC_Vector3D(0, 0, 0);
            mZAxis = new AC_Vector3D(0, 0, 0);
        }
        public AC_Plane(AC_Point3D origin, AC_Vector3D xAxis, AC_Vector3D yAxis, AC_Vector3D zAxis)
        {
            mOrigin = origin;
            mXAxis = xAxis;
            mYAxis = yAxis;
            mZAxis = zAxis;
        }
        public static AC_Plane ConvertToAc(Rhino.Geometry.Plane plane)
        {
            AC_Point3D origin = AC_Utility.Geometry.ConvertToAc(plane.Origin);
            AC_Vector3D xAxis = new AC_Vector3D(plane.XAxis);
            AC_Vector3D yAxis = new AC_Vector3D(plane.YAxis);
            AC_Vector3D zAxis = new AC_Vector3D(plane.ZAxis);
            return new AC_Plane(origin, xAxis, yAxis, zAxis);
        }
        public static Rhino.Geometry.Plane ConvertToGh(AC_Plane plane)
        {
            // Rhino.Geometry.Plane is a struct, so the initializer sets the four members on a
            // default value. A null argument throws before any member is read.
            return new Rhino.Geometry.Plane
            {
                Origin = AC_Utility.Geometry.ConvertToGh(plane.Origin),
                XAxis = new Rhino.Geometry.Vector3d(plane.XAxis.X, plane.XAxis.Y, plane.XAxis.Z),
                YAxis = new Rhino.Geometry.Vector3d(plane.YAxis.X, plane.YAxis.Y, plane.YAxis.Z),
                ZAxis = new Rhino.Geometry.Vector3d(plane.ZAxis.X, plane.ZAxis.Y, plane.ZAxis.Z)
            };
        }
    }
}
