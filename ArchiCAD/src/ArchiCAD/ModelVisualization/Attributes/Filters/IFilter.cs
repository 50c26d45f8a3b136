/*
 * A predicate, identified by a Guid, that decides whether an attribute is visible.
 */
using ArchiCAD.Model.Attributes;
using System;

namespace ArchiCAD.ModelVisualization.Attributes.Filters
{
    public interface IFilter<TAttribute> where TAttribute : IAttribute
    {
        Guid Id { get; }

        bool IsVisible(TAttribute attribute);
    }
}
