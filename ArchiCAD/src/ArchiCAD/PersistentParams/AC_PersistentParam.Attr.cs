/*
 * Base for attribute-typed persistent parameters. It hides the icon display and removes the prompt
 * and collection menu items, leaving subclasses an empty click hook.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ArchiCAD.Base;
using ArchiCAD.Commands;
using ArchiCAD.Components;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using GH_IO.Serialization;
using Grasshopper.Documentation;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Rhino.DocObjects;
using Rhino.DocObjects.Tables;
using Grasshopper.Kernel.Parameters;
using Rhino.Geometry;

namespace ArchiCAD.PersistentParams
{
    public abstract class AC_Attr<T> : AC_PersistentParam<T> where T : class, IAC_Attr
    {
        protected override Bitmap Icon
        {
            get
            {
                // With no icon and IconCapableUI false, the parameter always draws as text.
                return null;
            }
        }

        public override Guid ComponentGuid
        {
            get
            {
                // Subclasses inherit this single GUID unless they override it.
                return new Guid("{8A4058B5-F3C7-4E26-B563-B8C6CFFDB2D9}");
            }
        }

        public override bool IconCapableUI
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The three empty overrides keep set-one, set-many and manage items out of the menu.
        /// </summary>
        protected override void Menu_AppendManageCollection(ToolStripDropDown menu) { }

        protected override void Menu_AppendPromptMore(ToolStripDropDown menu) { }

        protected override void Menu_AppendPromptOne(ToolStripDropDown menu) { }

        /// <summary>
        /// Does nothing by default; subclasses override it to react to clicks.
        /// </summary>
        protected virtual void OnClick(object sender, EventArgs eventArgs)
        {
        }
    }
}
