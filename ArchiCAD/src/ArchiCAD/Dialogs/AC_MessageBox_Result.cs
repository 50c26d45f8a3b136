namespace ArchiCAD.Dialogs
{
    /// <summary>
    /// AC MessageBox dialog result
    /// </summary>

    public enum AC_MessageBox_Result {
        /// <summary>
        /// Yes is 0, so an unset result reads as Yes.
        /// </summary>
        Yes,
        No,
        Cancel
    };
};
