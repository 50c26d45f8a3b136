/*
 * Holds an ARGB color as four integers and converts it to and from System.Drawing.Color, both
 * through explicit factory methods and through implicit operators, so either type can be passed
 * where the other is expected. The channels are fixed at construction and exposed read-only. The
 * data-contract names A, R, G and B are the serialized keys.
 */
using System;
using System.Runtime.Serialization;
using GH_IO.Serialization;
using Rhino.Geometry;

namespace ArchiCAD
{
    [Serializable]
    [DataContract]
    public class AC_Base_Color
    {
        #region Fields
        [DataMember(Name = "A")]
        private readonly int mA;
        [DataMember(Name = "R")]
        private readonly int mR;
        [DataMember(Name = "G")]
        private readonly int mG;
        [DataMember(Name = "B")]
        private readonly int mB;
        #endregion

        #region Properties
        public int A
        {
            get { return mA; }
        }
        public int G
        {
            get { return mG; }
        }
        public int R
        {
            get { return mR; }
        }
        public int B
        {
            get { return mB; }
        }
        /// <summary>
        /// System.Drawing.Color.FromArgb with three arguments sets alpha to 255, so A is not
        /// carried into the result. It throws ArgumentException if R, G or B lies outside 0 to 255,
        /// and the constructors do not clamp.
        /// </summary>
        public System.Drawing.Color Color
        {
            get
            {
                return System.Drawing.Color.FromArgb(R, G, B);
            }
        }
        #endregion

        #region Constructors
        public AC_Base_Color(int alpha, int red, int green, int blue)
        {
            mA = alpha;
            mR = red;
            mG = green;
            mB = blue;
        }
        public AC_Base_Color(AC_Base_Color color)
        {
            mA = color.A;
            mR = color.R;
            mG = color.G;
            mB = color.B;
        }
        /// <summary>
        /// Leaves every channel at 0, including A.
        /// </summary>
        public AC_Base_Color()
        { }
        public AC_Base_Color(System.Drawing.Color color)
        {
            mA = color.A;
            mR = color.R;
            mG = color.G;
            mB = color.B;
        }
        #endregion

        #region Static Methods
        /// <summary>
        /// Opaque shortcut: FromRgb(10, 20, 30) gives A 255, R 10, G 20 and B 30.
        /// </summary>
        public static AC_Base_Color FromRgb(int red, int green, int blue)
        {
            return new AC_Base_Color(255, red, green, blue);
        }

        public static AC_Base_Color FromSystemColor(System.Drawing.Color systemColor)
        {
            return new AC_Base_Color(systemColor.A, systemColor.R, systemColor.G, systemColor.B);
        }
        #endregion

        #region Operators
        public static implicit operator AC_Base_Color(System.Drawing.Color color)
        {
            return new AC_Base_Color(color);
        }

        public static implicit operator System.Drawing.Color(AC_Base_Color color)
        {
            return color.Color;
        }
        #endregion
    }
}
