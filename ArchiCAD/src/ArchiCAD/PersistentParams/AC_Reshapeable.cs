/*
 * Declares a hidden Grasshopper parameter whose items are any IAC_Reshapeable rather than one
 * concrete element type. It reports the Shell element type and takes its name, icon and help text
 * from the shell resource strings. Because its data type is an interface, InstantiateT has nothing
 * to construct and returns null.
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
    public sealed class AC_Reshapeable : AC_Elem<ArchiCAD.Types.IAC_Reshapeable>
    {
        #region override defaults
        protected override Bitmap Icon => ImageResources.AC_Shell_PersistentParam_Icon;
        /// <summary>
        /// Grasshopper matches saved definitions to this parameter by this fixed GUID, so it must
        /// stay unchanged.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{D83818F7-21F6-4FAD-BE50-4F54B9322BBF}");

        /// <summary>
        /// GH_Exposure.hidden keeps the parameter off the toolbar panels.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        public override AC_Elem_Type ParamType
        {
            // Reported as Shell even though the data type is the reshapeable interface.
            get { return AC_Elem_Type.Shell; }
        }
        #endregion

        public AC_Reshapeable()
            : base(Resources.Resources.AC_Shell_PersistentParam_Name,
                 Resources.Resources.AC_Shell_PersistentParam_NickName,
                 Resources.Resources.AC_Shell_PersistentParam_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Parameters)
        {
        }

        protected override Types.IAC_Reshapeable InstantiateT()
        {
            // An interface cannot be instantiated, so no default item exists and every call
            // returns null.
            return null;
        }

        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter html = new GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.AC_Shell_PersistentParam_Html_Title,
                Description = Resources.Resources.AC_Shell_PersistentParam_Html_Description
            };
            // Adds two remarks after the title and description, in this order.
            html.AddRemark(Resources.Resources.AC_Shell_PersistentParam_Html_Remark1);
            html.AddRemark(Resources.Resources.AC_Shell_PersistentParam_Html_Remark2);
            return html.HtmlFormat();
        }
    }

}
