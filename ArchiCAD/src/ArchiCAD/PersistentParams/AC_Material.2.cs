/*
 * Persistent parameter for material attributes, built like the other AC_Attr wrappers from
 * resource labels, an icon and a fixed id.
 */
using System;
using Grasshopper.Kernel;
using ArchiCAD.PersistentParams;
using Types = ArchiCAD.Types;
using System.Drawing;

namespace ArchiCAD.PersistentParams
{
    public sealed class AC_Material : AC_Attr<Types.AC_Material>
    {
        public AC_Material() : base(Resources.Resources.AC_Material_PersistentParam_Name, Resources.Resources.AC_Material_PersistentParam_Nickname, Resources.Resources.AC_Material_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
        }

        /// <summary>
        /// The icon is the surface image, not one named for materials.
        /// </summary>
        protected override Bitmap Icon => Resources.ImageResources.Param_Surface;

        public override Guid ComponentGuid => new Guid("{FEF146E5-2BEF-4285-AF32-7A880F703E92}");
    }
}
