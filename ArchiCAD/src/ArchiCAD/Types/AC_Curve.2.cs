/*
 * Wraps a base-layer polyline curve in the AC_Goo container, taking its type name and description
 * from the resource strings and printing that type name in place of any curve data.
 */
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Types {
	/// <summary>
	/// Wrapper for polyline <see cref="AC_Curve"/>.
	/// </summary>
	public sealed class AC_Curve : AC_Goo<ArchiCAD.Base.AC_PolylineCurve> {
		public AC_Curve() {
		}

		public AC_Curve(ArchiCAD.Base.AC_PolylineCurve elem) : base(elem)
		{
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_Curve_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_Curve_Type_Name;

		/// <inheritdoc />
		public override string ToString()
		{
			// The text never reads the wrapped curve, so an empty wrapper prints the same label as
			// a filled one.
			return this.TypeName;
		}
	}
}
