/*
 * Defines the railing element component by passing its resource strings, icon and fixed identifier
 * to AC_Elem, filed under the design subcategory. Saving writes mVersion under the railing key
 * ahead of the base state. Loading reads the same key before the base reader runs, so the two
 * strings have to match.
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
    public sealed class AC_Railing : AC_Elem
    {
        public AC_Railing()
            : base(Resources.Resources.AC_Railing_Comp_Name,
                     Resources.Resources.AC_Railing_Comp_NickName,
                     Resources.Resources.AC_Railing_Comp_Description,
                     Resources.Resources.AC_ARCHICAD,
                     Resources.Resources.AC_Design)
        { mVersion = new GH_Version(1, 0, 0); }

        protected override Bitmap Icon
        { get { return ImageResources.Railing; } }

        /// <summary>
        /// A new Guid is built on each call, but its value is fixed. Saved documents match the
        /// railing component by that value.
        /// </summary>
        public override Guid ComponentGuid
        { get { return new Guid("{88B79311-4168-4F46-A543-23E07AB4C477}"); } }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // This switch has only a default branch, so every major version read here is
                // treated the same way before base.Read runs.
                switch (reader.GetVersion("AC_RailingComponent").major)
                {
                    default:
                        break;
                }
            }
            catch (Exception error)
            {
                // The test uses an exact type match. A NullReferenceException is ignored and
                // loading continues, while every other exception is rethrown with its stack
                // preserved.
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
            writer.SetVersion("AC_RailingComponent",mVersion);
            return base.Write(writer);
        }
    }
}
