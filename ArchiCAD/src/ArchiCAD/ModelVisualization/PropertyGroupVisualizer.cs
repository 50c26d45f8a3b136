/*
 * Exposes a property group's name for display.
 */
namespace ArchiCAD.ModelVisualization
{
    public class PropertyGroupVisualizer : GeneralVisualizer<Model.PropertyGroup>
    {
        public string Name => DataValue.Name;

        public PropertyGroupVisualizer(Model.PropertyGroup data) : base(data)
        {
        }
    }
}
