#if RHINO7 || RHINO8
using System;
using System.Drawing;
using System.Linq;

using Grasshopper.Kernel;

using GH_IO.Serialization;

using ArchiCAD.Parameters;



namespace ArchiCAD
{
    namespace Components
    {
        public class AC_Deconstruct_Property_Settings : AC_Deconstruct_SettingsComponent
        {
            protected override System.Drawing.Bitmap Icon
            {
                get
                {
                    return Resources.ImageResources.Settings_Property_extract;
                }
            }

            public override System.Guid ComponentGuid
            {
                get
                {
                    return new Guid("{B8878377-D180-4E2C-AC84-EBF492CA4232}");
                }
            }

            private void OnPropertiesChangedEvent(object sender, EventArgs args)
            {
                CheckProperties();
            }

            private void OnClassificationChangedEvent(object sender, EventArgs args)
            {
                CheckProperties();
            }


            public override void AddedToDocument(GH_Document document)
            {
                base.AddedToDocument(document);

                if (IsConnected)
                {
                    CheckProperties();
                }
            }

            public virtual void VariableParameterMaintenance() { }

            private bool HasSources(string paramKey)
            {
                return Params.ElementAt(Params.Input.Count + mParamMap[paramKey]).Sources.Count != 0;
            }

            private string GetParamName(string paramKey)
            {
                return Params.ElementAt(mParamMap[paramKey]).Name;
            }
        }

        public sealed class AC_Roof_Deconstruct_Settings : AC_Deconstruct_SettingsComponent
        {
            public AC_Roof_Deconstruct_Settings() : base(Resources.Resources.AC_Decons_Roof_Settings_Comp_Name, Resources.Resources.AC_Decons_Roof_Settings_Comp_NickName,
                Resources.Resources.AC_Decons_Roof_Settings_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct_Settings)
            {
                mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
            }

            protected override System.Drawing.Bitmap Icon
            {
                get
                {
                    return Resources.ImageResources.Settings_Roof_extract;
                }
            }

            public override Guid ComponentGuid
            {
                get
                {
                    return new Guid("{EE5BBB68-5384-4E3E-B37B-BE63D87C512A}");
                }
            }

            public override bool Read(GH_IReader reader)
            {
                try
                {
                    reader.GetVersion("AC_RoofDeconsSettingsComponent");
                }
                catch (NullReferenceException)
                {
                    return base.Read(reader);
                }


                return base.Read(reader);
            }

            public override bool Write(GH_IWriter writer)
            {
                writer.SetVersion("AC_RoofDeconsSettingsComponent", mVersion);

                return base.Write(writer);
            }
        }

        public sealed class AC_Shell_Extruded_Deconstruct_Settings : AC_Deconstruct_SettingsComponent
        {
            public AC_Shell_Extruded_Deconstruct_Settings() : base(Resources.Resources.AC_Decons_Shell_Extruded_Settings_Comp_Name, Resources.Resources.AC_Decons_Shell_Extruded_Settings_Comp_NickName,
                Resources.Resources.AC_Decons_Shell_Extruded_Settings_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct_Settings)
            {
                mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
            }

            protected override System.Drawing.Bitmap Icon
            {
                get
                {
                    return Resources.ImageResources.Settings_ExtrudedShell_extract;
                }
            }

            public override Guid ComponentGuid
            {
                get
                {
                    return new Guid("{1A870D48-279D-40A4-9428-E86A4B4364DE}");
                }
            }

            public override bool Read(GH_IReader reader)
            {
                try
                {
                    reader.GetVersion("AC_Shell_ExtrudedDeconsSettingsComponent");
                }
                catch (NullReferenceException)
                {
                    return base.Read(reader);
                }


                return base.Read(reader);
            }

            public override bool Write(GH_IWriter writer)
            {
                writer.SetVersion("AC_Shell_ExtrudedDeconsSettingsComponent", mVersion);

                return base.Write(writer);
            }
        }

