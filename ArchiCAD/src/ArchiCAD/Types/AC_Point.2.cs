/*
 * Wraps a base-layer point in the AC_Goo container and uses a single resource string as its type
 * name, its description and its printed text.
 */
using ArchiCAD.Base;
using Grasshopper.Kernel;

namespace ArchiCAD.Types
{
	using Resources = ArchiCAD.Resources.Resources;

	/// <summary>
	/// Wrapper for <see cref="AC_Point"/>.
	/// </summary>
	public sealed class AC_Point : AC_Goo<ArchiCAD.Base.AC_Point>
	{
		public AC_Point() {
			// Starts with no point wrapped, so Value stays null until one is assigned.
			this.Value = null;
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.PointParamType_ToString_Point;

		/// <inheritdoc />
		public override string TypeName => Resources.PointParamType_ToString_Point;

		/// <inheritdoc />
		public override string ToString()
		{
			return Resources.PointParamType_ToString_Point;
		}

		/// <summary>
		/// The body is empty, so the point adds nothing to viewport mesh previews.
		/// </summary>
		public void DrawViewportMeshes(GH_PreviewMeshArgs args) {
		}
	}
}
