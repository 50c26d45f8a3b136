/*
 * Generic base for the settings params. It builds the Grasshopper instance description from five
 * strings and leaves three context-menu hooks empty, while subclasses override the guid and icon.
 */
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Rhino.Display;
using System;
using System.Windows.Forms;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// AC Settings Persistent Param.
    /// </summary>
    public abstract class AC_SettingsParam<T> : AC_PersistentParam<T> where T : class, IAC_Goo
    {
        protected AC_SettingsParam(string name, string nickname, string description, string category, string subcategory) :
            base(new GH_InstanceDescription(name, nickname, description, category, subcategory))
        { }

        protected override System.Drawing.Bitmap Icon => Resources.ImageResources.Settings_Param_General;

        /// <summary>
        /// Subclasses override this with their own guids.
        /// </summary>
        public override Guid ComponentGuid => Guid.Empty;

        /// <summary>
        /// The empty body appends nothing for managing collections; the two overrides below do the
        /// same for the prompt menus.
        /// </summary>
        protected override void Menu_AppendManageCollection(ToolStripDropDown menu) { }

        protected override void Menu_AppendPromptMore(ToolStripDropDown menu) { }

        protected override void Menu_AppendPromptOne(ToolStripDropDown menu) { }
    }
}
