/*
 * Wraps a base-layer favorite in the AC_Goo container and supplies its type name and description
 * from the resource strings.
 */
using System;
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Types {
	/// <summary>
	/// Wrapper for <see cref="ArchiCAD.Base.AC_Favorite"/>.
	/// </summary>
	public sealed class AC_Favorite : AC_Goo<ArchiCAD.Base.AC_Favorite> {
		public AC_Favorite() {
		}

		public AC_Favorite(ArchiCAD.Base.AC_Favorite elem) : base(elem) {
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_Favorite_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Favorite_Type_Name;

		/// <inheritdoc />
		public override string ToString() {
			// Prints the name of the favorite's Type, or an empty string while no favorite is
			// wrapped, so printing an empty wrapper does not reach into a null value.
			return this.Value != null ? this.Value.Type.Name : string.Empty;
		}
	}
}
