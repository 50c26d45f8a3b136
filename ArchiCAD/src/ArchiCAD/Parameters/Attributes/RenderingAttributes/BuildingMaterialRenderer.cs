/*
 * Canvas attributes for the building material parameter. They paint the selected building material
 * as a capsule using the active model pens, and offer a picker built from the same pens.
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

    public sealed class BuildingMaterialRenderer : GeneralAttributeRenderer<Model.Attributes.BuildingMaterial> {
        public static Bitmap Icon { get; } = Resources.ImageResources.Input_Param_BMaterial_Icon;


        /// <summary>
        /// A new visualizer is built on every read, from the owner's resolved building material.
        /// </summary>
        protected override IParameterCapsuleVisualizer CapsuleVisualizer => new BuildingMaterialParameterCapsuleVisualizer(Owner.AttributeData.Get, AttributeProvider.ActiveModelPens);

        public BuildingMaterialRenderer(BuildingMaterial owner, IAttributeProvider attributeProvider) : base(owner, Icon, attributeProvider) { }

        protected override Task<IPickerDescriptor<Model.Attributes.BuildingMaterial>> CreatePickerDescriptor() {
            // Task.FromResult returns an already completed task, so creating the descriptor runs
            // synchronously.
            return Task.FromResult<IPickerDescriptor<Model.Attributes.BuildingMaterial>>(new BuildingMaterialPickerDescriptor(AttributeProvider.ActiveModelPens, PickerStatus));
        }
    }
}
