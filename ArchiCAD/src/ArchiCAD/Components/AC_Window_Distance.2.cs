/*
 * Holds two window components, one placed by distance in each version, that share the same
 * resource strings and icon. They differ only in their identifiers and in the version they write:
 * 1.0.0 for the obsolete class and 2.0.0 for the current one. Both store their version under one
 * shared window key. Read uses TryGetVersion, so a file with no window entry skips the version
 * step instead of raising an error. Both classes then go on to the AC_Elem reader.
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
    #region Version 1 (obsolete)
    // ##### GEN of Type AC_Elem #########################################################
    [Obsolete]
    public sealed class AC_Window_Distance_V1 : AC_Elem
    {
        /// <summary>
        /// The version 1 component is marked obsolete but is still defined, so documents saved with
        /// its identifier can still create it.
        /// </summary>
        public AC_Window_Distance_V1()
            : base(Resources.Resources.AC_Window_Comp_Name1,
                     Resources.Resources.AC_Window_Comp_NickName1,
                     Resources.Resources.AC_Window_Comp_Description1,
                     Resources.Resources.AC_ARCHICAD,
                     Resources.Resources.AC_Design)
        { mVersion = new GH_Version(1, 0, 0); }

        protected override Bitmap Icon
        { get { return ImageResources.Window_Distance; } }

        /// <summary>
        /// This identifier belongs to the obsolete version; the current class uses a different one.
        /// </summary>
        public override Guid ComponentGuid
        { get { return new Guid("{2AEA1B20-46AA-4818-B111-864EE71D5C6B}"); } }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                GH_Version version = default(GH_Version);
                // TryGetVersion returns false when the key is missing, and in that case the switch
                // is skipped without an exception.
                if (reader.TryGetVersion("AC_Window", ref version))
                {
                    switch (version.major)
                    {
                        default:
                            break;
                    }
                }
            }
            catch (Exception error)
            {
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
            // Both window classes write to this same key; only the stored major version, 1 here or
            // 2 in the current class, tells their entries apart.
            writer.SetVersion("AC_Window", mVersion);
            return base.Write(writer);
        }
    }
    #endregion
    #region Version 2
    // ##### GEN of Type AC_Elem #########################################################
    public sealed class AC_Window_Distance : AC_Elem
    {
        public AC_Window_Distance()
            : base(Resources.Resources.AC_Window_Comp_Name1,
                     Resources.Resources.AC_Window_Comp_NickName1,
                     Resources.Resources.AC_Window_Comp_Description1,
                     Resources.Resources.AC_ARCHICAD,
                     Resources.Resources.AC_Design)
        { mVersion = new GH_Version(2, 0, 0); }

        protected override Bitmap Icon
        { get { return ImageResources.Window_Distance; } }

        /// <summary>
        /// This is a separate identifier from the obsolete class, so saved documents keep creating
        /// whichever of the two they were saved with.
        /// </summary>
        public override Guid ComponentGuid
        { get { return new Guid("{219AD860-A319-4C9F-B369-405BEC1D8085}"); } }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                GH_Version version = default(GH_Version);
                if (reader.TryGetVersion("AC_Window", ref version))
                {
                    switch (version.major)
                    {
                        default:
                            break;
                    }
                }
            }
            catch (Exception error)
            {
                // Only an exact NullReferenceException is swallowed; other exceptions are
                // rethrown.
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
            writer.SetVersion("AC_Window", mVersion);
            return base.Write(writer);
        }
    }
    #endregion
}
