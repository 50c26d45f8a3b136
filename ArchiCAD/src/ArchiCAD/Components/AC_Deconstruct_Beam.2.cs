/*
 * Defines the beam deconstruct component by handing its beam resource strings, icon and fixed
 * identifier to the shared deconstruct base. It also keeps a version entry of its own in saved
 * files. Write stores mVersion under its key and then calls the base, while Read reads the same
 * key before calling the base. Both methods must therefore use identical key text.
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
    public sealed class AC_Deconstruct_Beam : AC_Deconstruct_Elem
    {
        public AC_Deconstruct_Beam() : 
            base(Resources.Resources.AC_Deconstruct_Beam_Comp_Name,
                 Resources.Resources.AC_Deconstruct_Beam_Comp_NickName,
                 Resources.Resources.AC_Deconstruct_Beam_Comp_Description,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Deconstruct)
        { mVersion = new GH_Version(1, 0, 0); }

        protected override Bitmap Icon { get { return Resources.ImageResources.Beam_deco; } }

        /// <summary>
        /// Saved documents locate this component by this value, so it must stay fixed and distinct
        /// from every other component's identifier.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{FF788DC3-88B8-499B-9214-EAF8A89BAE74}");

        public override bool Read(GH_IReader reader)
        {
            try
            {
                switch (reader.GetVersion("AC_DeconstructBeamComponent").major)
                {
                    default:
                        break;
                }
            }
            catch (Exception error)
            {
                // Only an exception whose runtime type is exactly NullReferenceException is
                // swallowed here. Any other exception, including a derived type, is rethrown with
                // its original stack trace.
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
            writer.SetVersion("AC_DeconstructBeamComponent", mVersion);
            return base.Write(writer);
        }
    }
}
