/*
 * Wraps RevShellSettings as Grasshopper data and stores its four optional revolution values
 * through GH_IO. Each value is written as a defined flag followed, only when set, by the value
 * itself. Read rebuilds a new RevShellSettings from the same keys for version major 1. Both
 * methods then call the base implementation.
 */
using GH_IO.Serialization;
using GrassHopperConnection;

namespace PelbeRen
{
    public sealed class AC_RevShellSettings : AC_ShellBaseSettingsGoo<RevShellSettings>
    {
        // Methods.
        public AC_RevShellSettings()
            : base()
        {
        }

        public AC_RevShellSettings(RevShellSettings revShellSettings)
            : base(revShellSettings)
        {
        }

        public AC_RevShellSettings(AC_RevShellSettings source)
            : base(source)
        {
        }

        public override Grasshopper.Kernel.Types.IGH_Goo Duplicate()
        {
            return new AC_RevShellSettings(this);
        }

        public override string ToString()
        {
            return Resources.Resources.AC_RevShellSettings_TypeDescription_Revolved_Shell_Settings;
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The stored major version selects the layout; any major other than 1 leaves Value
                // as it was.
                var pGHVersion = reader.GetVersion("AC_RevShellSettings");

                switch (pGHVersion.major)
                {
                    case 1:
                        // GetBoolean is used for every flag, so each flag key must be present. A
                        // true flag means the matching value key is read, while a false one gives
                        // null for that property.
                        Value = new RevShellSettings
                        {
                            RevAng = reader.GetBoolean("AC_RevShellSettings_IsRevAngDefined") ? (double?)reader.GetDouble("AC_RevShellSettings_RevAng") : null,
                            BegAngle = reader.GetBoolean("AC_RevShellSettings_IsBegAngleDefined") ? (double?)reader.GetDouble("AC_RevShellSettings_BegAngle") : null,
                            DistortionAng = reader.GetBoolean("AC_RevShellSettings_IsDistortionAngDefined") ? (double?)reader.GetDouble("AC_RevShellSettings_DistortionAng") : null,
                            DistortionVec = reader.GetBoolean("AC_RevShellSettings_IsDistortionVecDefined") ? new Point2DManaged(reader.GetPoint2D("AC_RevShellSettings_DistortionVec").x, reader.GetPoint2D("AC_RevShellSettings_DistortionVec").y) : null
                        };
                        break;
                }
            }
            catch (System.Exception e)
            {
                // A NullReferenceException is ignored so the base read still runs; all other
                // exceptions are rethrown.
                if (e.GetType() != typeof(System.NullReferenceException))
                    throw;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // A null Value writes no version and no fields of this type, only the base data.
            if (Value != null)
            {
                writer.SetVersion("AC_RevShellSettings", Value.Version);

                // For example, RevAng 90 writes true and then 90.0, while a null RevAng writes
                // only false; Read relies on this pairing.
                writer.SetBoolean("AC_RevShellSettings_IsRevAngDefined", Value.RevAng != null);
                if (Value.RevAng != null)
                    writer.SetDouble("AC_RevShellSettings_RevAng", (double)Value.RevAng);

                writer.SetBoolean("AC_RevShellSettings_IsBegAngleDefined", Value.BegAngle != null);
                if (Value.BegAngle != null)
                    writer.SetDouble("AC_RevShellSettings_BegAngle", (double)Value.BegAngle);

                writer.SetBoolean("AC_RevShellSettings_IsDistortionAngDefined", Value.DistortionAng != null);
                if (Value.DistortionAng != null)
                    writer.SetDouble("AC_RevShellSettings_DistortionAng", (double)Value.DistortionAng);

                writer.SetBoolean("AC_RevShellSettings_IsDistortionVecDefined", Value.DistortionVec != null);
                // The point is converted to GH_Point2D, the type Read gets back through
                // GetPoint2D.
                if (Value.DistortionVec != null)
                    writer.SetPoint2D("AC_RevShellSettings_DistortionVec", new GH_IO.Types.GH_Point2D(Value.DistortionVec.X, Value.DistortionVec.Y));
            }

            return base.Write(writer);
        }

        // Properties.
        public override string TypeDescription => Resources.Resources.AC_RevShellSettings_TypeDescription_Revolved_Shell_Settings;
        public override string TypeName => Resources.Resources.AC_RevShellSettings_TypeDescription_Revolved_Shell_Settings;
    }
}
