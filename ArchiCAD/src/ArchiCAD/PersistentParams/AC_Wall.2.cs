/*
 * Persistent geometry parameter for Types.AC_Wall values. It is configured like the other geometry
 * params and reports AC_Wall as its element type.
 */
using ArchiCAD.Base;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using System;
using System.Drawing;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// Wall Persistent Param.
    /// </summary>
    public sealed class AC_Wall : AC_PersistentGeometryParam<Types.AC_Wall>
    {
        /// <summary>
        /// The subcategory comes from a different resource key than AC_Parameters, which the other
        /// geometry params use.
        /// </summary>
        public AC_Wall() : base(
           Resources.Resources.AC_Wall_PersistentParam_Name,
           Resources.Resources.AC_Wall_PersistentParam_NickName,
           Resources.Resources.AC_Wall_PersistentParam_Description,
           Resources.Resources.AC_ARCHICAD,
           Resources.Resources.AC_WallPersistentGeometryParam_AC_WallPersistentGeometryParam_Parameters)
        { }

        protected override Bitmap Icon => ImageResources.AC_Wall_PersistentParam_Icon;

        /// <summary>
        /// Grasshopper uses this guid to recognise saved instances.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{79CA1F0A-4A7D-410D-99E1-C52F8CEFFDDC}"); } }

        /// <summary>
        /// Tells the base that the stored values are walls.
        /// </summary>
        public override AC_Elem_Type ParamType => AC_Elem_Type.AC_Wall;
    }
}
