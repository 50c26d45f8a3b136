/*
 * Persistent parameter for line type attributes; the constructor detaches every source wire right
 * after the base setup, and the class otherwise supplies only an icon and an id.
 */
using System;
using Grasshopper.Kernel;
using ArchiCAD.PersistentParams;
using Types = ArchiCAD.Types;
using System.Drawing;

using Resources = ArchiCAD.Resources.Resources;

namespace ArchiCAD.PersistentParams
{
    public sealed class AC_LineType : AC_Attr<Types.AC_LineType>
    {
        public AC_LineType() : base(Resources.Resources.AC_LineType_PersistentParam_Name, Resources.Resources.AC_LineType_PersistentParam_Nickname, Resources.Resources.AC_LineType_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
            // This runs after the base constructor, so any sources set up during base construction
            // are cleared as well.
            RemoveAllSources(); //de 1000 lijntypen too list afhandelen is bijzonder lastig
        }

        protected override Bitmap Icon => Resources.ImageResources.Param_LineType;

        public override Guid ComponentGuid => new Guid("{D78C5F8A-47CF-40EA-842B-7BB85E250409}");
    }
}
