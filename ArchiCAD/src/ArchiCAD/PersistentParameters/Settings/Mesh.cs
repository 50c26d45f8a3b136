/*
 * A mesh settings parameter. It gives GeneralSettings a GUID, an icon and localized strings, and
 * it adds no behavior.
 */
using System;
using System.Drawing;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParameters.Settings
{
    public sealed class Mesh : GeneralSettings<global::ArchiCAD.Model.Settings.Mesh>
    {
        /// <summary>
        /// Saved documents refer to this parameter type through this GUID, so it must remain the
        /// same.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{8835DBB9-C1FA-4DBC-9010-7D92365232BF}");
        protected override Bitmap Icon => ImageResources.Param_Settings_Mesh;

        public Mesh() : base(
            ArchiCAD.Resources.Resources.AC_Settings_Mesh_Param_Name,
            ArchiCAD.Resources.Resources.AC_Settings_Mesh_Param_Nickname,
            ArchiCAD.Resources.Resources.AC_Settings_Mesh_Param_Description,
            ArchiCAD.Resources.Resources.AC_ARCHICAD,
            ArchiCAD.Resources.Resources.AC_Setting_Params)
        {
        }
    }
}
