/*
 * Persistent geometry parameter that holds Types.AC_Railing values. It derives from
 * AC_PersistentGeometryParam rather than the settings base, and it reports its element kind
 * through ParamType.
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
    /// Railing Persistent Param.
    /// </summary>
    public sealed class AC_Railing : AC_PersistentGeometryParam<Types.AC_Railing>
    {
        /// <summary>
        /// Uses the railing PersistentParam resources and the general AC_Parameters subcategory,
        /// not the settings one.
        /// </summary>
        public AC_Railing() : base(
            Resources.Resources.AC_Railing_PersistentParam_Name,
            Resources.Resources.AC_Railing_PersistentParam_NickName,
            Resources.Resources.AC_Railing_PersistentParam_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Parameters)
        { }

        protected override Bitmap Icon => ImageResources.Param_Railing;

        /// <summary>
        /// Grasshopper uses this guid to match saved instances.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{83984308-46FB-4383-8CA1-7ABA1D28A822}"); } }

        /// <summary>
        /// Tells the base which element type the param carries.
        /// </summary>
        public override AC_Elem_Type ParamType => AC_Elem_Type.AC_Railing;
    }
}
