/*
 * Wraps building material attributes as a persistent Grasshopper parameter; it passes resource
 * labels to AC_Attr and adds only an icon and a fixed id.
 */
using System;
using Grasshopper.Kernel;
using ArchiCAD.PersistentParams;
using Types = ArchiCAD.Types;
using System.Drawing;

using Resources = ArchiCAD.Resources.Resources;

namespace ArchiCAD.PersistentParams
{
    public sealed class AC_BuildingMaterial : AC_Attr<Types.AC_BuildingMaterial>
    {
        /// <summary>
        /// The first argument, the display name, comes from the type description resource, not from
        /// a persistent parameter name resource.
        /// </summary>
        public AC_BuildingMaterial() : base(Resources.Resources.AC_BuildingMat_Type_Description, Resources.Resources.AC_BuildingMaterial_PersistentParam_Nickname, Resources.Resources.AC_BuildingMaterial_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
        }

        protected override Bitmap Icon => Resources.ImageResources.Param_BuildingMat;

        public override Guid ComponentGuid => new Guid("{8A4058B5-F3C7-4E26-B563-B8C6CFFDB2D9}");
    }
}
