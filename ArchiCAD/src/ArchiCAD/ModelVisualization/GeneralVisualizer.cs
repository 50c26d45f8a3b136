/*
 * Base for visualizers that keep one data value fixed at construction, rejecting null with
 * ArgumentNullException.
 */
using System;

namespace ArchiCAD.ModelVisualization {
    public abstract class GeneralVisualizer <TDataValue> : IGeneralVisualizer<TDataValue> where TDataValue : class {
        public TDataValue DataValue { get; }
        protected GeneralVisualizer(TDataValue dataValue) {
            if (dataValue is null) {
                throw new ArgumentNullException();
            }
            
            DataValue = dataValue;
        }
    }
}
