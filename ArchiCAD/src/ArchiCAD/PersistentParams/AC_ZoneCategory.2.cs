/*
 * Persistent parameter for zone category attributes, built from resource labels in the shared
 * category and subcategory, with its own icon and id.
 */
using System;
using Grasshopper.Kernel;
using ArchiCAD.PersistentParams;
using Types = ArchiCAD.Types;
using System.Drawing;

using Resources = ArchiCAD.Resources.Resources;

namespace ArchiCAD.PersistentParams
{
    public sealed class AC_ZoneCategory : AC_Attr<Types.AC_ZoneCategory>
    {
        public AC_ZoneCategory() : base(Resources.Resources.AC_ZoneCategory_PersistentParam_Name, Resources.Resources.AC_ZoneCategory_PersistentParam_Nickname, Resources.Resources.AC_ZoneCategory_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
        }

        protected override Bitmap Icon => Resources.ImageResources.ZoneParam;

        /// <summary>
        /// Changing this Guid makes saved definitions fail to find this parameter type when they
        /// load.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{AA59CF26-4779-4400-B3E5-C496742DDF54}");
    }
}
