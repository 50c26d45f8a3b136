using System;
using System.Collections.Generic;

using Newtonsoft.Json;

namespace ArchiCAD.Base
{

	/// <summary>
	/// Represents a Base for all Components.
	/// </summary>
	[Serializable, JsonObject(MemberSerialization.OptIn)]
	public abstract class AC_Item : IAC_Item
	{
		/// <summary>
		/// Opt-in serialization: only members marked JsonProperty, such as this list, go into the
		/// JSON.
		/// </summary>
		[JsonProperty(PropertyName = "RuntimeMessages")]
		protected List<AC_RuntimeMessage> mRunTimeMessages;
		private readonly Version mVersion;

		/// <summary>
		/// Gets the component's version.
		/// </summary>
		public Version Version
		{
			get { return this.mVersion; }
		}

		 /// <summary>
		 /// Initializes a new instance of the <see cref="AC_Item"/> class.
		 /// </summary>
		protected AC_Item()
		{
			this.mRunTimeMessages = new List<AC_RuntimeMessage>();
			// Every item reports version 2.0.0; derived classes may carry their own separate
			// version.
			this.mVersion = new Version(2, 0, 0);
		}

		/// <summary>
		/// RunTimeMessages.
		/// </summary>
		/// <Remarks>
		/// We must store a list value, because our value is readonly therefore use can't destroy it
		/// </Remarks>
		public virtual List<AC_RuntimeMessage> RunTimeMessages
		{
			get { return this.mRunTimeMessages; }
		}
	}
}
