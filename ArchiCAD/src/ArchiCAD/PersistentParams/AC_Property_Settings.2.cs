/*
 * Property settings parameter. Its type argument is AC_PropertySettings, not a
 * Types.AC_Property_Settings, so it breaks the naming pattern the other settings params follow.
 */
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Rhino.Display;
using System;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// Property Settings Param.
    /// </summary>
    public sealed class AC_Property_Settings : AC_SettingsParam<AC_PropertySettings>
    {
        /// <summary>
        /// Property resource keys supply the labels, and the category and subcategory match the
        /// other settings params.
        /// </summary>
        public AC_Property_Settings() : base(
                    Resources.Resources.AC_Settings_Property_Param_Name,
                    Resources.Resources.AC_Settings_Property_Param_Nickname,
                    Resources.Resources.AC_Settings_Property_Param_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Saved documents identify this param by this guid.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{82B61E9B-D5B3-4395-B2B1-1FB7E4534C4F}"); } }

        protected override System.Drawing.Bitmap Icon => ImageResources.Param_Settings_Property;
    }
}
