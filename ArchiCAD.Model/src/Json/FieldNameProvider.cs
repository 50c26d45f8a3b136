/*
 * Central table of the JSON property names used in requests and results, kept as constants so
 * converters and metadata agree on spelling. Most values are the member name in camel case, but
 * several differ. The nested classes group the keys used inside property objects.
 */
namespace ArchiCAD.Json
{
    public static class FieldNameProvider
    {
        public const string GeneralGuid = "guid";
        public const string GeneralName = "name";
        public const string GeneralDescription = "description";
        public const string GeneralType = "type";

        public const string Attributes = "attributes";
        public const string AttributeId = "attributeId";
        public const string AttributeIds = "attributeIds";
        public const string AttributeType = "attributeType";

        public const string AttributeFolders = "attributeFolders";
        public const string AttributeFolderId = "attributeFolderId";
        public const string AttributeFolderIds = "attributeFolderIds";

        public const string ClassificationItemId = "classificationItemId";
        public const string ClassificationItemIds = "classificationItemIds";
        public const string ClassificationItems = "classificationItems";
        /// <summary>
        /// A classification item's own id is sent under the plain key "id".
        /// </summary>
        public const string ClassificationItemNameId = "id";

        public const string ClassificationSystemId = "classificationSystemId";
        public const string ClassificationSystemIds = "classificationSystemIds";
        public const string ClassificationSystems = "classificationSystems";
        /// <summary>
        /// The edition is carried under "version".
        /// </summary>
        public const string ClassificationSystemEdition = "version";

        /// <summary>
        /// Property definitions use "propertyId", and their id list uses "properties", not names
        /// built from PropertyDefinition.
        /// </summary>
        public const string PropertyDefinitionId = "propertyId";
        public const string PropertyDefinitionIds = "properties";
        public const string PropertyDefinitions = "propertyDefinitions";
        public const string PropertyDefinitionIsEditable = "isEditable";
        public const string PropertyDefinitionGroup = "group";
        public const string PropertyDefinitionEnumValues = "possibleEnumValues";

        public const string PropertyGroupId = "propertyGroupId";
        public const string PropertyGroupIds = "propertyGroupIds";
        public const string PropertyGroups = "propertyGroups";

        public const string ElementId = "elementId";

        /// <summary>
        /// Viewpoints are sent as navigator items, so all three names use navigatorItem.
        /// </summary>
        public const string ViewpointId = "navigatorItemId";
        public const string ViewpointIds = "navigatorItemIds";
        public const string Viewpoints = "navigatorItems";

        public static class Property
        {
            public const string PropertyValue = "propertyValue";
        }

        /// <summary>
        /// Keys of a serialized property value, used by PropertyValueConverter. Callers qualify it
        /// as Json.FieldNameProvider.PropertyValue because ArchiCAD.Model also has a PropertyValue
        /// type.
        /// </summary>
        public static class PropertyValue
        {
            public const string Value = "value";
            public const string Type = "type";
            public const string EnumValueId = "enumValueId";
        }
    }
}
