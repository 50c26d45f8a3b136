/*
 * Declares the settings parameter for stair landing stringers. It passes its resource-based name,
 * nickname and description, along with the shared AC_ARCHICAD and AC_Setting_Params strings, to
 * the settings base class and displays the error icon.
 */
using System;
using System.Drawing;

using ArchiCAD.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParams
{

    public sealed class AC_Stair_Structure_Stringers_Landing_Settings : AC_SettingsParam<ArchiCAD.Types.AC_Stair_Structure_Stringers_Landing_Settings>
    {
        public AC_Stair_Structure_Stringers_Landing_Settings() :
            base(
                Resources.Resources.AC_Settings_Stair_Structure_Stringers_Landing_Param_Name,
                Resources.Resources.AC_Settings_Stair_Structure_Stringers_Landing_Param_Nickname,
                Resources.Resources.AC_Settings_Stair_Structure_Stringers_Landing_Param_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Grasshopper finds this parameter in saved documents by this GUID, so it must be kept
        /// fixed and distinct from the flight variant's GUID.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{477886A2-8664-4F57-9973-54F1CE2547F4}"); }
        }
        protected override Bitmap Icon
        {
            get { return ImageResources.ErrorIcon; }
        }

    }
}
