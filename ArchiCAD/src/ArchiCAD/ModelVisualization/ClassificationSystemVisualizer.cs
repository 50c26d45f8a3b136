/*
 * Wraps a classification system to give it one display label, built from its Name and its Edition.
 */
using EtoImages = ArchiCAD.Resources.EtoImages;

namespace ArchiCAD.ModelVisualization
{
    public class ClassificationSystemVisualizer : GeneralVisualizer<Model.ClassificationSystem>
    {
        public string Name
        {
            get
            {
                // Example: Name "Main" and Edition "Second" give "Main - Second". If both are
                // blank, the first check returns Edition as it is.
                if (string.IsNullOrWhiteSpace(DataValue.Name)) return DataValue.Edition;
                if (string.IsNullOrWhiteSpace(DataValue.Edition)) return DataValue.Name;

                return DataValue.Name + " - " + DataValue.Edition;
            }
        }

        public ClassificationSystemVisualizer(Model.ClassificationSystem data) : base(data)
        {
        }
    }
}
