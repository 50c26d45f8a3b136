/*
 * Enumerates line item kinds, from separators and dots to lines, circles and arcs.
 */
namespace ArchiCAD.Model.Attributes
{
    public enum LineItemType
    {
        SeparatorItemType,
        CenterDotItemType,
        CenterLineItemType,
        DotItemType,
        ParallelItemType,
        RightAngleItemType,
        LineItemType,
        CircItemType,
        ArcItemType
    }
}
