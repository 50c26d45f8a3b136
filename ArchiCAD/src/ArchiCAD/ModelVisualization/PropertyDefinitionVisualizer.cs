/*
 * Exposes a property definition's name and a type label. The label is the type's display name,
 * followed by a read-only marker when the definition is not editable.
 */
namespace ArchiCAD.ModelVisualization
{
    public class PropertyDefinitionVisualizer : GeneralVisualizer<Model.PropertyDefinition>
    {
        public string Name => DataValue.Name;

        public string Type => GetTypeName();

        public PropertyDefinitionVisualizer(Model.PropertyDefinition data) : base(data)
        {
        }

        private string GetTypeName()
        {
            var typeName = PropertyDefinitionHelper.GetTypeName(DataValue.Type);

            if (!DataValue.IsEditable)
                return typeName + " " + Resources.Resources.PropertyDefinitionType_ReadOnly;

            return typeName;
        }
    }
}
