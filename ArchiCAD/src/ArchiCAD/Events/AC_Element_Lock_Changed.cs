/*
 * Event carrying one lock flag; handling it passes the flag to AC_ObjectManager.LockElementsAsync.
 */
using System;
using System.Runtime.Serialization;

namespace ArchiCAD.Events
{
	[Serializable]
	[DataContract]
	public sealed class AC_Element_Lock_Changed : IEvent
	{
		public AC_Event_Type Type
		{
			get { return AC_Event_Type.ElementLockChanged; }
		}

		[DataMember(Name = "Lock")]
		private readonly bool mLock;

		public AC_Element_Lock_Changed()
		{
			mLock = false;
		}

		/// <summary>
		/// Declared async void, so callers cannot await the lock update or catch its exceptions.
		/// </summary>
		public async void HandleEvent()
		{
			// try updating AC_Objects... lock state could have been changed
			await AC_ObjectManager.Instance.LockElementsAsync(mLock);
		}
	}
}
