using System;
using System.Drawing;
using System.Windows.Forms;

using Grasshopper.Kernel;
using Grasshopper.GUI.HTML;

using Rhino.Geometry;

using ArchiCAD.PersistentParams;
using ArchiCAD.Base;
using ArchiCAD.Types;

namespace ArchiCAD.PersistentParams
{
    public sealed class AC_Elem : AC_PersistentGeometryParam<IAC_Elem>
    {
        #region Properties

        /// <summary>
        /// No icon is supplied, so Grasshopper falls back to its default image.
        /// </summary>
        protected override Bitmap Icon
        {
            get { return null; }
        }
        /// <summary>
        /// Gets a unique immutable identifier of type System.Guid that allows
        /// Grasshopper to distinguish your component against other components
        /// programmatically. This identifier is permanent and must not be changed
        /// after the plug-in’s initial release.
        /// </summary>
        public override Guid ComponentGuid
        {
            // The value is fixed; changing it makes Grasshopper treat saved definitions as
            // referring to a different parameter.
            get { return new Guid("{7C52268A-9D7A-4781-A8BF-6DC44340FBDA}"); }
        }
        public override AC_Elem_Type ParamType
        {
            get { return AC_Elem_Type.AC_Generic; }
        }

        public override GH_Exposure Exposure
        {
            // Hidden keeps the parameter off the toolbar while it still loads from files.
            get { return GH_Exposure.hidden; }
        }

        public AC_Elem() : base("Tdodo", "Tdodo", "Tdodo", Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Supplies the empty value the base class creates when it needs a new instance; every one
        /// is a generic element wrapper.
        /// </summary>
        protected override IAC_Elem InstantiateT()
        {
            return new AC_Elem_Wrapper();
        }

        /// <summary>
        /// This method builds the HTML-Format Textfield for the description
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            // The title, description and remarks are placeholder text shown in the help panel.
            var helper = new GH_HtmlFormatter(this)
            {
                Title = "Todo",
                Description = "Todo"
            };

            helper.AddRemark("Todo", GH_HtmlFormatterPalette.Neutral, GH_HtmlFormatterPalette.LightColor);
            helper.AddRemark("Todo", GH_HtmlFormatterPalette.Neutral, GH_HtmlFormatterPalette.LightColor);

            return helper.HtmlFormat();
        }
        #endregion
    }
}
