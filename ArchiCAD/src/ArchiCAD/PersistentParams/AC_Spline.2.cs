/*
 * Persistent geometry parameter for Types.AC_Spline values. It uses AC_PersistentGeometryParam and
 * reports AC_Spline as its element type.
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
    /// Spline Persistent Param.
    /// </summary>
    public sealed class AC_Spline : AC_PersistentGeometryParam<Types.AC_Spline>
    {
        /// <summary>
        /// Takes the Spline PersistentParam resources and the general AC_Parameters subcategory.
        /// </summary>
        public AC_Spline() : base(
            Resources.Resources.AC_Spline_PersistentParam_Name,
            Resources.Resources.AC_Spline_PersistentParam_NickName,
            Resources.Resources.AC_Spline_PersistentParam_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Parameters)
        { }

        protected override Bitmap Icon => ImageResources.AC_Spline_PersistentParam_Icon;

        /// <summary>
        /// Written as an expression-bodied property; a new Guid is built on each read, but the
        /// value is always the same.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{0866A760-6687-4801-A8D0-EE72AE86D990}");

        public override AC_Elem_Type ParamType => AC_Elem_Type.AC_Spline;
    }
}
