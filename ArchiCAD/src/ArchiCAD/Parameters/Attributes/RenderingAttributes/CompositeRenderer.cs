/*
 * Canvas attributes for the composite parameter, pairing a capsule that shows the selected
 * composite with a picker descriptor.
 */
using System.Drawing;
using ArchiCAD.Environment;
using ArchiCAD.Model.Attributes;
using ArchiCAD.ModelVisualization;
using ArchiCAD.ModelVisualization.Attributes;
using ArchiCAD.Parameters.Attributes;
using System.Threading.Tasks;
using GH_IO.Serialization;

namespace ArchiCAD.Parameters.Attributes.RenderingAttributes {

    public sealed class CompositeRenderer : GeneralAttributeRenderer<Model.Attributes.Composite> {
        public static Bitmap Icon { get; } = Resources.ImageResources.Input_Param_Composite_Icon;


        /// <summary>
        /// Unlike the building material capsule, this visualizer receives only the attribute and no
        /// pens.
        /// </summary>
        protected override IParameterCapsuleVisualizer CapsuleVisualizer => new CompositeParameterCapsuleVisualizer(Owner.AttributeData.Get);

        public CompositeRenderer(Composite owner, IAttributeProvider attributeProvider) : base(owner, Icon, attributeProvider) { }

        protected override Task<IPickerDescriptor<Model.Attributes.Composite>> CreatePickerDescriptor() {
            // The picker still takes the active model pens, along with PickerStatus from the base
            // renderer.
            return Task.FromResult<IPickerDescriptor<Model.Attributes.Composite>>(new CompositePickerDescriptor(AttributeProvider.ActiveModelPens, PickerStatus));
        }
    }
}
