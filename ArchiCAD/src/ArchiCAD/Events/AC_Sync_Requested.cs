/*
 * Event with no data; handling it calls ExpireActiveDocumentSolution(true) on the shared
 * AC_DocumentManager, which expires the active document's solution.
 */
using System;
using Rhino.Geometry;
using Grasshopper.Kernel.Geometry;
using System.Runtime.Serialization;

namespace ArchiCAD.Events
{
	[Serializable]
	[DataContract]
	public sealed class AC_Sync_Requested : IEvent
	{
		public AC_Event_Type Type { get { return AC_Event_Type.SyncRequested; } }

		public AC_Sync_Requested()
			: base()
		{ }

		public void HandleEvent()
		{
			AC_DocumentManager.Instance.ExpireActiveDocumentSolution(true);
		}
	}
}
