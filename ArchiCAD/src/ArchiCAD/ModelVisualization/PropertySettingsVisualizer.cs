/*
 * Turns property settings into readable text lines, resolving ids through the IPropertyProvider
 * passed in. Both sequences are lazy, so the provider is queried again each time one of them is
 * enumerated.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ArchiCAD.Environment;
using ArchiCAD.Model;

namespace ArchiCAD.ModelVisualization
{
    public class PropertySettingsVisualizer : GeneralVisualizer<PropertySettings>
    {
        private IPropertyProvider PropertyProvider { get; }

        /// <summary>
        /// Holds a null entry for each property whose definition or group the provider cannot find.
        /// These nulls are kept in the sequence.
        /// </summary>
        public IEnumerable<string> PropertyDescriptions => DataValue.Properties.Select(p => GetPropertyDescription(p));

        /// <summary>
        /// Unlike PropertyDescriptions, this drops any ids that the provider cannot resolve.
        /// </summary>
        public IEnumerable<string> ClassificationItemNames => DataValue.ClassificationItemIds
            .Select(id => PropertyProvider.GetClassificationItem(id))
            .Where(item => item != null)
            .Select(item => new ClassificationItemVisualizer(item).Name);
        
        public PropertySettingsVisualizer(PropertySettings data, IPropertyProvider propertyProvider) : base(data)
        {
            PropertyProvider = propertyProvider;
        }

        private string GetPropertyDescription(Property property)
        {
            var propDef = PropertyProvider.GetPropertyDefinition(property.Id);
            if (propDef == null)
                return null;

            var propGroup = PropertyProvider.GetPropertyGroup(propDef.GroupId);
            if (propGroup == null)
                return null;

            var propDefVisualizer = new PropertyDefinitionVisualizer(propDef);
            var propGroupVisualizer = new PropertyGroupVisualizer(propGroup);

            var sb = new StringBuilder();
            sb.Append(propGroupVisualizer.Name);
            sb.Append(" - ");
            // Example line: "General - Height (Type = Length) : 3".
            sb.Append($"{propDefVisualizer.Name} (Type = {propDefVisualizer.Type}) : ");
            sb.Append($"{property.Value}");
            return sb.ToString();
        }
    }
}
