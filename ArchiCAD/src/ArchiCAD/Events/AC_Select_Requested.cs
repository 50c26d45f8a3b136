/*
 * Event carrying a list of element Guids to select; handling it passes the list to
 * AC_ObjectManager.SelectElements.
 */
using System;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace ArchiCAD.Events
{
	[Serializable]
  [DataContract]
	public sealed class AC_Select_Requested : IEvent
	{
		/// <summary>
		/// Serialized under the name "Guids"; the constructor sets it to an empty list rather than
		/// null.
		/// </summary>
		[DataMember(Name = "Guids")]
		private readonly List<Guid> mElementGuids;

		public AC_Event_Type Type { get { return AC_Event_Type.SelectRequested; } }

		public AC_Select_Requested()
			: base()
		{
			mElementGuids = new List<Guid>();
		}

		public void HandleEvent()
		{
			AC_ObjectManager.Instance.SelectElements(mElementGuids);
		}
	}
}
