/*
 * Wraps a length and formats it after Geometry.ConvertToGh, using the model's
 * DistanceDisplayPrecision as the number of decimals; the implicit string conversion calls
 * ToString.
 */
using static ArchiCAD.AC_Utility;
using ArchiCAD.Environment;

namespace ArchiCAD.ModelVisualization {
    public sealed class Length {
        private double Value { get; }

        public Length(float value) {
            Value = value;
        }

        public Length(double value) {
            Value = value;
        }

        public override string ToString() {
            // A precision of 2 builds the format "F2", so a converted value of 1.23456 prints as
            // "1.23".
            return Geometry.ConvertToGh(Value).ToString(string.Format("F{0}", Environment.Environment.ModelSettings.DistanceDisplayPrecision));
        }

        public static implicit operator string(Length length) {
            return length.ToString();
        }
    }
}
