using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
	/// <summary>
	/// Wrapper for Shell Settings.
	/// </summary>
	public class AC_Shell_Settings : AC_Settings<IAC_Shell_Settings>
	{
		/// <summary>
		/// Protected, so this base wrapper is only built through one of the sealed shell kinds
		/// below.
		/// </summary>
		protected AC_Shell_Settings()
		{
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_Shell_Settings_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Shell_Settings_Type_Name;
	}

	/// <summary>
	/// Wrapper for Shell (extruded shell) Settings.
	/// </summary>
	public sealed class AC_Shell_Extruded_Settings : AC_Shell_Settings
	{
		/// <summary>
		/// Parameterless constructor leaves the value unset; the wrapped settings arrive later
		/// through a cast.
		/// </summary>
		public AC_Shell_Extruded_Settings()
		{
		}

		/// <inheritdoc />
		public override string TypeDescription =>
			Resources.Resources.AC_Settings_Shell_Extruded_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Settings_Shell_Extruded_Type_Name;
	}

	/// <summary>
	/// Wrapper for Shell (revolved shell) Settings.
	/// </summary>
	public sealed class AC_Shell_Revolved_Settings : AC_Shell_Settings
	{
		/// <summary>
		/// Parameterless constructor leaves the value unset; the wrapped settings arrive later
		/// through a cast.
		/// </summary>
		public AC_Shell_Revolved_Settings()
		{
		}

		/// <inheritdoc />
		public override string TypeDescription =>
			Resources.Resources.AC_Settings_Shell_Revolved_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Settings_Shell_Revolved_Type_Name;
	}

	/// <summary>
	/// Wrapper for Shell (ruled) Settings.
	/// </summary>
	public sealed class AC_Shell_Ruled_Settings : AC_Shell_Settings
	{
		/// <summary>
		/// Parameterless constructor leaves the value unset; the wrapped settings arrive later
		/// through a cast.
		/// </summary>
		public AC_Shell_Ruled_Settings()
		{
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_Settings_Shell_Ruled_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Settings_Shell_Ruled_Type_Name;
	}
}
