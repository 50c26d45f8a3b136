/*
 * Persistent parameter for pen attributes, configured only through resource labels, an icon and a
 * fixed id.
 */
using System;
using Grasshopper.Kernel;
using ArchiCAD.PersistentParams;
using Types = ArchiCAD.Types;
using System.Drawing;

using Resources = ArchiCAD.Resources.Resources;

namespace ArchiCAD.PersistentParams
{
    public sealed class AC_Pen : AC_Attr<Types.AC_Pen>
    {
        /// <summary>
        /// Unlike the input pen parameter, this constructor neither removes sources nor sets
        /// InvalidErrorMessage, so both stay as the base leaves them.
        /// </summary>
        public AC_Pen() : base(Resources.Resources.AC_Pen_PersistentParam_Name, Resources.Resources.AC_Pen_PersistentParam_Nickname, Resources.Resources.AC_Pen_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
        }

        protected override Bitmap Icon => Resources.ImageResources.Param_Pen;

        public override Guid ComponentGuid => new Guid("{6A02ADFD-B585-4C73-A0B1-0856F7904824}");
    }
}
