/*
 * Describes a property definition used as a parameter, with a flag for collection types and a
 * tooltip-like description.
 */
namespace ArchiCAD.ModelVisualization
{
    public class PropertyDefinitionParameterVisualizer : GeneralVisualizer<Model.PropertyDefinition>
    {
        /// <summary>
        /// True for the two types that hold several values: string lists and multi-choice option
        /// sets.
        /// </summary>
        public bool IsCollection => DataValue.Type == Model.PropertyDefinitionType.StringList || DataValue.Type == Model.PropertyDefinitionType.MultiEnum;

        public string Name => DataValue.Name;

        public string Description
        {
            get
            {
                var description = Name + " " + Resources.Resources.AC_PropertySettingsComponent_Param_Tooltip;
                // The resource text holds a NAMETEMPLATE placeholder, which is replaced with the
                // type's display name. Unsupported types throw from GetTypeName.
                description = description.Replace("NAMETEMPLATE", PropertyDefinitionHelper.GetTypeName(DataValue.Type));

                if (DataValue.Type == Model.PropertyDefinitionType.SingleEnum || DataValue.Type == Model.PropertyDefinitionType.MultiEnum)
                {
                    for (int i = 0; i < DataValue.PossibleEnumValues.Count; i++)
                    {
                        // Each option goes on its own line, numbered from zero, for example "0 =
                        // Red".
                        description += System.Environment.NewLine + i + " = " + DataValue.PossibleEnumValues[i].DisplayValue;
                    }
                }

                return description.ToString();
            }
        }

        public PropertyDefinitionParameterVisualizer(Model.PropertyDefinition data) : base(data)
        {
        }
    }
}
