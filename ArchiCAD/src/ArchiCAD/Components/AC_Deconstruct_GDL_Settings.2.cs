/*
 * Holds part of an abstract GDL deconstruct-settings component. It adds a context-menu entry for
 * selecting a library part and skips data collection while the component is connected. It also
 * resolves a parameter key through mParamMap to a parameter in Params.
 */
using System;
using System.Linq;
using ArchiCAD.Base;
using ArchiCAD.Resources;
using GH_IO.Serialization;
using Grasshopper;
using Grasshopper.Kernel;

namespace ArchiCAD.Components
{
    public abstract partial class AC_Deconstruct_GDL_Settings : AC_Deconstruct_SettingsComponent
    {
        public override Guid ComponentGuid => new Guid("{8B0BC7CF-C924-4275-A8ED-0A183EC9A76E}");

        protected override void AppendAdditionalComponentMenuItems(System.Windows.Forms.ToolStripDropDown menu)
        {
            base.AppendAdditionalComponentMenuItems(menu);

            Menu_AppendSeparator(menu);
            // The menu entry is enabled only when IsConnected is true and mLibPart is set;
            // otherwise it is shown greyed out.
            Menu_AppendItem(menu, Resources.Resources.AC_GDL_Settings_Comp_ContextMenuSelectLibPart, OnSelectLibPartClick, IsConnected && (mLibPart != null));
            Menu_AppendSeparator(menu);
        }

        public override void CollectData()
        {
            // While the component is connected, the base collection step does not run at all.
            if (!IsConnected)
            {
                base.CollectData();
            }
        }

        public virtual void VariableParameterMaintenance()
        {

        }

        bool HasParamSources(String p)
        {
            // The value mParamMap holds for p is used as a position in Params. The method returns
            // true when that parameter has at least one source wired into it.
            return Params.ElementAt(mParamMap[p]).Sources.Count > 0;
        }

        String GetParamName(String p)
        {
            // This gives the Name of the same parameter HasParamSources inspects.
            return Params.ElementAt(mParamMap[p]).Name;
        }
    }
}
