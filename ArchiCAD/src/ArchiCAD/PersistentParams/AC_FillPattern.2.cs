/*
 * Wraps fill pattern attributes as a persistent parameter; its behaviour comes from AC_Attr, while
 * this class supplies labels, an icon and an id.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using ArchiCAD.PersistentParams;
using Types = ArchiCAD.Types;
using System.Drawing;

using Resources = ArchiCAD.Resources.Resources;

namespace ArchiCAD.PersistentParams
{
    public sealed class AC_FillPattern : AC_Attr<Types.AC_FillPattern>
    {
        public AC_FillPattern() : base(Resources.Resources.AC_FillPattern_PersistentParam_Name, Resources.Resources.AC_FillPattern_PersistentParam_Nickname, Resources.Resources.AC_FillPattern_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
        }

        protected override Bitmap Icon => Resources.ImageResources.Param_FillPattern;

        /// <summary>
        /// Grasshopper stores this Guid in saved definitions to recreate the parameter, so it must
        /// stay fixed and unique.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{994490C7-26AE-4275-9116-7DBA1814AA79}");
    }
}
