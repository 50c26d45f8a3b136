/*
 * Describes a query: the JSON field names for its parameters and result, plus the type of its
 * parameters converter.
 */
using System;

namespace ArchiCAD.Metadata
{
    public interface IQueryDescriptor
    {
        string ParametersFieldName { get; }
        string ResultFieldName { get; }

        Type ParametersConverter { get; }
    }
}
