/*
 * Wraps a base-layer navigator item in the AC_Goo container. It accepts raw navigator items
 * through CastFrom and prints them by identifier and name.
 */
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Types {
	/// <summary>
	/// Wrapper for <see cref="ArchiCAD.Base.AC_NavigatorItem"/>.
	/// </summary>
	public sealed class AC_NavigatorItem : AC_Goo<ArchiCAD.Base.AC_NavigatorItem> {
		public AC_NavigatorItem() {
		}

		public AC_NavigatorItem(ArchiCAD.Base.AC_NavigatorItem elem) : base(elem) {
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_NavigatorItem_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_NavigatorItem_Type_Name;

		/// <inheritdoc />
		public override bool CastFrom(object source) {
			// A base-layer navigator item is assigned straight to Value and the cast succeeds. A
			// null source fails the is-test and falls through to the base class.
			if (source is ArchiCAD.Base.AC_NavigatorItem) {
				this.Value = (ArchiCAD.Base.AC_NavigatorItem) source;
				return true;
			}

			// Any other source is judged by the base class's casting, and its true or false is
			// returned unchanged.
			return base.CastFrom(source);
		}

		/// <inheritdoc />
		public override string ToString() {
			// Joins UiId and Name with one space, so UiId A and Name B print as "A B". An empty
			// wrapper prints an empty string.
			return this.Value != null ? $"{this.Value.UiId} {this.Value.Name}" : string.Empty;
		}
	}
}
