/*
 * Wraps a base-layer story item in the AC_Goo container. It accepts raw story items through
 * CastFrom and prints them as a numbered entry.
 */
using System;
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
	/// <summary>
	/// Wrapper for <see cref="ArchiCAD.Base.AC_StoryItem"/>.
	/// </summary>
	public sealed class AC_StoryItem : AC_Goo<ArchiCAD.Base.AC_StoryItem>
	{
		public AC_StoryItem() {
		}

		public AC_StoryItem(ArchiCAD.Base.AC_StoryItem elem) : base(elem) {
		}

		/// <inheritdoc />
		public override string TypeDescription => Resources.Resources.AC_StoryItem_Type_Description;

		/// <inheritdoc />
		public override string TypeName => Resources.Resources.AC_StoryItem_Type_Name;

		/// <inheritdoc />
		public override bool CastFrom(object source) {
			// A base-layer story item is assigned straight to Value. Null and every other type
			// fall through to the base class's casting.
			if (source is ArchiCAD.Base.AC_StoryItem) {
				this.Value = (ArchiCAD.Base.AC_StoryItem) source;
				return true;
			}

			return base.CastFrom(source);
		}

		/// <inheritdoc />
		public override string ToString() {
			// Prints the index, a period, a space and the name, so index 2 and name Roof give "2.
			// Roof". An empty wrapper prints an empty string.
			return this.Value != null ? $"{this.Value.Index}. {this.Value.Name}" : string.Empty;
		}
	}
}
