/*
 * Wraps base-layer window settings in the AC_GDL_Settings container rather than plain AC_Settings.
 * Name and description come from resources, and all other behaviour comes from that base class.
 */
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
	/// <summary>
	/// Wrapper for Window Settings.
	/// </summary>
	public sealed class AC_Window_Settings : AC_GDL_Settings<ArchiCAD.Base.AC_Window_Settings>
	{
		public AC_Window_Settings()
		{
		}

		public AC_Window_Settings(ArchiCAD.Base.AC_Window_Settings settings) : base(settings)
		{
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_Settings_Window_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Settings_Window_Type_Name;
	}
}