        public sealed class AC_Shell_Revolved_Deconstruct_Settings : AC_Deconstruct_SettingsComponent
        {
            public AC_Shell_Revolved_Deconstruct_Settings() : base(Resources.Resources.AC_Decons_Shell_Revolved_Settings_Comp_Name, Resources.Resources.AC_Decons_Shell_Revolved_Settings_Comp_NickName,
                Resources.Resources.AC_Decons_Shell_Revolved_Settings_Comp_General_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct_Settings)
            {
                mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
            }

            protected override System.Drawing.Bitmap Icon
            {
                get
                {
                    return Resources.ImageResources.Settings_RevolvedShell_General_extract;
                }
            }

            public override Guid ComponentGuid
            {
                get
                {
                    return new Guid("{B1BBC3CB-94D6-4F5C-ACE5-3543FDFCE8ED}");
                }
            }

            public override bool Read(GH_IReader reader)
            {
                try
                {
                    reader.GetVersion("AC_Shell_RevolvedDeconsSettingsComponent");
                }
                catch (NullReferenceException)
                {
                    return base.Read(reader);
                }


                return base.Read(reader);
            }

            public override bool Write(GH_IWriter writer)
            {
                writer.SetVersion("AC_Shell_RevolvedDeconsSettingsComponent", mVersion);

                return base.Write(writer);
            }
        }

        public sealed class AC_Shell_Ruled_Deconstruct_Settings : AC_Deconstruct_SettingsComponent
        {
            public AC_Shell_Ruled_Deconstruct_Settings() : base(Resources.Resources.AC_Decons_Shell_Ruled_Settings_Comp_Name, Resources.Resources.AC_Decons_Shell_Ruled_Settings_Comp_NickName,
                Resources.Resources.AC_Decons_Shell_Ruled_Settings_Comp_General_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct_Settings)
            {
                mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
            }

            protected override System.Drawing.Bitmap Icon
            {
                get
                {
                    return Resources.ImageResources.Settings_RuledShell_extract;
                }
            }

            public override Guid ComponentGuid
            {
                get
                {
                    return new Guid("{1999BB34-B508-4E1E-B4C3-8E0B492410FD}");
                }
            }

            public override bool Read(GH_IReader reader)
            {
                try
                {
                    reader.GetVersion("AC_Shell_RuledDeconsSettingsComponent");
                }
                catch (NullReferenceException)
                {
                    return base.Read(reader);
                }


                return base.Read(reader);
            }

            public override bool Write(GH_IWriter writer)
            {
                writer.SetVersion("AC_Shell_RuledDeconsSettingsComponent", mVersion);

                return base.Write(writer);
            }
        }

        public sealed class AC_Slab_Deconstruct_Settings : AC_Deconstruct_SettingsComponent
        {
            public AC_Slab_Deconstruct_Settings() : base(Resources.Resources.AC_Decons_Slab_Settings_Comp_Name, Resources.Resources.AC_Decons_Slab_Settings_Comp_NickName,
                Resources.Resources.AC_Decons_Slab_Settings_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct_Settings)
            {
                mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
            }

            protected override System.Drawing.Bitmap Icon
            {
                get
                {
                    return Resources.ImageResources.Settings_Slab_extract;
                }
            }

            public override Guid ComponentGuid
            {
                get
                {
                    return new Guid("{911B77CF-15FE-440F-AAE9-FC0AC55E5C55}");
                }
            }

            public override bool Read(GH_IReader reader)
            {
                try
                {
                    reader.GetVersion("AC_SlabDeconsSettingsComponent");
                }
                catch (NullReferenceException)
                {
                    return base.Read(reader);
                }


                return base.Read(reader);
            }

            public override bool Write(GH_IWriter writer)
            {
                writer.SetVersion("AC_SlabDeconsSettingsComponent", mVersion);

                return base.Write(writer);
            }
        }

        public sealed class AC_Stair_Deconstruct_Settings : AC_Deconstruct_SettingsComponent
        {
            public AC_Stair_Deconstruct_Settings() : base(Resources.Resources.AC_Decons_Stair_Settings_Comp_Name, Resources.Resources.AC_Decons_Stair_Settings_Comp_NickName,
                Resources.Resources.AC_Decons_Stair_Settings_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct_Settings)
            {
                mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
            }

