/*
 * Holds two point-placed window components, an obsolete version 1 class and a current version 2
 * class. They share the same resource strings, icon and saved version key, and differ only in
 * their identifiers and in the version they write (1.0.0 and 2.0.0). Read uses TryGetVersion, so
 * documents without the key skip the version step and go straight on to the AC_Elem reader.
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
    public sealed class AC_Window_Point_V1 : AC_Elem
    {
        /// <summary>
        /// Kept but marked obsolete so that documents saved with this identifier can still rebuild
        /// the older component.
        /// </summary>
        public AC_Window_Point_V1()
            : base(Resources.Resources.AC_Window_Comp_Name2,
                     Resources.Resources.AC_Window_Comp_NickName2,
                     Resources.Resources.AC_Window_Comp_Description2,
                     Resources.Resources.AC_ARCHICAD,
                     Resources.Resources.AC_Design)
        { mVersion = new GH_Version(1, 0, 0); }

        protected override Bitmap Icon
        { get { return ImageResources.Window_Point; } }

        /// <summary>
        /// This identifier is for the obsolete class; the current class has its own.
        /// </summary>
        public override Guid ComponentGuid
        { get { return new Guid("{67C0D34A-8A3D-421D-96A7-B65FCD1F9124}"); } }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                GH_Version version = default(GH_Version);
                // A missing key makes TryGetVersion return false, so the switch is simply skipped.
                if (reader.TryGetVersion("AC_Window_Point", ref version))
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
            // This key is the one the current class writes as well; the stored major version, 1
            // versus 2, is what separates the two classes' entries.
            writer.SetVersion("AC_Window_Point", mVersion);
            return base.Write(writer);
        }
    }
    #endregion
    #region Version 2
    // ##### GEN of Type AC_Elem #########################################################
    public sealed class AC_Window_Point : AC_Elem
    {
        public AC_Window_Point()
            : base(Resources.Resources.AC_Window_Comp_Name2,
                     Resources.Resources.AC_Window_Comp_NickName2,
                     Resources.Resources.AC_Window_Comp_Description2,
                     Resources.Resources.AC_ARCHICAD,
                     Resources.Resources.AC_Design)
        { mVersion = new GH_Version(2, 0, 0); }

        protected override Bitmap Icon
        { get { return ImageResources.Window_Point; } }

        /// <summary>
        /// A distinct identifier lets saved documents resolve to this class rather than the
        /// obsolete one.
        /// </summary>
        public override Guid ComponentGuid
        { get { return new Guid("{17E43DB8-4382-4DD4-AF2A-6398553CC055}"); } }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                GH_Version version = default(GH_Version);
                if (reader.TryGetVersion("AC_Window_Point", ref version))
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
                // Only an exception of exactly this type is ignored, and reading continues with
                // base.Read. Other exceptions are rethrown.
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
            writer.SetVersion("AC_Window_Point", mVersion);
            return base.Write(writer);
        }
    }
    #endregion
}
