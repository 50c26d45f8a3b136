/*
 * Row model for the font grid that exposes a display name built from the font's name.
 */
using System;
using Eto;
using Eto.Forms;

using ArchiCAD.Base;

namespace ArchiCAD.Dialogs
{
	class FontPOCO
	{
		private AC_Font mFont;

		public string Name {
			get
			{
				// Cuts at the first dot unless it is the first character: "Arial.ttf" shows
				// "Arial".
				int i = mFont.Name.IndexOf(".", StringComparison.Ordinal);
				return i > 0 ? mFont.Name.Substring(0, i) : mFont.Name;
			}
		}

		public AC_Font Font
		{
			get => mFont;
			set => mFont = value;
		}

		public FontPOCO(AC_Font font)
		{
			mFont = font;
		}
	}
}
