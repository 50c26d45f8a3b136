/*
 * Exposes a zone category as grid-bindable icon, code and name columns.
 */
using Eto.Forms;

using ArchiCAD.Base;
using Eto.Drawing;

namespace ArchiCAD.Dialogs
{
	class ZoneCategoryItemPOCO
	{
		private readonly AC_ZoneCategory mZoneCategoryItem;

		public AC_ZoneCategory ZoneCategoryItem => mZoneCategoryItem;

		/// <summary>
		/// Builds a new 16 by 16 bitmap on every read.
		/// </summary>
		public Bitmap Icon => AC_Utility.Image.ToEto(mZoneCategoryItem.CreateImage(16, 16));

		public string Number => mZoneCategoryItem.CategoryCode;

		public string Name => mZoneCategoryItem.Name;

		public ZoneCategoryItemPOCO(AC_ZoneCategory zoneItem)
		{
			mZoneCategoryItem = zoneItem;
		}
	}
}
