namespace ArchiCAD.Base
{
    /// <summary>
    /// Results of AC_Utility.Geometry.PointPosition: Delta is the left side of a curve seen from above.
    /// </summary>
    internal static class PolyCurveType
    {
        public const int Delta = 1;
    }
}
