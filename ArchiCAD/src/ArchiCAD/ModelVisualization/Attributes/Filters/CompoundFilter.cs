/*
 * Combines filters so that an attribute is visible only when every held filter accepts it. When no
 * filters are held, everything is visible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ArchiCAD.Environment;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using EtoIcons = ArchiCAD.Resources.EtoImages;

namespace ArchiCAD.ModelVisualization.Attributes.Filters
{
	public class CompoundFilter<TAttribute> : IFilter<TAttribute> where TAttribute : IAttribute
	{
		private Dictionary<Guid, IFilter<TAttribute>> Filters { get; } = new Dictionary<Guid, IFilter<TAttribute>>();
		
		public Guid Id
		{
			get { return Guid.Empty; }
		}

		/// <summary>
		/// Filters are keyed by Id, so adding one whose Id is already held replaces the earlier
		/// filter.
		/// </summary>
		public void AddFilter(IFilter<TAttribute> filter)
		{
			if (Filters.ContainsKey(filter.Id))
			{
				Filters[filter.Id] = filter;
			}
			else
			{
				Filters.Add(filter.Id, filter);
			}
		}

		/// <summary>
		/// Removal goes by Id, so any held filter with the same Id is dropped, not only this
		/// instance.
		/// </summary>
		public void RemoveFilter(IFilter<TAttribute> filter)
		{
			if (Filters.ContainsKey(filter.Id))
			{
				Filters.Remove(filter.Id);
			}
		}

		public bool IsVisible(TAttribute attribute)
		{
			return Filters.Count == 0 || Filters.Values.All(p => p.IsVisible(attribute));
		}
	}
}
