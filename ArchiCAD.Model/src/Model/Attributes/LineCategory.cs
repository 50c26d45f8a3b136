    /*
     * Kinds of line: solid, dashed, or built from symbols.
     */
    namespace ArchiCAD.Model.Attributes
{
    public enum LineCategory
    {
        SolidLine,
        DashedLine,
        SymbolLine
    }
}
