/*
 * Holds Eps, a shared small tolerance of 1e-5.
 */
namespace ArchiCAD
{
    public static class Constants
    {
        public const double Eps = 1e-5;
    }
}
