using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace GrassHopperConnection
{
	/// <summary>
	/// This file contains the managed representation of the object ACFillPattern
	/// </summary>
	/// <include file='doc/GH_FillPattern.xml' path='doc/class[@name="FillPatternAttributeManaged"]/*' />
	public class FillPatternAttributeManaged : ElementAttributeManaged
	{
		/// <include file='doc/GH_FillPattern.xml' path='doc/class[@name="FillPatternAttributeManaged"]/constructor[@name="FillPatternAttributeManaged(FillPatternAttributeManaged)"]/*' />
		public FillPatternAttributeManaged(FillPatternAttributeManaged other) : base(other)
		{
			// Both fields are value types, so the copy is independent of the source.
			this.mSubType = other.mSubType;
			this.mFillPattern = other.mFillPattern;
		}

		/// <include file='doc/GH_FillPattern.xml' path='doc/class[@name="FillPatternAttributeManaged"]/constructor[@name="FillPatternAttributeManaged()"]/*' />
		public FillPatternAttributeManaged() : base(AttributeType.Attr_FillPattern)
		{

		}
	
		// PUBLIC PROPERTIES
		
		/// <include file='doc/GH_FillPattern.xml' path='doc/class[@name="FillPatternAttributeManaged"]/property[@name="Version"]/*' />
		public virtual Version Version
		{
			// This declares a new property that hides the base Version, not an override. Through
			// an ElementAttributeManaged reference the base version is returned. Both return
			// 1.0.0.
			get { return new Version(1,0,0); }
		}

		/// <include file='doc/GH_FillPattern.xml' path='doc/class[@name="FillPatternAttributeManaged"]/property[@name="SubType"]/*' />
		public AttributeFillSubType SubType
		{
			// The subtype is stored as a short. Values outside the short range or undefined in
			// AttributeFillSubType are not checked.
			get { return (AttributeFillSubType)this.mSubType; }
			set { this.mSubType = (short)value; }
		}

		/// <include file='doc/GH_FillPattern.xml' path='doc/class[@name="FillPatternAttributeManaged"]/property[@name="FillPattern"]/*' />
		public ulong FillPattern
		{
			get { return this.mFillPattern; }
			set { this.mFillPattern = value; }
		}
		
		// PUBLIC Responsibilities
		
		[HandleProcessCorruptedStateExceptions()] 
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
		{
			// The managed path has nothing of its own to free. Using finally ensures base.Dispose
			// still runs if code added here throws.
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
		
		// PRIVATE FIELDS
		
		private short mSubType;
		private ulong mFillPattern;
		
	}
}
