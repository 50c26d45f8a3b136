/*
 * Declares the Grasshopper parameter for ArchiCAD railing elements, built on AC_Elem and tagged
 * with the AC_Railing element type. It is hidden from the toolbar and takes its names, icon and
 * help page from resources. It replaces the context-menu items for setting one or several values
 * with railing-specific labels that call the inherited prompt handlers.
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
    public sealed class AC_Railing : AC_Elem<ArchiCAD.Types.AC_Railing>
    {
        #region override defaults
        protected override Bitmap Icon => ImageResources.Param_Railing;
        /// <summary>
        /// Grasshopper matches saved definitions to this parameter by this fixed GUID, so it must
        /// stay unchanged.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{83984308-46FB-4383-8CA1-7ABA1D28A822}");

        /// <summary>
        /// GH_Exposure.hidden keeps the parameter off the toolbar panels.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        /// <summary>
        /// Tags this parameter with the railing element type for the AC_Elem base.
        /// </summary>
        public override AC_Elem_Type ParamType => AC_Elem_Type.AC_Railing;
        #endregion

        public AC_Railing()
            : base(Resources.Resources.AC_Railing_PersistentParam_Name,
                 Resources.Resources.AC_Railing_PersistentParam_NickName,
                 Resources.Resources.AC_Railing_PersistentParam_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Parameters)
        {
        }

        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter html = new GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.AC_Railing_PersistentParam_Html_Title,
                Description = Resources.Resources.AC_Railing_PersistentParam_Html_Description
            };
            // Adds two remarks, one fewer than the attribute parameters.
            html.AddRemark(Resources.Resources.AC_Railing_PersistentParam_Html_Remark1);
            html.AddRemark(Resources.Resources.AC_Railing_PersistentParam_Html_Remark2);
            return html.HtmlFormat();
        }

        protected override ToolStripMenuItem Menu_CustomMultiValueItem()
        {
            // Only the label is railing-specific, and clicking the item runs the inherited
            // PromptPluralHandler.
            return new ToolStripMenuItem(Resources.Resources.AC_Railing_PersistentParam_Set_Multiple, null, PromptPluralHandler);
        }

        protected override ToolStripMenuItem Menu_CustomSingleValueItem()
        {
            // Only the label is railing-specific, and clicking the item runs the inherited
            // PromptSingularHandler.
            return new ToolStripMenuItem(Resources.Resources.AC_Railing_PersistentParam_Set_One, null, PromptSingularHandler);
        }
    }
}
