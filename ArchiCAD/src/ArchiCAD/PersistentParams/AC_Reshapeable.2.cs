/*
 * Persistent geometry parameter typed on the IAC_Reshapeable interface, so any type implementing
 * it can be stored. It is labelled with the Shell resources and reports AC_Shell as its element
 * type whatever the stored value's concrete type is.
 */
using ArchiCAD.Base;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using System;
using System.Drawing;
using Rhino.Geometry;
using Rhino;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// Shell (Extruded, Revolved, and Ruled) Persistent Param.
    /// </summary>
    public sealed class AC_Reshapeable : AC_PersistentGeometryParam<Types.IAC_Reshapeable>
    {
        /// <summary>
        /// Passes the Shell resources rather than Reshapeable ones, together with the general
        /// AC_Parameters subcategory.
        /// </summary>
        public AC_Reshapeable() : base(
            Resources.Resources.AC_Shell_PersistentParam_Name,
            Resources.Resources.AC_Shell_PersistentParam_NickName,
            Resources.Resources.AC_Shell_PersistentParam_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Parameters)
        { }

        protected override Bitmap Icon => ImageResources.AC_Shell_PersistentParam_Icon;

        /// <summary>
        /// Saved definitions locate this param type by this guid.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{D83818F7-21F6-4FAD-BE50-4F54B9322BBF}"); } }

        /// <summary>
        /// Every stored value is reported as AC_Shell, whichever implementation of IAC_Reshapeable
        /// it is.
        /// </summary>
        public override AC_Elem_Type ParamType => AC_Elem_Type.AC_Shell;
    }
}
