#if RHINO7 || RHINO8
using System;

using Grasshopper.Kernel;

using GH_IO.Serialization;

using ArchiCAD.Parameters;

using System.Drawing;

namespace ArchiCAD
{
    namespace Components
    {
        public sealed class AC_Deconstruct_Polyline_Settings : AC_Deconstruct_SettingsComponent
        {
            public AC_Deconstruct_Polyline_Settings() : base(Resources.Resources.AC_Decons_Polyline_Settings_Comp_Name, Resources.Resources.AC_Decons_Polyline_Settings_Comp_NickName,
                Resources.Resources.AC_Decons_Polyline_Settings_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct_Settings)
            {
                mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
            }

            protected override System.Drawing.Bitmap Icon
            {
                get
                {
                    return Resources.ImageResources.Settings_PolyLine_extract;
                }
            }

            public override Guid ComponentGuid
            {
                get
                {
                    return new Guid("{B72F88E9-028A-4D99-9744-5768A3D8BB69}");
                }
            }

            public override bool Read(GH_IReader reader)
            {
                try
                {
                    reader.GetVersion("AC_PolylineDeconstructSettingsComponent");
                }
                catch (NullReferenceException)
                {
                    return base.Read(reader);
                }


                return base.Read(reader);
            }

            public override bool Write(GH_IWriter writer)
            {
                writer.SetVersion("AC_PolylineDeconstructSettingsComponent", mVersion);

                return base.Write(writer);
            }
        }
    }
}

#endif
