/*
 * Grasshopper input parameter for one layer attribute reference. Besides the shared behaviour of
 * GeneralAttributeParameter, it checks the resolved layer after data collection and warns when
 * that layer is hidden or locked, without changing the output.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI.HTML;
using ArchiCAD.Environment;
using ArchiCAD.ModelVisualization.Attributes;
using ArchiCAD.ModelVisualization;
using ArchiCAD.Parameters;
using ArchiCAD.Resources;
using Attributes = ArchiCAD.Parameters.Attributes.RenderingAttributes;

namespace ArchiCAD.Parameters.Attributes {
    public sealed class Layer : GeneralAttributeParameter<Model.Attributes.Layer> {
        protected override Bitmap Icon => ImageResources.Input_Param_Layer;
        public override Guid ComponentGuid => new Guid("{C5D83526-A7F8-4E6D-AA59-5A11EFF99A16}");

        public override string ErrorMessage => Resources.Resources.Missing_Attribute_Param_Warning_Layer;

        public Layer()
            : base(ArchiCAD.Resources.Resources.AC_Layer_Param_Name, ArchiCAD.Resources.Resources.AC_Layer_Param_NickName, ArchiCAD.Resources.Resources.AC_Layer_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Input, GH_ParamAccess.item) {
        }

        protected override void CollectVolatileData() {
            // The base call runs first and adds the item, or the error for an unresolved
            // reference; the layer checks below only add warnings on top.
            base.CollectVolatileData();
            // Covers both no selection and an unresolved reference, since the base has already
            // handled each of them.
            if (AttributeData?.Get is null) {
                return;
            }
            // Hidden and locked are tested independently, so a layer that is both hidden and
            // locked produces two warnings.
            if (AttributeData.Get.IsHidden) {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, ArchiCAD.Resources.Resources.AC_Layer_Param_Warning_Hidden);
            }
            if (AttributeData.Get.IsLocked) {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, ArchiCAD.Resources.Resources.AC_Layer_Param_Warning_Locked);
            }
        }

        protected override string HtmlHelp_Source() {
            GH_HtmlFormatter formatter = new GH_HtmlFormatter(this) {
                Title = ArchiCAD.Resources.Resources.AC_Layer_Param_Html_Title,
                Description = ArchiCAD.Resources.Resources.AC_Layer_Param_Html_Description
            };
            formatter.AddRemark(ArchiCAD.Resources.Resources.AC_Layer_Param_Html_Remark, GH_HtmlFormatterPalette.Remarks,
            GH_HtmlFormatterPalette.Blue);

            return formatter.HtmlFormat();
        }
        public override void CreateAttributes() {
            Attributes = new RenderingAttributes.LayerRenderer(this, AttributeProvider);
        }
    }
}
