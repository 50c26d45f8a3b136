/*
 * Codes for how a property's values are collected and what type each value holds. VariantType is
 * not declared in numeric order: String is 3, Boolean 4.
 */
namespace ArchiCAD.Base
{
    public enum PropertyCollectionType
    {
        Property_SingleCollectionType = 1,
        Property_ListCollectionType = 2,
        Property_SingleChoiceEnumerationCollectionType = 3,
        Property_MultipleChoiceEnumerationCollectionType = 4
    };

    public enum VariantType
    {
        Property_IntegerValueType = 1,
        Property_RealValueType = 2,
        Property_BooleanValueType = 4,
        Property_StringValueType = 3,
        Property_GuidValueType = 5
    };
}
