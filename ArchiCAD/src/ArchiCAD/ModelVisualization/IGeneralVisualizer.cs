/*
 * Exposes a wrapped value of a reference type as DataValue.
 */
using ArchiCAD.Collection;
using ArchiCAD.Model;
using ArchiCAD.Model.Geometry;
using Rhino.Geometry;

namespace ArchiCAD.ModelVisualization
{
    public interface IGeneralVisualizer<TDataValue> where TDataValue : class
    {        
        TDataValue DataValue { get; }
    }
}
