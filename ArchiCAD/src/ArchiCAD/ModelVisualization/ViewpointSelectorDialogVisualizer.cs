/*
 * Wraps a viewpoint and exposes its ToString result as Name, recomputed on every read instead of
 * stored.
 */
using ArchiCAD.Model.Viewpoints;

namespace ArchiCAD.ModelVisualization
{
    public class ViewpointSelectorDialogVisualizer : GeneralVisualizer<GeneralViewpoint>
    {
        public string Name
        {
            get
            {
                return DataValue.ToString();
            }
        }

        public ViewpointSelectorDialogVisualizer(GeneralViewpoint viewpoint) : base(viewpoint)
        {

        }
    }
}