            protected override System.Drawing.Bitmap Icon
            {
                get
                {
                    return Resources.ImageResources.Settings_Stair_extract;
                }
            }

            public override Guid ComponentGuid
            {
                get
                {
                    return new Guid("{88827AB8-6756-42F1-820B-DC246BED0BA7}");
                }
            }

            public override bool Read(GH_IReader reader)
            {
                try
                {
                    reader.GetVersion("AC_StairDeconsSettingsComponent");
                }
                catch (NullReferenceException)
                {
                    return base.Read(reader);
                }


                return base.Read(reader);
            }

            public override bool Write(GH_IWriter writer)
            {
                writer.SetVersion("AC_StairDeconsSettingsComponent", mVersion);

                return base.Write(writer);
            }
        }

        public sealed class AC_Railing_Deconstruct_Settings : AC_Deconstruct_SettingsComponent
        {
            public AC_Railing_Deconstruct_Settings() : base(Resources.Resources.AC_Decons_Railing_Settings_Comp_Name, Resources.Resources.AC_Decons_Railing_Settings_Comp_NickName,
                Resources.Resources.AC_Decons_Railing_Settings_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct_Settings)
            {
                mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
            }

            protected override System.Drawing.Bitmap Icon
            {
                get
                {
                    return Resources.ImageResources.Settings_Railing_extract;
                }
            }

            public override Guid ComponentGuid
            {
                get
                {
                    return new Guid("{B89FD880-CE77-40A3-A83A-1B72F1760BCA}");
                }
            }

            public override bool Read(GH_IReader reader)
            {
                try
                {
                    reader.GetVersion("AC_RailingDeconsSettingsComponent");
                }
                catch (NullReferenceException)
                {
                    return base.Read(reader);
                }


                return base.Read(reader);
            }

            public override bool Write(GH_IWriter writer)
            {
                writer.SetVersion("AC_RailingDeconsSettingsComponent", mVersion);

                return base.Write(writer);
            }
        }

        public sealed class AC_Railing_Segment_Deconstruct_Settings : AC_Deconstruct_SettingsComponent
        {
            public AC_Railing_Segment_Deconstruct_Settings() : base(Resources.Resources.AC_Decons_Railing_Segment_Settings_Comp_Name, Resources.Resources.AC_Decons_Railing_Segment_Settings_Comp_NickName,
                Resources.Resources.AC_Decons_Railing_Segment_Settings_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct_Settings)
            {
                mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
            }

            protected override System.Drawing.Bitmap Icon
            {
                get
                {
                    return Resources.ImageResources.ErrorIcon;
                }
            }

            public override Guid ComponentGuid
            {
                get
                {
                    return new Guid("{C7C75757-DC75-4827-A833-E9F8E14F75B9}");
                }
            }

            public override bool Read(GH_IReader reader)
            {
                try
                {
                    reader.GetVersion("AC_RailingSegmentDeconsSettingsComponent");
                }
                catch (NullReferenceException)
                {
                    return base.Read(reader);
                }


                return base.Read(reader);
            }

            public override bool Write(GH_IWriter writer)
            {
                writer.SetVersion("AC_RailingSegmentDeconsSettingsComponent", mVersion);

                return base.Write(writer);
            }
        }

        public sealed class AC_Spline_Deconstruct_Settings : AC_Deconstruct_SettingsComponent
        {
            public AC_Spline_Deconstruct_Settings() : base(Resources.Resources.AC_Decons_Spline_Settings_Comp_Name, Resources.Resources.AC_Decons_Spline_Settings_Comp_NickName,
                Resources.Resources.AC_Decons_Spline_Settings_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct_Settings)
            {
                mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
            }

            protected override System.Drawing.Bitmap Icon
            {
                get
                {
                    return Resources.ImageResources.Settings_Spline_extract;
                }
            }

            public override Guid ComponentGuid
            {
                get
                {
                    return new Guid("{C6881F6B-DEC3-413C-88D0-3B6BFA150678}");
                }
            }

