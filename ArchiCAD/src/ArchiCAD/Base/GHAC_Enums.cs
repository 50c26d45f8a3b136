/*
 * Enumerations shared across the element model: curve, panel and structure kinds, wall shape and
 * reference line, element and library parameter types, and shell kinds. Members without explicit
 * values count from 0 in declaration order.
 */
namespace ArchiCAD.Base
{
    public enum AC_CurtainWall_Panel_Type
    {
        AC_Generic,
        AC_Gdl,
    }

    public enum AC_Curve_Type
    {
        AC_None,
        AC_Arc,
        AC_Line,
    }

    public enum AC_Elem_RuntimeMessage_Type
    {
        Error,
        Warning,
        Remark,
    }

    public enum AC_Elem_Structure
    {
        AC_Basic,
        AC_Composite,
        AC_Profile,
    }

    public enum AC_Wall_Types
    {
        STRAIGHT = 0,
        TRAPEZOID = 1,
    }

    public enum AC_Wall_ReferenceLinePositions
    {
        OUTSIDE = 0,
        CENTER = 1,
        INSIDE = 2,
        CORE_OUTSIDE = 3,
        CORE_CENTER = 4,
        CORE_INSIDE = 5,
    }

    public enum AC_Profile_Types
    {
        CORE_AND_VENEER = 1,
    }

    /// <summary>
    /// Values are explicit and not contiguous, so casting an integer such as 7 gives a value with
    /// no named member. Source order does not affect the values.
    /// </summary>
    public enum AC_Elem_Type
    {
        None = 0,
        Wall = 1,
        Column = 2,
        Beam = 3,
        Window = 4,
        Door = 5,
        Object = 6,
        Slab = 8,
        Roof = 9,
        Mesh = 10,
        Text = 15,
        Zone = 17,
        Hatch = 18,
        Line = 19,
        Polyline = 20,
        Arc = 21,
        Circle = 22,
        Hotlink = 36,
        Shell = 43,
        Morph = 45,
        /// <summary>
        /// Spline is listed after Morph, but its value 23 falls between Circle (22) and Hotlink
        /// (36).
        /// </summary>
        Spline = 23,
        CurtainWall = 37,
        CurtainWall_Scheme = 38,
        CurtainWall_Frame = 39,
        CurtainWall_Panel = 40,
        Railing = 51,
        Generic = 100,
    }

    /// <summary>
    /// Also explicit and gapped; for example, AC_Line is 8, not 5.
    /// </summary>
    public enum AC_LibParam_Type
    {
        AC_None = 0,
        AC_Int = 1,
        AC_Length = 2,
        AC_Angle = 3,
        AC_Real = 4,
        AC_Line = 8,
        AC_Material = 9,
        AC_FillPat = 10,
        AC_Pen = 11,
        AC_Text = 12,
        AC_Bool = 13,
        AC_BuildingMaterial = 16,
        AC_Profile = 17,
    }

    public enum AC_Shell_Type
    {
        /// <summary>
        /// Because None is -1, default(AC_Shell_Type) is Extruded, not None.
        /// </summary>
        None = -1,
        Extruded = 0,
        Revolved = 1,
        Ruled = 2,
    }
}
