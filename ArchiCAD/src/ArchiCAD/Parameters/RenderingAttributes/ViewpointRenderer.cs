/*
 * Canvas attributes for the viewpoint parameter. The capsule reflects whether a viewpoint is set,
 * whether the connection is up and whether the viewpoint still exists. A picker's confirmed choice
 * replaces ViewpointData.
 */
using System.Drawing;
using ArchiCAD.Environment;
using ArchiCAD.Types;
using ArchiCAD.ModelVisualization;
using System.Threading.Tasks;
using ArchiCAD.Parameters;
using ArchiCAD.UI;
using Attributes = ArchiCAD.Parameters.Attributes.RenderingAttributes;
using GH_IO.Serialization;

namespace ArchiCAD.Parameters.RenderingAttributes {

    public sealed class ViewpointRenderer : GeneralParameterRenderer<Viewpoint> {
        public static Bitmap Icon { get; } = Resources.ImageResources.Input_Param_Viewpoint_Icon;

        public ViewpointRenderer(Viewpoint owner) : base(owner, Icon) { }

        protected override IParameterCapsuleVisualizer CreateVisualizer() {
            // No selection shows the empty capsule before the connection is checked, so it also
            // appears when disconnected.
            if (Owner.ViewpointData is null) {
                return new EmptyParameterCapsuleVisualizer();
            }
            if (!AC_ConnectionManager.Instance.IsConnected) {
                return new NotConnectedCapsuleVisualizer();
            }
            if (Owner.ViewpointData.IsAvailable == false) {
                return new MissingParameterCapsuleVisualizer();
            }

            return new ViewpointParameterCapsuleVisualizer(Owner.ViewpointData.Get);
        }
        protected override async Task ShowPicker() {
            // The current viewpoint is preselected, or null is passed when none is set.
            var selector = new ViewpointPicker(Environment.Environment.Project.ViewpointProvider, Owner.ViewpointData?.Get);
            if (await selector.ShowAsync() != ModalResult.Cancel) {
                // A cancelled picker leaves both the selection and the solution untouched.
                Owner.ViewpointData = selector.Selected;

                Owner.ExpireSolution(true);
            }
        }
    }

}
