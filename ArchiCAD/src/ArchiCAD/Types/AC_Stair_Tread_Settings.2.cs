/*
 * Wraps base-layer stair tread settings in the AC_Settings container with resource-based name and
 * description text. Raw tread settings can be cast in directly.
 */
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
	/// <summary>
	/// Wrapper for Stair Tread Settings.
	/// </summary>
	public sealed class AC_Stair_Tread_Settings : AC_Settings<ArchiCAD.Base.AC_Stair_Tread_Settings>
	{
		public AC_Stair_Tread_Settings()
		{
		}

		public AC_Stair_Tread_Settings(ArchiCAD.Base.AC_Stair_Tread_Settings settings) : base(settings)
		{
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_Settings_Stair_Tread_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Settings_Stair_Tread_Type_Name;

		/// <inheritdoc />
		public override bool CastFrom(object source)
		{
			// A tread settings object, or a subclass of it, becomes the value and the cast
			// succeeds. A null source fails the is-test and goes to the base class.
			if (source is ArchiCAD.Base.AC_Stair_Tread_Settings) {
				Value = (ArchiCAD.Base.AC_Stair_Tread_Settings)source;
				return true;
			}

			return base.CastFrom(source);
		}
	}
}
