/*
 * Declares the Grasshopper parameter that holds ruled-shell settings goo, giving it its names,
 * description, category, a fixed component GUID, an icon and a factory for empty instances.
 */
using System;
using System.Drawing;

using Grasshopper.Kernel;
using GH_IO.Serialization;

namespace PelbeRen
{
  public sealed class AC_RuledShellSettingsParam : AC_SettingsParam <AC_RuledShellSettings>
  {
    public AC_RuledShellSettingsParam () : base
    (
      Resources.Resources.AC_RuledShellSettingsParam_AC_RuledShellSettingsParam_RuledShellSettings,
      Resources.Resources.AC_RuledShellSettingsParam_AC_RuledShellSettingsParam_RuledShellSettings,
      Resources.Resources.AC_RuledShellSettingsParam_AC_RuledShellSettingsParam_Contains_a_collection_of_ARCHICAD_Ruled_Shell_settings_,
      Resources.Resources.AC_ARCHICAD,
      Resources.Resources.AC_Setting_Params
    )
    {
    }

    public override Guid ComponentGuid
    {
      get
      {
        // Grasshopper identifies this parameter in saved definitions by this GUID, so changing it
        // would stop existing files from finding it.
        return new Guid ("{2B7D93AD-B051-4EF7-BEE2-0A107E8CD7F8}");
      }
    }

    protected override Bitmap Icon
    {
      get
      {
        return Resources.Resources.Param_Settings_Shell;
      }
    }

    /// <summary>
    /// Returns a goo built with the parameterless constructor, with no settings passed in.
    /// </summary>
    protected override AC_RuledShellSettings InstantiateT ()
    {
      return new AC_RuledShellSettings ();
    }
  }
}
