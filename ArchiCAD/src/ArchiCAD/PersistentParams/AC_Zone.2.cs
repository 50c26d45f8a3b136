/*
 * Persistent geometry parameter for Types.AC_Zone values. It follows the same pattern as the other
 * geometry params and reports AC_Zone.
 */
using ArchiCAD.Base;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using System;
using System.Drawing;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// Zone Persistent Param.
    /// </summary>
    public sealed class AC_Zone : AC_PersistentGeometryParam<Types.AC_Zone>
    {
        /// <summary>
        /// Zone PersistentParam resources under the general AC_Parameters subcategory.
        /// </summary>
        public AC_Zone() : base(
            Resources.Resources.AC_Zone_PersistentParam_Name,
            Resources.Resources.AC_Zone_PersistentParam_NickName,
            Resources.Resources.AC_Zone_PersistentParam_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Parameters)
        { }

        protected override Bitmap Icon => ImageResources.ZoneParam;

        /// <summary>
        /// Built anew on each read; the value never changes.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{8C28438D-C379-4B5B-9440-2FA639E1E145}");

        /// <summary>
        /// Marks the stored values as zones for the base.
        /// </summary>
        public override AC_Elem_Type ParamType => AC_Elem_Type.AC_Zone;
    }
}
