/*
 * Wraps ruled-shell settings, whose only own field is a nullable smooth-method flag, in a
 * Grasshopper goo type that can be duplicated and persisted. Write stores a version, a defined
 * flag and, only when defined, the flag value. Read mirrors that layout and rebuilds a fresh
 * settings object for major version 1, then hands the reader to the base class for the shared
 * shell fields.
 */
using System;

using GrassHopperConnection;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

namespace PelbeRen
{
  public sealed class RulShellSettings : ShellBaseSettings
  {
    /// <summary>
    /// Null means undefined; persistence keeps null apart from false through a separate defined
    /// flag.
    /// </summary>
    public Nullable<bool> IsSmoothMethod {get; set;}

    public override SettingsTypeManaged SettingsType
    {
      get
      {
        return SettingsTypeManaged.RulShell;
      }
    }

    /// <summary>
    /// A new 1.0.0 value on each get; Write stores it and Read accepts only major 1.
    /// </summary>
    public GH_Version Version
    {
      get
      {
        return new GH_Version (1, 0, 0);
      }
    }
  }

  public sealed class AC_RuledShellSettings : AC_ShellBaseSettingsGoo<RulShellSettings>
  {
    public override string TypeDescription
    {
      get
      {
        return Resources.Resources.AC_RuledShellSettings_TypeDescription_Ruled_Shell_Settings;
      }
    }

    public override string TypeName
    {
      get
      {
        return Resources.Resources.AC_RuledShellSettings_TypeDescription_Ruled_Shell_Settings;
      }
    }

    public AC_RuledShellSettings () : base ()
    {
    }

    public AC_RuledShellSettings (RulShellSettings ruledShellSettings) : base(ruledShellSettings)
    {
    }

    public AC_RuledShellSettings (AC_RuledShellSettings source) : base (source)
    {
    }

    public override IGH_Goo Duplicate ()
    {
      return new AC_RuledShellSettings (this);
    }

    public override string ToString ()
    {
      return Resources.Resources.AC_RuledShellSettings_TypeDescription_Ruled_Shell_Settings;
    }

    public override bool Read (GH_IReader reader)
    {
      try
      {
        GH_Version version = reader.GetVersion ("AC_RulShellSettings");
        int major = version.major;
        // For any other major version Value is left unchanged and only the base fields are read.
        if (major == 1)
        {
          RulShellSettings input = new RulShellSettings ();

          // The value key is read only when the defined flag is true, since Write omits it when
          // the flag is null.
          if (!reader.GetBoolean ("AC_RuledShellSettings_IsSmoothMethodDefined")) {
            input.IsSmoothMethod = null;
          } else {
            input.IsSmoothMethod = reader.GetBoolean ("AC_RuledShellSettings_IsSmoothMethod");
          }
          Value = input;
        }
      }
      catch (Exception ex)
      {
        // Only a NullReferenceException is swallowed, keeping Value as it was, and base.Read still
        // runs; any other exception propagates.
        if (ex.GetType () != typeof (System.NullReferenceException)) {
          throw;
        }
      }
      return base.Read (reader);
    }

    public override bool Write (GH_IWriter writer)
    {
      // With a null Value only the base fields are written.
      if (Value != null)
      {
        writer.SetVersion ("AC_RulShellSettings", Value.Version);
        writer.SetBoolean ("AC_RuledShellSettings_IsSmoothMethodDefined", Value.IsSmoothMethod.HasValue);
        if (Value.IsSmoothMethod.HasValue) {
          writer.SetBoolean ("AC_RuledShellSettings_IsSmoothMethod", Value.IsSmoothMethod.Value);
        }
      }

      return base.Write (writer);
    }
  }
}
