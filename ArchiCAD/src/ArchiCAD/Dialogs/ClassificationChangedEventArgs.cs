/*
 * Carries the system-and-selection pair whose classification changed to ClassificationChanged
 * handlers.
 */
using System;

namespace ArchiCAD.Dialogs
{
	public class ClassificationChangedEventArgs : EventArgs
	{
		private readonly AC_ElemClassificationSystemWithSelection mSystem;

		public virtual AC_ElemClassificationSystemWithSelection System { get { return mSystem; } }

		public ClassificationChangedEventArgs(AC_ElemClassificationSystemWithSelection system)
		{
			mSystem = system;
		}
	}
}