            public override bool Read(GH_IReader reader)
            {
                try
                {
                    reader.GetVersion("AC_SplineDeconstructSettingsComponent");
                }
                catch (NullReferenceException)
                {
                    return base.Read(reader);
                }


                return base.Read(reader);
            }

            public override bool Write(GH_IWriter writer)
            {
                writer.SetVersion("AC_SplineDeconstructSettingsComponent", mVersion);

                return base.Write(writer);
            }
        }

        public sealed class AC_Wall_Deconstruct_Settings : AC_Deconstruct_SettingsComponent
        {
            public AC_Wall_Deconstruct_Settings() : base(Resources.Resources.AC_Decons_Wall_Settings_Comp_Name, Resources.Resources.AC_Decons_Wall_Settings_Comp_NickName,
                Resources.Resources.AC_Decons_Wall_Settings_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct_Settings)
            {
                mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
            }

            protected override System.Drawing.Bitmap Icon
            {
                get
                {
                    return Resources.ImageResources.Settings_Wall_extract;
                }
            }

            public override Guid ComponentGuid
            {
                get
                {
                    return new Guid("{358890D2-6D0A-4462-99D6-DD6363C42C33}");
                }
            }

            public override bool Read(GH_IReader reader)
            {
                try
                {
                    reader.GetVersion("AC_WallDeconsSettingsComponent");
                }
                catch (NullReferenceException)
                {
                    return base.Read(reader);
                }


                return base.Read(reader);
            }

            public override bool Write(GH_IWriter writer)
            {
                writer.SetVersion("AC_WallDeconsSettingsComponent", mVersion);

                return base.Write(writer);
            }
        }

        public class AC_Deconstruct_Window_Settings : AC_Deconstruct_SettingsComponent
        {
            public AC_Deconstruct_Window_Settings() : base(Resources.Resources.AC_Decons_Window_Settings_Comp_Name, Resources.Resources.AC_Decons_Window_Settings_Comp_NickName,
                Resources.Resources.AC_Decons_Window_Settings_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct_Settings)
            {
                mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
            }

            protected override System.Drawing.Bitmap Icon
            {
                get
                {
                    return Resources.ImageResources.Settings_Window_extract;
                }
            }

            public override Guid ComponentGuid
            {
                get
                {
                    return new Guid("{823E2A8C-55F8-4119-A159-80D54DDADA9A}");
                }
            }

            public override bool Read(GH_IReader reader)
            {
                try
                {
                    reader.GetVersion("AC_WindowSettingsDeconstructComponent");
                }
                catch (NullReferenceException)
                {
                    return base.Read(reader);
                }


                return base.Read(reader);
            }

            public override bool Write(GH_IWriter writer)
            {
                writer.SetVersion("AC_WindowSettingsDeconstructComponent", mVersion);

                return base.Write(writer);
            }
        }

        public sealed class AC_Zone_Deconstruct_Settings : AC_Deconstruct_SettingsComponent
        {
            public AC_Zone_Deconstruct_Settings() : base(Resources.Resources.AC_Decons_Zone_Settings_Comp_Name, Resources.Resources.AC_Decons_Zone_Settings_Comp_NickName,
                Resources.Resources.AC_Decons_Zone_Settings_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct_Settings)
            {
                mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
            }

            protected override System.Drawing.Bitmap Icon
            {
                get
                {
                    return Resources.ImageResources.Settings_Zone_extract;
                }
            }

            public override Guid ComponentGuid
            {
                get
                {
                    return new Guid("{DA80886E-3CB8-4549-A4EF-CEFA9B9DE0DD}");
                }
            }

            public override bool Read(GH_IReader reader)
            {
                try
                {
                    reader.GetVersion("AC_ZoneDeconstructSettingsComponent");
                }
                catch (NullReferenceException)
                {
                    return base.Read(reader);
                }


                return base.Read(reader);
            }

            public override bool Write(GH_IWriter writer)
            {
                writer.SetVersion("AC_ZoneDeconstructSettingsComponent", mVersion);

                return base.Write(writer);
            }
        }
    }
}
#endif
