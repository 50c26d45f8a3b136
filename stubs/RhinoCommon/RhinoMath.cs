// Stand-in for RhinoCommon (the CAD host's API): numeric constants and angle conversions.
using System;

namespace Rhino
{
    public static class RhinoMath
    {
        public const double UnsetValue = -1.23432101234321E+308;
        public const double ZeroTolerance = 2.3283064365386962890625e-10;
        public const double SqrtEpsilon = 1.490116119384765625e-8;
        public const double DefaultAngleTolerance = Math.PI / 180.0;

        public static double ToRadians(double degrees) => degrees * (Math.PI / 180.0);
        public static double ToDegrees(double radians) => radians * (180.0 / Math.PI);

        public static bool IsValidDouble(double x) => x != UnsetValue && !double.IsNaN(x) && !double.IsInfinity(x);
    }
}
