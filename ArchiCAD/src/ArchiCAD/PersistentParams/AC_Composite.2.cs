/*
 * Wraps composite attributes as a persistent Grasshopper parameter, placed in the same category
 * and subcategory as the other persistent parameters.
 */
using System;
using Grasshopper.Kernel;
using ArchiCAD.PersistentParams;
using Types = ArchiCAD.Types;
using System.Drawing;

using Resources = ArchiCAD.Resources.Resources;

namespace ArchiCAD.PersistentParams
{
    public sealed class AC_Composite : AC_Attr<Types.AC_Composite>
    {
        /// <summary>
        /// The nickname resource is the one the input composite parameter also uses, so changing it
        /// renames both.
        /// </summary>
        public AC_Composite() : base(Resources.Resources.AC_Composite_PersistentParam_Name, Resources.Resources.AC_Composite_Param_Nickname, Resources.Resources.AC_Composite_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
        }

        protected override Bitmap Icon => Resources.ImageResources.Param_Composite;

        public override Guid ComponentGuid => new Guid("{88116956-A450-4A05-B22E-CEB58B02A7E3}");
    }
}
