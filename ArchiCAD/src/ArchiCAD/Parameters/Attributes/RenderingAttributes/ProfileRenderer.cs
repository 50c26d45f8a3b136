/*
 * Canvas attributes for a profile parameter. They give the profile icon, a profile capsule
 * visualizer, and a picker descriptor. Unlike the layer or material renderers, this one must first
 * create a profile image provider from the attribute provider before the picker opens.
 */
using System.Drawing;
using System.Threading.Tasks;
using ArchiCAD.Environment;
using ArchiCAD.Model.Attributes;
using ArchiCAD.ModelVisualization;
using ArchiCAD.ModelVisualization.Attributes;

namespace ArchiCAD.Parameters.Attributes.RenderingAttributes
{
    public sealed class ProfileRenderer : GeneralAttributeRenderer<Model.Attributes.Profile>
    {
        /// <summary>
        /// Builds a new visualizer on each read; the base reads it only after its null checks pass.
        /// </summary>
        protected override IParameterCapsuleVisualizer CapsuleVisualizer => new ProfileParameterCapsuleVisualizer(Owner.AttributeData.Get);

        public static Bitmap Icon { get; } = Resources.ImageResources.Input_Param_Profile_Icon;

        public ProfileRenderer(Profile owner, IAttributeProvider attributeProvider)
            : base(owner, Icon, attributeProvider)
        {
        }

        /// <summary>
        /// Really awaits: the image provider is built from AttributeProvider before the descriptor,
        /// so opening the picker waits for that work.
        /// </summary>
        protected override async Task<IPickerDescriptor<Model.Attributes.Profile>> CreatePickerDescriptor() =>
            new ProfilePickerDescriptor(await ProfilePickerDescriptor.ProfileImageProvider.CreateProfileImageProvider(AttributeProvider), PickerStatus);
    }
}
