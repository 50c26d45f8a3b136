/*
 * Defines the persistent navigator item parameter with its own icon and identifying GUID. It turns
 * off icon display and adds nothing to the context menu for managing collections or for prompting
 * one or more values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Grasshopper.Kernel;
using GUI = Grasshopper.GUI;

using ArchiCAD.Resources;
using ArchiCAD.Types;
using ArchiCAD.PromptDialogs;

namespace ArchiCAD.PersistentParams
{
    public sealed class AC_NavigatorItem : AC_PersistentParam<ArchiCAD.Types.AC_NavigatorItem>
    {

        protected override Bitmap Icon
        {
            get { return ImageResources.Param_2DViewpoint; }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{8F8BA370-E61E-48D0-925E-87F05B94FCE0}"); }
        }

        /// <summary>
        /// Returning false keeps the parameter from offering an icon display mode.
        /// </summary>
        public override bool IconCapableUI
        {
            get { return false; }
        }

        protected override void Menu_AppendManageCollection(ToolStripDropDown menu)
        {}

        protected override void Menu_AppendPromptMore(ToolStripDropDown menu)
        {}

        protected override void Menu_AppendPromptOne(ToolStripDropDown menu)
        {}

    }
}
