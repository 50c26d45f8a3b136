/*
 * Hidden Grasshopper persistent parameter for Types.AC_PropertySettings values, listed under the
 * settings subcategory. It derives from AC_PersistentParam for its connection messages and
 * collection event.
 */
using ArchiCAD.Resources;
using Grasshopper.Kernel;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ArchiCAD.PersistentParams
{
    using ParamType = Types.AC_PropertySettings;

    public sealed class AC_Property_Settings : AC_PersistentParam<ParamType>
    {
        public override Guid ComponentGuid => new Guid("{82B61E9B-D5B3-4395-B2B1-1FB7E4534C4F}");

        public override GH_Exposure Exposure => GH_Exposure.hidden;

        protected override System.Drawing.Bitmap Icon => ImageResources.Param_Settings_Property;

        public AC_Property_Settings() :
            base(Resources.Resources.AC_Settings_Property_Param_Name,
                Resources.Resources.AC_Settings_Property_Param_Nickname,
                Resources.Resources.AC_Settings_Property_Param_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// The empty overrides drop the prompt and collection-management entries from the context
        /// menu, so values can't be set from there.
        /// </summary>
        protected override void Menu_AppendPromptOne(ToolStripDropDown menu) { }

        protected override void Menu_AppendPromptMore(ToolStripDropDown menu) { }

        protected override void Menu_AppendManageCollection(ToolStripDropDown menu) { }

        /// <summary>
        /// Returns accept at once and leaves the value untouched.
        /// </summary>
        protected override GH_GetterResult Prompt_Singular(ref ParamType value) => GH_GetterResult.accept;

        protected override GH_GetterResult Prompt_Plural(ref List<ParamType> values) => GH_GetterResult.accept;
    }
}
