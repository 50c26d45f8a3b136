/*
 * Persistent parameter for layer attributes; unlike the input layer parameter, it adds no warnings
 * for hidden or locked layers.
 */
using System;
using Grasshopper.Kernel;
using ArchiCAD.PersistentParams;
using Types = ArchiCAD.Types;
using System.Drawing;

using Resources = ArchiCAD.Resources.Resources;

namespace ArchiCAD.PersistentParams
{
    public sealed class AC_Layer : AC_Attr<Types.AC_Layer>
    {
        public AC_Layer() : base(Resources.Resources.AC_Layer_PersistentParam_Name, Resources.Resources.AC_Layer_PersistentParam_Nickname, Resources.Resources.AC_Layer_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
        }

        protected override Bitmap Icon => Resources.ImageResources.Param_Layer;

        /// <summary>
        /// This Guid differs from the input layer parameter's Guid, so Grasshopper treats the two
        /// as separate parameter types.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{65B2AC02-DB7B-4622-9EF6-C0FDC3D59AD8}");
    }
}
