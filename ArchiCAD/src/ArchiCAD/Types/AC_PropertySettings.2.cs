/*
 * Wraps base-layer property settings in the AC_Goo container, with the type name and description
 * taken from the resource strings.
 */
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
	/// <summary>
	/// Wrapper for <see cref="ArchiCAD.Base.AC_PropertySettings"/>.
	/// </summary>
	public sealed class AC_PropertySettings : AC_Goo<ArchiCAD.Base.AC_PropertySettings>
	{
		public AC_PropertySettings()
		{

		}

		public AC_PropertySettings(ArchiCAD.Base.AC_PropertySettings elem) : base(elem)
		{

		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_PropertySettings_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_PropertySettings_Type_Name;

		/// <inheritdoc />
		public override string ToString()
		{
			// Prints the type name only while settings are wrapped. An empty wrapper prints an
			// empty string rather than a label.
			return this.Value != null ? this.TypeName : string.Empty;
		}
	}
}
