/*
 * Attribute that resolves its name and description resource ids through Resource.ResourceManager
 * when reflection constructs it, and keeps only the looked-up strings.
 */
using System;

namespace ArchiCAD.Metadata
{
    [AttributeUsage(
        AttributeTargets.Class, 
        Inherited = false, 
        AllowMultiple = false)]
    public sealed class TypeInformationAttribute:
        Attribute
    {
        public TypeInformationAttribute(string nameId, string descriptionId)
        {
            Name = Resource.ResourceManager.GetString(nameId);
            Description = Resource.ResourceManager.GetString(descriptionId);
        }

        public string Name { get; }
        public string Description { get; }
    }
}
