/*
 * Wraps base-layer wall settings in the AC_Settings container with resource-based name and
 * description. It defines no casting of its own, so the base class handles every conversion.
 */
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
	/// <summary>
	/// Wrapper for Wall Settings.
	/// </summary>
	public sealed class AC_Wall_Settings : AC_Settings<ArchiCAD.Base.AC_Wall_Settings>
	{
		public AC_Wall_Settings()
		{
		}

		public AC_Wall_Settings(ArchiCAD.Base.AC_Wall_Settings settings) : base(settings)
		{
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_Settings_Wall_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Settings_Wall_Type_Name;
	}
}
