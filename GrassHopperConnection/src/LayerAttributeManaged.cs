using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace GrassHopperConnection
{
	/// <summary>
	/// This file contains the managed representation of the object ACLayer
	/// </summary>
	/// <include file='doc/GH_LayerAttr.xml' path='doc/class[@name="LayerAttributeManaged"]/*' />
	public class LayerAttributeManaged : ElementAttributeManaged
	{
		/// <summary>
		/// Bit flags for layer attributes.
		/// </summary>
		/// <include file='doc/GH_LayerAttr.xml' path='doc/class[@name="LayerAttributeManaged"]/enum[@name="LayerFlags"]/*' />
		public enum LayerFlags
		{
			/// <include file='doc/GH_LayerAttr.xml' path='doc/class[@name="LayerAttributeManaged"]/enum[@name="LayerFlags"]/field[@name="Hidden"]/*' />
			Hidden		= 0x0001, // This is the opposite meaning of 'on'
			/// <include file='doc/GH_LayerAttr.xml' path='doc/class[@name="LayerAttributeManaged"]/enum[@name="LayerFlags"]/field[@name="Locked"]/*' />
			Locked		= 0x0002,
			/// <include file='doc/GH_LayerAttr.xml' path='doc/class[@name="LayerAttributeManaged"]/enum[@name="LayerFlags"]/field[@name="NotMine"]/*' />
			NotMine		= 0x0004,
			/// <include file='doc/GH_LayerAttr.xml' path='doc/class[@name="LayerAttributeManaged"]/enum[@name="LayerFlags"]/field[@name="ForceToWire"]/*' />
			ForceToWire	= 0x0010,
			/// <include file='doc/GH_LayerAttr.xml' path='doc/class[@name="LayerAttributeManaged"]/enum[@name="LayerFlags"]/field[@name="Xref"]/*' />
			Xref		= 0x0020
		};

		/// <include file='doc/GH_LayerAttr.xml' path='doc/class[@name="LayerAttributeManaged"]/constructor[@name="LayerAttributeManaged(ACElementAttribute*&#x20;)"]/*' />
		public unsafe LayerAttributeManaged(ACElementAttribute* nativeAttribute) : base(nativeAttribute)
		{

		}

		/// <include file='doc/GH_LayerAttr.xml' path='doc/class[@name="LayerAttributeManaged"]/constructor[@name="LayerAttributeManaged(LayerAttributeManaged)"]/*' />
		public LayerAttributeManaged(LayerAttributeManaged other) : base(other)
		{

		}

		/// <include file='doc/GH_LayerAttr.xml' path='doc/class[@name="LayerAttributeManaged"]/constructor[@name="LayerAttributeManaged()"]/*' />
		public LayerAttributeManaged() : base(AttributeType.Attr_Layer)
		{

		}
	
		// PUBLIC PROPERTIES
		
		/// <include file='doc/GH_LayerAttr.xml' path='doc/class[@name="LayerAttributeManaged"]/property[@name="Version"]/*' />
		public virtual Version Version
		{
			get { return new Version(1,0,0); }
		}

		/// <include file='doc/GH_LayerAttr.xml' path='doc/class[@name="LayerAttributeManaged"]/property[@name="IsHidden"]/*' />
		public bool IsHidden
		{
			// This reads the Hidden bit of the inherited Flags. A set bit means the layer is
			// hidden, which is the reverse of an "on" flag.
			[return : MarshalAs(UnmanagedType.U1, SizeConst = 1)]
			get { return (((short)(this.Flags & (short)LayerFlags.Hidden)) == (short)LayerFlags.Hidden); }
		}

		/// <include file='doc/GH_LayerAttr.xml' path='doc/class[@name="LayerAttributeManaged"]/property[@name="IsLocked"]/*' />
		public bool IsLocked
		{
			// Tests only the Locked bit. The other flag bits do not affect the result.
			[return : MarshalAs(UnmanagedType.U1, SizeConst = 1)]
			get { return (((short)(this.Flags & (short)LayerFlags.Locked)) == (short)LayerFlags.Locked); }
		}

		/// <include file='doc/GH_LayerAttr.xml' path='doc/class[@name="LayerAttributeManaged"]/property[@name="IsForceToWire"]/*' />
		public bool IsForceToWire
		{
			// Each check masks one bit and compares it to that bit, so it is true only when that
			// exact bit is set. NotMine and Xref have no accessor here and must be read from Flags
			// directly.
			[return : MarshalAs(UnmanagedType.U1, SizeConst = 1)]
			get { return (((short)(this.Flags & (short)LayerFlags.ForceToWire)) == (short)LayerFlags.ForceToWire); }
		}
		
		// PUBLIC Responsibilities
		
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
		{
			// The layer adds no fields, so both paths only forward to base.Dispose. finally keeps
			// this true if managed cleanup is added.
			if (t == true)
			{
				try
				{
					// Free any other managed objects here.
				}
            	finally
            	{
                	base.Dispose(t);
            	}
			}
			else
			{
				base.Dispose(t);
			}
		}
	}
}
