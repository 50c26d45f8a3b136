/*
 * Shows an attribute when the search text occurs, ignoring case, in its name or in any segment of
 * the path of the folder holding it. A null attribute is hidden, and an empty search text shows
 * everything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ArchiCAD.Environment;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;

namespace ArchiCAD.ModelVisualization.Attributes.Filters
{
	public class NameFilter<TAttribute> : IFilter<TAttribute> where TAttribute : IAttribute
	{
		public Guid Id
		{
			get { return new Guid("{86164C21-B4F7-4081-B6BA-7A4074BD112D}"); }
		}

		private string Name { get; }
		private IAttributeProvider AttributeProvider { get; }

		public NameFilter(string name, IAttributeProvider attributeProvider)
		{
			Name = name;
			AttributeProvider = attributeProvider;
		}

		public bool IsVisible(TAttribute attribute)
		{
			if (attribute == null)
			{
				return false;
			}

			if (string.IsNullOrEmpty(Name))
			{
				return true;
			}

			bool contains = attribute.Name.IndexOf(Name, StringComparison.OrdinalIgnoreCase) != -1;
			var path = GetPathToAttribute(attribute);
			return contains || path.Any(p => p.IndexOf(Name, StringComparison.OrdinalIgnoreCase) != -1);
		}

        private IEnumerable<string> GetPathToAttribute(TAttribute attribute)
        {
            // The folder tree is fetched and flattened on each call. The first node listing this
            // attribute's Id supplies the path; if none is found, the path is empty.
            var folder = AttributeProvider.GetFolderStructure<TAttribute>().Flatten().FirstOrDefault(node => node.Data.AttributeIds.Any(id => id == attribute.Id));
            if (folder != null) return folder.Data.Path;

            return Enumerable.Empty<string>();
        }
    }
}
