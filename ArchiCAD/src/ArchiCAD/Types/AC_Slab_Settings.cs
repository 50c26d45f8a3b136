/*
 * Wraps base-layer slab settings in the AC_Settings container with resource-based name and
 * description. It defines no casting of its own, so all casting follows the base class.
 */
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
	/// <summary>
	/// Wrapper for Slab Settings.
	/// </summary>
	public sealed class AC_Slab_Settings : AC_Settings<ArchiCAD.Base.AC_Slab_Settings>
	{
		public AC_Slab_Settings()
		{
		}

		public AC_Slab_Settings(ArchiCAD.Base.AC_Slab_Settings settings) : base(settings)
		{
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_Settings_Slab_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Settings_Slab_Type_Name;
	}
}
