/*
 * Abstract base shared by the managed attribute classes. It stores an index, flags, a name, a
 * validity flag and a short type code, and requires each subclass to produce a native
 * ACElementAttribute pointer. A subclass picks its type by passing an AttributeType to the second
 * constructor, which also marks the object invalid. The copy constructor takes all five fields
 * from another instance. Equals compares name, index, flags and type code of objects of the same
 * runtime type. Dispose() drives the overridable Dispose(bool) and then suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace GrassHopperConnection
{
	/// <include file='doc/GH_ElementAttribute.xml' path='doc/class[@name="ElementAttributeManaged"]/*' />
	public abstract class ElementAttributeManaged : IElementAttributeManaged, IDisposable
	{
		/// <include file='doc/GH_ElementAttribute.xml' path='doc/class[@name="ElementAttributeManaged"]/method[@name="CreateNativeAttribute()"]/*' />
		public abstract unsafe ACElementAttribute* CreateNativeAttribute();

		/// <include file='doc/GH_ElementAttribute.xml' path='doc/class[@name="ElementAttributeManaged"]/constructor[@name="ElementAttributeManaged(ElementAttributeManaged)"]/*' />
		public ElementAttributeManaged(ElementAttributeManaged other)
		{
			this.mIndex = other.mIndex;
			this.mFlags = other.mFlags;
			this.mName = other.mName;
			this.mValid = other.mValid;
			this.mType = other.mType;
		}

		/// <include file='doc/GH_ElementAttribute.xml' path='doc/class[@name="ElementAttributeManaged"]/constructor[@name="ElementAttributeManaged(AttributeType)"]/*' />
		public ElementAttributeManaged(AttributeType type)
		{
			// The enum is stored as a short and cast back to AttributeType by the Type getter,
			// which has no setter, so only the protected field can change the type after
			// construction.
			this.mType = (short)type;
			this.mValid = false;
		}
		
		// PUBLIC PROPERTIES
		
		/// <include file='doc/GH_ElementAttribute.xml' path='doc/class[@name="ElementAttributeManaged"]/property[@name="Version"]/*' />
		public virtual Version Version
		{
			get { return new Version(1,0,0); }
		}

		/// <include file='doc/GH_ElementAttribute.xml' path='doc/class[@name="ElementAttributeManaged"]/property[@name="Name"]/*' />
		public virtual string Name
		{
			get { return this.mName; }
			set { this.mName = value; }
		}
 
		/// <include file='doc/GH_ElementAttribute.xml' path='doc/class[@name="ElementAttributeManaged"]/property[@name="Index"]/*' />
		public virtual short Index
		{
			get { return this.mIndex; }
			set { this.mIndex = value; }
		}

		/// <include file='doc/GH_ElementAttribute.xml' path='doc/class[@name="ElementAttributeManaged"]/property[@name="Flags"]/*' />
		public virtual short Flags
		{
			get { return this.mFlags; }
			set { this.mFlags = value; }
		}

		/// <include file='doc/GH_ElementAttribute.xml' path='doc/class[@name="ElementAttributeManaged"]/property[@name="IsValid"]/*' />
		public virtual bool IsValid
		{
			// MarshalAs U1 marks the bool as a single byte when the accessor is marshaled to
			// native code.
			[return : MarshalAs(UnmanagedType.U1, SizeConst = 1)]
		 	get { return this.mValid; }
		 	[param : MarshalAs(UnmanagedType.U1, SizeConst = 1)]
		 	set { this.mValid = value; }
		}

		/// <include file='doc/GH_ElementAttribute.xml' path='doc/class[@name="ElementAttributeManaged"]/property[@name="Type"]/*' />
		public virtual AttributeType Type
		{
			get { return (AttributeType)this.mType; }
		}

		// PUBLIC METHODS
		
		[return : MarshalAs(UnmanagedType.U1, SizeConst = 1)]
		/// <include file='doc/GH_ElementAttribute.xml' path='doc/class[@name="ElementAttributeManaged"]/method[@name="Equals(System.Object)"]/*' />
		public override bool Equals(object obj)
		{
			// The exact-type test makes an instance of one subclass never equal an instance of
			// another, even with identical common fields, and it guarantees the cast below is not
			// null.
			if(obj == null || this.GetType() != obj.GetType())
				return false;

			ElementAttributeManaged other = obj as ElementAttributeManaged;
			// Validity and any fields added by subclasses are not compared. Two
			// BuildingMaterialAttributeManaged objects with the same name, index, flags and type
			// but different priorities are therefore equal. Names are compared by string value.
			return ( (Convert.ToBoolean(this.mName == other.mName)) &&
					 (Convert.ToBoolean(this.mIndex == other.mIndex)) &&
					 (Convert.ToBoolean(this.mFlags == other.mFlags)) &&
					 (Convert.ToBoolean(this.mType == other.mType))
				   );

		}
		
		// PUBLIC Responsibilities
		
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
		{
		}

		/// <include file='doc/GH_ElementAttribute.xml' path='doc/class[@name="ElementAttributeManaged"]/method[@name="Dispose"]/*' />
		public void Dispose()
		{
			// True tells the overrides they are being disposed explicitly, and SuppressFinalize
			// then removes the object from finalization.
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		// PRIVATE FIELDS
		
		private short mIndex;
		private short mFlags;
		private string mName;
		private bool mValid;
		protected short mType;
	}
}
