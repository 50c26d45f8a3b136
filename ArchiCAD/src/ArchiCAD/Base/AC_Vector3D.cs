/*
 * A three-dimensional vector serialized through its X, Y and Z properties, with component-wise
 * AC_Utility conversion to and from Rhino Vector3d.
 */
using Newtonsoft.Json;

namespace ArchiCAD.Base
{
    [JsonObject]
    public class AC_Vector3D
    {
        [JsonProperty("X")]
        public double X { get; set; }
        [JsonProperty("Y")]
        public double Y { get; set; }
        [JsonProperty("Z")]
        public double Z { get; set; }
        /// <summary>
        /// Length is taken from the Rhino vector that ConvertToGh returns, not from X, Y and Z
        /// directly.
        /// </summary>
        public double Length => ConvertToGh(this).Length;
        public AC_Vector3D() { }
        /// <summary>
        /// Copies the Rhino components as they are. ConvertToAc, by contrast, passes each component
        /// through AC_Utility.
        /// </summary>
        public AC_Vector3D(Rhino.Geometry.Vector3d vector)
        {
            X = vector.X;
            Y = vector.Y;
            Z = vector.Z;
        }
        public AC_Vector3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
        public static AC_Vector3D ConvertToAc(Rhino.Geometry.Vector3d vector)
        {
            double x = AC_Utility.Geometry.ConvertToAc(vector.X, 1);
            double y = AC_Utility.Geometry.ConvertToAc(vector.Y, 1);
            double z = AC_Utility.Geometry.ConvertToAc(vector.Z, 1);
            return new AC_Vector3D(x, y, z);
        }
        public static Rhino.Geometry.Vector3d ConvertToGh(AC_Vector3D vector)
        {
            double x = AC_Utility.Geometry.ConvertToGh(vector.X, 1);
            double y = AC_Utility.Geometry.ConvertToGh(vector.Y, 1);
            double z = AC_Utility.Geometry.ConvertToGh(vector.Z, 1);
            return new Rhino.Geometry.Vector3d(x, y, z);
        }
    }
}
