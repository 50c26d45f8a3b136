/*
 * Carries a property together with its new checked state to event handlers.
 */
using System;

using ArchiCAD.Base;

namespace ArchiCAD.Dialogs
{
	public class PropertyChangedEventArgs : EventArgs
	{
		private readonly AC_Property_AC21 mProperty;
		private readonly bool mChecked;

		public virtual AC_Property_AC21 Property { get { return mProperty; } }

		public virtual bool Checked { get { return mChecked; } }

		public PropertyChangedEventArgs(AC_Property_AC21 property, bool check)
		{
			mProperty = property;
			mChecked = check;
		}
	}
}
