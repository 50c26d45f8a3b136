/*
 * A filter shown with an icon, which creates the predicate from the Filters namespace; that
 * predicate interface shares this interface's name.
 */
using ArchiCAD.Model.Attributes;
using ArchiCAD.ModelVisualization.Attributes.Filters;

namespace ArchiCAD.ModelVisualization.Attributes.VisualFilters
{
    public interface IFilter<TAttribute> where TAttribute : IAttribute
    {
        Eto.Drawing.Bitmap Icon { get; }

        Filters.IFilter<TAttribute> CreateFilter();
    }
}
