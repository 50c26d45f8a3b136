/*
 * Persistent geometry parameter for Types.AC_Stair values. It derives from
 * AC_PersistentGeometryParam and declares its element type through ParamType.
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
    /// Stair Persistent Param.
    /// </summary>
    public sealed class AC_Stair : AC_PersistentGeometryParam<Types.AC_Stair>
    {
        /// <summary>
        /// Uses the Stair PersistentParam resources under the general AC_Parameters subcategory.
        /// </summary>
        public AC_Stair() : base(
            Resources.Resources.AC_Stair_PersistentParam_Name,
            Resources.Resources.AC_Stair_PersistentParam_NickName,
            Resources.Resources.AC_Stair_PersistentParam_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Parameters)
        { }

        protected override Bitmap Icon => ImageResources.Param_Stair;

        /// <summary>
        /// A stable guid lets saved definitions find this param.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{EAAEEFBA-B053-42DF-A6CD-02641F08D1AF}"); } }

        /// <summary>
        /// Reported to the base as the element kind this param holds.
        /// </summary>
        public override AC_Elem_Type ParamType => AC_Elem_Type.AC_Stair;
    }
}
