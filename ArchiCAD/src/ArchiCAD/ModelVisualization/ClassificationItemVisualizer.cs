/*
 * Wraps a classification item to give it one display label, built from its NameId and its Name.
 */
using EtoImages = ArchiCAD.Resources.EtoImages;

namespace ArchiCAD.ModelVisualization
{
    public class ClassificationItemVisualizer : GeneralVisualizer<Model.ClassificationItem>
    {
        public string Name
        {
            get
            {
                // Example: NameId "21.10" and Name "Walls" give "21.10 Walls". If both are blank,
                // the first check returns NameId as it is.
                if (string.IsNullOrWhiteSpace(DataValue.Name)) return DataValue.NameId;
                if (string.IsNullOrWhiteSpace(DataValue.NameId)) return DataValue.Name;

                return DataValue.NameId + " " + DataValue.Name;
            }
        }

        public ClassificationItemVisualizer(Model.ClassificationItem data) : base(data)
        {
        }
    }
}
