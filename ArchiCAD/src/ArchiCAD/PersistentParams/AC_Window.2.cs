/*
 * Persistent geometry parameter for Types.AC_Window values. It is built on
 * AC_PersistentGeometryParam and declares AC_Window as its element type.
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
    /// Window Persistent Param.
    /// </summary>
    public sealed class AC_Window : AC_PersistentGeometryParam<Types.AC_Window>
    {
        /// <summary>
        /// Uses the Window PersistentParam resources and the general AC_Parameters subcategory.
        /// </summary>
        public AC_Window() : base(
            Resources.Resources.AC_Window_PersistentParam_Name,
            Resources.Resources.AC_Window_PersistentParam_NickName,
            Resources.Resources.AC_Window_PersistentParam_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Parameters)
        { }

        protected override Bitmap Icon => ImageResources.AC_Window_PersistentParam_Icon;

        /// <summary>
        /// Saved definitions locate this param type by this guid.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{36942A16-184E-4B31-8FF3-69387878EE61}"); } }

        /// <summary>
        /// The element kind reported to the base for every stored value.
        /// </summary>
        public override AC_Elem_Type ParamType => AC_Elem_Type.AC_Window;
    }
}
