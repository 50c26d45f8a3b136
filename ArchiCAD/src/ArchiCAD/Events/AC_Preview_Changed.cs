/*
 * Event listing the element Guids whose previews changed; handling it passes that list to
 * AC_ObjectManager.GetElementsPreviewAsync.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ArchiCAD.Events
{
	[Serializable]
  [DataContract]
	public sealed class AC_Preview_Changed : IEvent
	{
		[DataMember(Name = "Guids")]
		private readonly List<Guid> mGuids;

		public AC_Event_Type Type { get { return AC_Event_Type.PreviewChanged; } }

		public AC_Preview_Changed() : base()
		{
			// Starts as an empty list rather than null.
			mGuids = new List<Guid>();
		}

		public async void HandleEvent()
		{
			await AC_ObjectManager.Instance.GetElementsPreviewAsync(mGuids);
		}
	}
}
