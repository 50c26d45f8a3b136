/*
 * Grasshopper input parameter holding one reference to a building material attribute of the
 * connected project. GeneralAttributeParameter does the storing, change tracking and saving; this
 * class only supplies the icon, identity, texts, help page and canvas renderer.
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
    public sealed class BuildingMaterial : GeneralAttributeParameter<Model.Attributes.BuildingMaterial> {
        protected override Bitmap Icon => ImageResources.Input_Param_BMaterial;
        /// <summary>
        /// Grasshopper matches saved definitions to this parameter type by this GUID, so changing
        /// it would leave existing files unable to load it.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{008B5669-82C0-4020-BC64-0CF6B02DC9FC}");

        public override string ErrorMessage => Resources.Resources.Missing_Attribute_Param_Warning_Building_Material;

        public BuildingMaterial()
            : base(ArchiCAD.Resources.Resources.AC_BuildingMat_Param_Name, ArchiCAD.Resources.Resources.AC_BuildingMat_Param_NickName, ArchiCAD.Resources.Resources.AC_BuildingMat_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Input, GH_ParamAccess.item) {
        }

        protected override string HtmlHelp_Source() {
            GH_HtmlFormatter formatter = new GH_HtmlFormatter(this) {
                Title = ArchiCAD.Resources.Resources.AC_BuildingMat_Param_Html_Title,
                Description = ArchiCAD.Resources.Resources.AC_BuildingMat_Param_Html_Description
            };
            formatter.AddRemark(ArchiCAD.Resources.Resources.AC_BuildingMat_Param_Html_Remark, GH_HtmlFormatterPalette.Remarks,
            GH_HtmlFormatterPalette.Blue);

            return formatter.HtmlFormat();
        }
        public override void CreateAttributes() {
            // Installs the canvas renderer and hands it the attribute provider that the base class
            // read from the project when this parameter was constructed.
            Attributes = new RenderingAttributes.BuildingMaterialRenderer(this, AttributeProvider);
        }
    }
}
