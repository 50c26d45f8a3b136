/*
 * Event that names one element by its Guid; handling it asks the shared AC_ObjectManager instance
 * to update that element.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Grasshopper.Kernel.Geometry;
using Grasshopper.Kernel.Types;

namespace ArchiCAD.Events
{
	[Serializable]
  [DataContract]
	public sealed class AC_Element_Changed : IEvent
	{
		/// <summary>
		/// Readonly and set to Guid.Empty by the constructor, so any other value comes through the
		/// "Guid" data member.
		/// </summary>
		[DataMember(Name = "Guid")]
		private readonly Guid mGuid;

		private readonly AC_Event_Type mType;

		public AC_Event_Type Type { get { return mType; } }

		public Guid Guid { get { return mGuid; } }

		public AC_Element_Changed() : base()
		{
			mType = AC_Event_Type.ElementChanged;
			mGuid = Guid.Empty;
		}

		public void HandleEvent()
		{
			AC_ObjectManager.Instance.UpdateElement(mGuid);
		}
	}
}
