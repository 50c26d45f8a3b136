/*
 * Event that means nothing changed: its type is NoChanges and its handler does nothing.
 */
using System;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace ArchiCAD.Events
{
	[Serializable]
  [DataContract]
	public sealed class AC_NoChanges : IEvent
	{
		public AC_Event_Type Type { get { return AC_Event_Type.NoChanges; } }

		public AC_NoChanges() : base()
		{}

		public void HandleEvent()
		{}
	}
}
