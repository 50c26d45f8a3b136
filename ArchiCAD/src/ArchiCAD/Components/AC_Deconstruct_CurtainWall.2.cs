/*
 * Defines the curtain wall deconstruct component by supplying its resource strings, icon and
 * identifier to the shared deconstruct base. Its Write and Read methods add and read a version
 * entry under one curtain wall segment key, each before the base does its own part. Keeping the
 * two key strings equal lets a saved component read back its own entry.
 */
using System;
using System.Drawing;
using GH_IO.Serialization;
using Rhino;
using Rhino.Geometry;
using GH_IO.Types;

namespace ArchiCAD.Components
{
    //##### GEN of Type Deconstruct ######################################################
    public sealed class AC_Deconstruct_CurtainWall : AC_Deconstruct_Elem
    {
        public AC_Deconstruct_CurtainWall() : 
            base(Resources.Resources.AC_Decons_CurtainWall_Comp_Name,
                 Resources.Resources.AC_Decons_CurtainWall_Comp_NickName,
                 Resources.Resources.AC_Decons_CurtainWall_Comp_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Deconstruct)
        { mVersion = new GH_Version(1, 0, 0); }

        protected override Bitmap Icon { get { return Resources.ImageResources.CW_deco; } }

        /// <summary>
        /// Saved documents resolve the component through this value, so it has to stay constant and
        /// differ from every sibling component's identifier.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{BBBB41DC-EAE1-4F8E-8B57-26961B3FF79F}");

        public override bool Read(GH_IReader reader)
        {
            try
            {
                switch (reader.GetVersion("AC_CurtainWallSegmentDeconstructComponent").major)
                {
                    default:
                        break;
                }
            }
            catch (Exception error)
            {
                // Only this exact exception type is swallowed, and reading then falls through to
                // base.Read. Anything else is rethrown as is, leaving the stack trace intact.
                if (error.GetType() == typeof(NullReferenceException))
                {
                }
                else
                    throw;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            writer.SetVersion("AC_CurtainWallSegmentDeconstructComponent", mVersion);
            return base.Write(writer);
        }
    }
}
