/*
 * Turns a property definition type into its display name from the resources. The property
 * definition visualizers share this lookup.
 */
using System;

namespace ArchiCAD.ModelVisualization
{
    public static class PropertyDefinitionHelper
    {
        public static string GetTypeName(Model.PropertyDefinitionType type)
        {
            // StringList shows as a tags list. SingleEnum and MultiEnum both show as an option
            // set, so the name alone does not tell single choice from multiple choice.
            switch (type)
            {
                case Model.PropertyDefinitionType.Number:
                    return Resources.Resources.PropertyDefinitionTypeName_Number;
                case Model.PropertyDefinitionType.Integer:
                    return Resources.Resources.PropertyDefinitionTypeName_Integer;
                case Model.PropertyDefinitionType.String:
                    return Resources.Resources.PropertyDefinitionTypeName_String;
                case Model.PropertyDefinitionType.StringList:
                    return Resources.Resources.PropertyDefinitionTypeName_TagsList;
                case Model.PropertyDefinitionType.Boolean:
                    return Resources.Resources.PropertyDefinitionTypeName_Boolean;
                case Model.PropertyDefinitionType.Length:
                    return Resources.Resources.PropertyDefinitionTypeName_Length;
                case Model.PropertyDefinitionType.Area:
                    return Resources.Resources.PropertyDefinitionTypeName_Area;
                case Model.PropertyDefinitionType.Volume:
                    return Resources.Resources.PropertyDefinitionTypeName_Volume;
                case Model.PropertyDefinitionType.Angle:
                    return Resources.Resources.PropertyDefinitionTypeName_Angle;
                case Model.PropertyDefinitionType.SingleEnum:
                case Model.PropertyDefinitionType.MultiEnum:
                    return Resources.Resources.PropertyDefinitionTypeName_OptionSet;
            }

            // Any type without a case throws NotSupportedException. The exception reaches callers
            // through the Type and Description properties of the visualizers.
            throw new NotSupportedException();
        }
    }
}
