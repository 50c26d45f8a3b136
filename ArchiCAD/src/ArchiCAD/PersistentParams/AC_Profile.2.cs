/*
 * Persistent parameter for profile attributes; like the line type parameter, it disconnects its
 * sources in the constructor, and otherwise adds only labels, an icon and an id.
 */
using System;
using Grasshopper.Kernel;
using ArchiCAD.PersistentParams;
using Types = ArchiCAD.Types;
using System.Drawing;

using Resources = ArchiCAD.Resources.Resources;

namespace ArchiCAD.PersistentParams
{
    public sealed class AC_Profile : AC_Attr<Types.AC_Profile>
    {
        public AC_Profile() : base(Resources.Resources.AC_Profile_PersistentParam_Name, Resources.Resources.AC_Profile_PersistentParam_Nickname, Resources.Resources.AC_Profile_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
            // This is called after the base constructor finishes, so the parameter starts out with
            // no incoming wires.
            RemoveAllSources(); //de 1000 profiels too list afhandelen is bijzonder lastig
        }

        protected override Bitmap Icon => Resources.ImageResources.Param_Profile4;

        public override Guid ComponentGuid => new Guid("{8A891FBF-FC7F-4A64-AB28-721A5B8B48C6}");
    }
}
