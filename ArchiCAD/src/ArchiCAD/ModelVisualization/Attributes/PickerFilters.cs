/*
 * Holds the two filter sets a picker uses, visual filters and persistent filters, each typed from
 * a different IFilter namespace.
 */
using System.Collections.Generic;
using System.Linq;
using ArchiCAD.ModelVisualization.Attributes.VisualFilters;
using ArchiCAD.Model.Attributes;

namespace ArchiCAD.ModelVisualization.Attributes
{
  public class PickerFilters<TAttribute>
    where TAttribute : IAttribute
  {
    public IEnumerable<IFilter<TAttribute>> VisualFilters { get; } =
      Enumerable.Empty<IFilter<TAttribute>>();

    public IEnumerable<Filters.IFilter<TAttribute>> PersistentFilters { get; } =
      Enumerable.Empty<Filters.IFilter<TAttribute>>();

    /// <summary>
    /// Both sets start empty, so a picker without filters can still enumerate them.
    /// </summary>
    public PickerFilters()
    {
    }

    public PickerFilters(
      IEnumerable<IFilter<TAttribute>> visualFilters,
      IEnumerable<Filters.IFilter<TAttribute>> persistentFilters)
    {
      // The passed sequences are stored as given. A null argument would replace the empty default.
      VisualFilters = visualFilters;
      PersistentFilters = persistentFilters;
    }
  }
}
