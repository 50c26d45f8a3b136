/*
 * Wraps base-layer zone settings in the AC_Settings container with resource-based name and
 * description. It defines no casting of its own, so all casting follows the base class.
 */
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
	/// <summary>
	/// Wrapper for Zone Settings.
	/// </summary>
	public sealed class AC_Zone_Settings : AC_Settings<ArchiCAD.Base.AC_Zone_Settings>
	{
		public AC_Zone_Settings()
		{
		}

		public AC_Zone_Settings(ArchiCAD.Base.AC_Zone_Settings settings) : base(settings)
		{
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_Settings_Zone_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Settings_Zone_Type_Name;
	}
}
