/*
 * Declares the Grasshopper parameter for ArchiCAD stair elements, built on AC_Elem and tagged with
 * the AC_Stair element type. It is hidden from the toolbar and takes its names, icon and help page
 * from resources. It replaces the context-menu items for setting one or several values with
 * stair-specific labels that call the inherited prompt handlers.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

using Grasshopper.Kernel;

using ArchiCAD.Base;
using ArchiCAD.Types;
using ArchiCAD.Dialogs;
using ArchiCAD.Components;
using ArchiCAD.Resources;

using Rhino.Display;
using Grasshopper.GUI.HTML;

namespace ArchiCAD.PersistentParams
{
    public sealed class AC_Stair : AC_Elem<ArchiCAD.Types.AC_Stair>
    {
        #region override defaults
        protected override Bitmap Icon => ImageResources.Param_Stair;
        /// <summary>
        /// Grasshopper matches saved definitions to this parameter by this fixed GUID, so it must
        /// stay unchanged.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{EAAEEFBA-B053-42DF-A6CD-02641F08D1AF}");

        /// <summary>
        /// GH_Exposure.hidden keeps the parameter off the toolbar panels.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        public override AC_Elem_Type ParamType
        {
            // Tags this parameter with the stair element type for the AC_Elem base.
            get { return AC_Elem_Type.AC_Stair; }
        }
        #endregion

        public AC_Stair()
            : base(Resources.Resources.AC_Stair_PersistentParam_Name,
                 Resources.Resources.AC_Stair_PersistentParam_NickName,
                 Resources.Resources.AC_Stair_PersistentParam_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Parameters)
        {
        }

        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter html = new GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.AC_Stair_PersistentParam_Html_Title,
                Description = Resources.Resources.AC_Stair_PersistentParam_Html_Description
            };
            // Adds two remarks after the title and description, in this order.
            html.AddRemark(Resources.Resources.AC_Stair_PersistentParam_Html_Remark1);
            html.AddRemark(Resources.Resources.AC_Stair_PersistentParam_Html_Remark2);
            return html.HtmlFormat();
        }

        protected override ToolStripMenuItem Menu_CustomMultiValueItem()
        {
            // Only the label is stair-specific, and clicking the item runs the inherited
            // PromptPluralHandler.
            return new ToolStripMenuItem(Resources.Resources.AC_Stair_PersistentParam_Set_Multiple, null, PromptPluralHandler);
        }

        protected override ToolStripMenuItem Menu_CustomSingleValueItem()
        {
            // Only the label is stair-specific, and clicking the item runs the inherited
            // PromptSingularHandler.
            return new ToolStripMenuItem(Resources.Resources.AC_Stair_PersistentParam_Set_One, null, PromptSingularHandler);
        }
    }

}
