/*
 * Railing pattern distribution modes, implicitly Divide_Segment (0) through Equally_Distributed
 * (2).
 */
namespace ArchiCAD.Base
{
    public enum AC_Railing_Pattern_Distribution_Type
    {
        AC_Divide_Segment,
        AC_Fixed_Length,
        AC_Equally_Distributed
    };
};
