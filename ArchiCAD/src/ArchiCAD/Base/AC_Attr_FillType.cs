namespace ArchiCAD.Base {
    /// <summary>
    /// Enumeration for attribute fill types
    /// </summary>

    public enum AC_Attr_FillType {
        /// <summary>
        /// Implicit values 0 to 6; the default value is AC_Vector.
        /// </summary>
        AC_Vector,
        AC_Symbol,
        AC_Solid,
        AC_Empty,
        AC_LinearGradient,
        AC_RadialGradient,
        AC_Image
    };
};
