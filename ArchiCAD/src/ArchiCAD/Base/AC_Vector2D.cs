/*
 * A two-dimensional vector that passes each component through AC_Utility on the way to and from
 * Rhino. The Rhino side is a Vector3d with Z set to 0.
 */
using Newtonsoft.Json;

namespace ArchiCAD.Base
{
    [JsonObject]
    public class AC_Vector2D
    {
        [JsonProperty("X")]
        private double mX;
        [JsonProperty("Y")]
        private double mY;
        /// <summary>
        /// Length is measured on the Rhino vector that ConvertToGh returns, not on X and Y as
        /// stored. The zero Z adds nothing to it.
        /// </summary>
        public double Length => ConvertToGh(this).Length;
        public double X { get => mX; set => mX = value; }
        public double Y { get => mY; set => mY = value; }
        public AC_Vector2D() { }
        public AC_Vector2D(double x, double y)
        {
            mX = x;
            mY = y;
        }
        public static AC_Vector2D ConvertToAc(Rhino.Geometry.Vector2d vector)
        {
            double x = AC_Utility.Geometry.ConvertToAc(vector.X, 1);
            double y = AC_Utility.Geometry.ConvertToAc(vector.Y, 1);
            return new AC_Vector2D(x, y);
        }
        public static Rhino.Geometry.Vector3d ConvertToGh(AC_Vector2D vector)
        {
            double x = AC_Utility.Geometry.ConvertToGh(vector.mX, 1);
            double y = AC_Utility.Geometry.ConvertToGh(vector.mY, 1);
            return new Rhino.Geometry.Vector3d(x, y, 0.0);
        }
    }
}
