/*
 * Grasshopper goo wrapper for shell settings. TypeName, TypeDescription and ToString all return
 * the same resource string. Duplicate goes through the copy constructor of the base goo class,
 * which defines how the wrapped value is carried over.
 */
using PelbeRen.Resources;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using T = PelbeRen.ShellSettings;

namespace PelbeRen
{
    /// <summary>
    /// Generated <see cref="AC_SettingsGoo{T}"/> for the <see cref="T"/> data.
    /// </summary>
    public sealed class AC_ShellSettings : AC_ShellBaseSettingsGoo<ShellBaseSettings>
    {
        /// <inheritdoc/>
        public override string TypeDescription => Resources.Resources.AC_ShellSettings_TypeDescription_Shell_Settings;

        /// <inheritdoc/>
        public override string TypeName => Resources.Resources.AC_ShellSettings_TypeDescription_Shell_Settings;

        /// <inheritdoc/>
        public AC_ShellSettings() { }

        /// <inheritdoc/>
        public AC_ShellSettings(ShellBaseSettings acShellSettings) : base(acShellSettings) { }

        /// <inheritdoc/>
        public AC_ShellSettings(AC_ShellSettings source) : base(source) { }

        /// <inheritdoc/>
        public override IGH_Goo Duplicate()
        {
            // Copies through the copy constructor so the duplicate keeps the source's wrapped
            // value.
            return new AC_ShellSettings(this);
        }
        public override string ToString()
        {
            return Resources.Resources.AC_ShellSettings_TypeDescription_Shell_Settings;
        }
    }
}
