/*
 * Mesh settings parameter. AC_SettingsParam provides the behaviour, and this class fixes its
 * labels, identity and icon.
 */
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Rhino.Display;
using System;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// Mesh Settings Param.
    /// </summary>
    public sealed class AC_Mesh_Settings : AC_SettingsParam<Types.AC_Mesh_Settings>
    {
        /// <summary>
        /// The Mesh resource keys supply the display text; the category and subcategory match the
        /// other settings params.
        /// </summary>
        public AC_Mesh_Settings() : base(
                    Resources.Resources.AC_Settings_Mesh_Param_Name,
                    Resources.Resources.AC_Settings_Mesh_Param_Nickname,
                    Resources.Resources.AC_Settings_Mesh_Param_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Grasshopper keys saved instances to this guid.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{8835DBB9-C1FA-4DBC-9010-7D92365232BF}"); } }

        protected override System.Drawing.Bitmap Icon => ImageResources.Param_Settings_Mesh;
    }
}
