/*
 * Defines the stair element component by handing its resource strings, icon and identifier to
 * AC_Elem under the design subcategory. Write adds mVersion under the stair key and then calls the
 * base writer. Read reads that key before the base reader runs, so the key strings in the two
 * methods must match.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Rhino;
using Rhino.Geometry;
using ArchiCAD.Resources;
using GH_IO.Types;

namespace ArchiCAD.Components
{
    // ##### GEN of Type AC_Elem #########################################################
    public sealed class AC_Stair : AC_Elem
    {
        public AC_Stair()
            : base(Resources.Resources.AC_Stair_Comp_Name,
                     Resources.Resources.AC_Stair_Comp_NickName,
                     Resources.Resources.AC_Stair_Comp_Description,
                     Resources.Resources.AC_ARCHICAD,
                     Resources.Resources.AC_Design)
        { mVersion = new GH_Version(1, 0, 0); }

        protected override Bitmap Icon
        { get { return ImageResources.Stair; } }

        /// <summary>
        /// Saved stair components are matched to this class by this value, so it has to stay fixed.
        /// </summary>
        public override Guid ComponentGuid
        { get { return new Guid("{E8386600-4F5F-4A79-B896-69678086EF70}"); } }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // With only a default branch, any major version value is accepted the same way
                // before the base state is read.
                switch (reader.GetVersion("AC_StairComponent").major)
                {
                    default:
                        break;
                }
            }
            catch (Exception error)
            {
                // The match is on the exact runtime type: a null reference here is ignored, and
                // any other failure is rethrown with its stack trace.
                if (error.GetType() == typeof(NullReferenceException))
                {
                }
                else
                    throw;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            writer.SetVersion("AC_StairComponent",mVersion);
            return base.Write(writer);
        }
    }
}
