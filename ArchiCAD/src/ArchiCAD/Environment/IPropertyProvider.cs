/*
 * Lookup of property definitions and groups, by id or all at once, plus classification systems,
 * one system's item tree, single classification items, and the property definitions given for a
 * classification item's availability.
 */
using ArchiCAD.Collection;
using ArchiCAD.Model;
using System;
using System.Collections.Generic;

namespace ArchiCAD.Environment
{
    public interface IPropertyProvider
    {
        PropertyDefinition GetPropertyDefinition(ObjectId id);

        IEnumerable<PropertyDefinition> GetPropertyDefinitions();

        PropertyGroup GetPropertyGroup(ObjectId id);

        IEnumerable<PropertyGroup> GetPropertyGroups();

        IEnumerable<ClassificationSystem> GetClassificationSystems();

        Tree<ClassificationItem> GetClassificationOfSystem(ObjectId id);

        ClassificationItem GetClassificationItem(ObjectId id);

        IEnumerable<PropertyDefinition> GetClassificationItemAvailability(ObjectId id);
    }
}
