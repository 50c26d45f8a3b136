/*
 * Where a classification applies; All (3) equals ModelElement (1) plus Zone (2).
 */
namespace ArchiCAD.Base
{
    public enum AC_ClassificationAvailability
    {
        AC_ClassificationAvailability_Undefined = 0,
        AC_ClassificationAvailability_ModelElement = 1,
        AC_ClassificationAvailability_Zone = 2,
        AC_ClassificationAvailability_All = 3
    };

};
