namespace ArchiCAD.Base {

    /// <summary>
    /// Reshapeable interface
    /// </summary>

    public interface IAC_Reshapeable : IAC_Elem {
        /// <summary>
        /// Reshape
        /// </summary>

        AC_PolylineCurve Shape {
            // Both readable and writable, unlike the get-only members of IAC_Attr.
            set;
            get;
        }
    }
}
