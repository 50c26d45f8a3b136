namespace ArchiCAD.Base {
    /// <summary>
    /// Enumeration for attribute types
    /// </summary>
    /// <remarks>Additional documentation can be found for each attribute type. See AC_Attr class for list of descendants</remarks>

    public enum AC_Attr_Type {

        /// <summary>
        /// AC_None to AC_Material take 0 to 6 implicitly, while the rest are pinned to 11, 17 and
        /// 9. Inserting above AC_Material renumbers the members after it.
        /// </summary>
        AC_None,
        AC_Pen,
        AC_Layer,
        AC_LineType,
        AC_FillPattern,
        AC_Composite,
        AC_Material,
        AC_Profile = 11,
        AC_BuildingMat = 17,
        AC_ZoneCategory = 9,
    };
};
