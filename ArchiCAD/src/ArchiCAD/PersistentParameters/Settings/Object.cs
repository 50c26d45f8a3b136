/*
 * An object settings parameter. It adds only a GUID, an icon and localized strings, and
 * GeneralSettings handles everything else.
 */
using System;
using System.Drawing;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParameters.Settings
{
    public sealed class Object : GeneralSettings<global::ArchiCAD.Model.Settings.Object>
    {
        /// <summary>
        /// Saved documents identify this parameter type by this GUID, so it must be kept unchanged.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{0A0051E8-B434-48C8-95B6-25BAF829B616}");
        protected override Bitmap Icon => ImageResources.Param_Settings_Object;

        public Object() : base(
            ArchiCAD.Resources.Resources.AC_Settings_Object_Param_Name,
            ArchiCAD.Resources.Resources.AC_Settings_Object_Param_Nickname,
            ArchiCAD.Resources.Resources.AC_Settings_Object_Param_Description,
            ArchiCAD.Resources.Resources.AC_ARCHICAD,
            ArchiCAD.Resources.Resources.AC_Setting_Params)
        {
        }
    }
}
