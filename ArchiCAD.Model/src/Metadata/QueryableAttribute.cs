/*
 * Marks a queryable class with a command name and a descriptor type, and defines descriptors that
 * supply, per object family, a parameters field name, a result field name and a parameter
 * converter type. The attribute constructor rejects descriptor types that do not implement
 * IQueryDescriptor, and GetQueryDescriptor creates a fresh descriptor from the stored type on each
 * call. The descriptors hold no state, and every property returns a constant.
 */
using System;

namespace ArchiCAD.Metadata
{
    /// <summary>
    /// Not inherited, so a subclass of a queryable class must repeat the attribute for
    /// AttributeAccessor.IsQueryable to report true.
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Class, Inherited=false, AllowMultiple=false)]
    public sealed class QueryableAttribute:
        System.Attribute
    {
        /// <summary>
        /// Attribute constructors run when reflection reads the attribute, so an invalid argument
        /// surfaces as an exception from AttributeAccessor.Get, not at compile time.
        /// </summary>
        public QueryableAttribute(string commandName, Type queryDescriptor)
        {
            CommandName = commandName ?? throw new ArgumentNullException();
            QueryDescriptor = queryDescriptor ?? throw new ArgumentNullException();

            // For example, typeof(AttributeQueryDescriptor) passes, while typeof(string) throws
            // ArgumentException.
            if(!typeof(IQueryDescriptor).IsAssignableFrom(QueryDescriptor))
                throw new ArgumentException();
        }

        #region PublicInterface

        public IQueryDescriptor GetQueryDescriptor()
        {
            // Builds a new descriptor on every call through the type's parameterless constructor;
            // the descriptors here are stateless, so instances are interchangeable.
            return Activator.CreateInstance(QueryDescriptor) as IQueryDescriptor;
        }

        #endregion

        #region Properties

        public string CommandName { get; }
        public Type QueryDescriptor { get; }

        #endregion
    }

    #region SpecificDescriptors

    /// <summary>
    ///   <para>This class defines properties for <i>Attribute</i> based commands.</para>
    /// </summary>
    public sealed class AttributeQueryDescriptor:
        IQueryDescriptor
    {
        #region Properties

        /// <summary>
        /// Shared by every attribute kind tagged with this descriptor, such as Layer, Material,
        /// Profile and ZoneCategory, so these field names cannot vary per attribute.
        /// </summary>
        public string ParametersFieldName { get { return "attributeIds"; } }
        public string ResultFieldName { get { return "attributes"; } }

        /// <summary>
        /// Returns a Type, not a converter instance.
        /// </summary>
        public Type ParametersConverter { get { return typeof(Json.Converters.AttributeId); } }

        #endregion
    }

    /// <summary>
    ///   <para>This class defines properties for <i>AttributeFolder</i> based commands.</para>
    /// </summary>
    public sealed class AttributeFolderQueryDescriptor:
        IQueryDescriptor
    {
        #region Properties

        /// <summary>
        /// Matches the attributeFolderIds property name that Folder uses for its subfolder list.
        /// </summary>
        public string ParametersFieldName { get { return "attributeFolderIds"; } }
        public string ResultFieldName { get { return "attributeFolders"; } }

        public Type ParametersConverter { get { return typeof(Json.Converters.AttributeFolderId); } }
        
        #endregion
    }

    /// <summary>
    ///   <para>This class defines properties for <i>3D Perspective</i> navigator items.</para>
    /// </summary>
    public sealed class ViewpointQueryDescriptor:
        IQueryDescriptor
    {
        #region Properties

        public string ParametersFieldName { get { return "navigatorItemIds"; } }
        public string ResultFieldName { get { return "navigatorItems"; } }

        public Type ParametersConverter { get { return typeof(Json.Converters.ViewpointId); } }

        #endregion
    }

    /// <summary>
    ///   <para>This class defines properties for <i>Classification System</i> based commands.</para>
    /// </summary>
    public sealed class ClassificationSystemQueryDescriptor:
        IQueryDescriptor
    {
        #region Properties

        public string ParametersFieldName { get { return "classificationSystemIds"; } }
        public string ResultFieldName { get { return "classificationSystems"; } }

        public Type ParametersConverter { get { return typeof(Json.Converters.ClassificationSystemId); } }

        #endregion
    }

    /// <summary>
    ///   <para>This class defines properties for <i>Classification Item</i> based commands.</para>
    /// </summary>
    public sealed class ClassificationItemQueryDescriptor:
        IQueryDescriptor
    {
        #region Properties

        public string ParametersFieldName { get { return "classificationItemIds"; } }
        public string ResultFieldName { get { return "classificationItems"; } }

        public Type ParametersConverter { get { return typeof(Json.Converters.ClassificationItemId); } }

        #endregion
    }

    /// <summary>
    ///   <para>This class defines properties for <i>Property Definition</i> based commands.</para>
    /// </summary>
    public sealed class PropertyDefinitionQueryDescriptor:
        IQueryDescriptor
    {
        #region Properties

        /// <summary>
        /// The parameters field here is "properties", not a name built from the result field name
        /// as in the other descriptors.
        /// </summary>
        public string ParametersFieldName { get { return "properties"; } }
        public string ResultFieldName { get { return "propertyDefinitions"; } }

        public Type ParametersConverter { get { return typeof(Json.Converters.PropertyDefinitionId); } }

        #endregion
    }

    /// <summary>
    ///   <para>This class defines properties for <i>Property Group</i> based commands.</para>
    /// </summary>
    public sealed class PropertyGroupQueryDescriptor:
        IQueryDescriptor
    {
        #region Properties

        public string ParametersFieldName { get { return "propertyGroupIds"; } }
        public string ResultFieldName { get { return "propertyGroups"; } }

        public Type ParametersConverter { get { return typeof(Json.Converters.PropertyGroupId); } }

        #endregion
    }

    #endregion
}
