/*
 * Defines the door element parameter by supplying the overrides its generic element base needs.
 * These are an icon, a fixed Guid, the Door element type, the door resource strings for name and
 * help page, and two menu entries. Both entries hand their clicks to the prompt handlers inherited
 * from the base.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Grasshopper.GUI.HTML;
using ArchiCAD.Base;
using ArchiCAD.Resources;
using Types = ArchiCAD.Types;

namespace ArchiCAD.PersistentParams {

    public sealed class AC_Door : AC_Elem<Types.AC_Door> {

        #region Properties

        protected override Bitmap Icon {
            get {
                return ImageResources.AC_Door_PersistentParam_Html_Icon;
            }
        }

        public override Guid ComponentGuid {
            get {
                // Grasshopper matches saved parameters to this class through the Guid, so it must
                // not change once files exist.
                return new Guid("{6ADA1712-3234-4275-BC0E-4E74309FE78C}");
            }
        }

        public override AC_Elem_Type ParamType {
            get {
                return AC_Elem_Type.Door;
            }
        }

        #endregion


        #region Constructor

        public AC_Door() : base(Resources.Resources.AC_Door_PersistentParam_Name,
                                Resources.Resources.AC_Door_PersistentParam_NickName,
                                Resources.Resources.AC_Door_PersistentParam_Description,
                                Resources.Resources.AC_ARCHICAD,
                                Resources.Resources.AC_Parameters) { }

        #endregion


        #region IGH_InstanceDescription

        protected override string HtmlHelp_Source() {
            GH_HtmlFormatter formatter = new GH_HtmlFormatter(this);

            // The page shows the title and description first, then the two remarks as they are
            // added.
            formatter.Title = Resources.Resources.AC_Door_PersistentParam_Html_Title;
            formatter.Description = Resources.Resources.AC_Door_PersistentParam_Html_Description;

            formatter.AddRemark(Resources.Resources.AC_Door_PersistentParam_Html_Remark1);
            formatter.AddRemark(Resources.Resources.AC_Door_PersistentParam_Html_Remark2);

            return formatter.HtmlFormat();
        }

        #endregion


        #region Menu

        protected override ToolStripMenuItem Menu_CustomMultiValueItem() {
            // The entry has no image, and a click is routed to the base's plural prompt handler.
            return new ToolStripMenuItem(Resources.Resources.AC_Door_PersistentParam_Set_Multiple, null, PromptPluralHandler);
        }

        protected override ToolStripMenuItem Menu_CustomSingleValueItem() {
            return new ToolStripMenuItem(Resources.Resources.AC_Door_PersistentParam_Set_One, null, PromptSingularHandler);
        }

        #endregion
    }

}
