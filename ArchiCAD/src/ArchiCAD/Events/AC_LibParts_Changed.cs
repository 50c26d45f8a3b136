/*
 * Event with no data whose handler tells the shared AC_LibPartManager instance that library parts
 * changed.
 */
using System;
using System.Runtime.Serialization;

namespace ArchiCAD.Events
{
	[Serializable]
	[DataContract]
	public sealed class AC_LibParts_Changed : IEvent
	{
		public AC_Event_Type Type
		{
			get { return AC_Event_Type.LibraryChanged; }
		}

		public void HandleEvent()
		{
			AC_LibPartManager.Instance.OnLibPartsChanged();
		}
	}
}
