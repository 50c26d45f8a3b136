/*
 * Managed attribute for a profile. It holds three bools WallType, BeamType and ColumnType, a list
 * of hatch polylines, an image byte array, a short component type and two stretch flags, all on
 * top of the common ElementAttributeManaged fields. The parameterless constructor tags the base
 * with AttributeType.Attr_Profile and leaves the list and the array null and the flags false. The
 * copy constructor copies the base fields first and then these. The properties are plain
 * read/write pass-throughs, and Dispose(bool) ends in the base.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;

namespace GrassHopperConnection
{
	/// <summary>
	/// This file contains the managed representation of the object ACProfile
	/// </summary>
	/// <include file='doc/GH_ProfileAttributeManaged.xml' path='doc/class[@name="ProfileAttributeManaged"]/*' />
	public class ProfileAttributeManaged : ElementAttributeManaged
	{
		/// <include file='doc/GH_ProfileAttributeManaged.xml' path='doc/class[@name="ProfileAttributeManaged"]/constructor[@name="ProfileAttributeManaged(ProfileAttributeManaged)"]/*' />
		public ProfileAttributeManaged(ProfileAttributeManaged other) : base(other)
		{
			this.mWallType = other.mWallType;
			this.mBeamType = other.mBeamType;
			this.mColumnType = other.mColumnType;
			// The list and the byte array are reference types, so the copy shares them with the
			// source. Adding a polyline or changing an image byte through one object shows in the
			// other.
			this.mHatchPolys = other.mHatchPolys;
			this.mImage = other.mImage;
			this.mComponentType = other.mComponentType;
			this.mVerticalStretch = other.mVerticalStretch;
			this.mHorizontalStretch = other.mHorizontalStretch;
		}

		/// <include file='doc/GH_ProfileAttributeManaged.xml' path='doc/class[@name="ProfileAttributeManaged"]/constructor[@name="ProfileAttributeManaged()"]/*' />
		public ProfileAttributeManaged() : base(AttributeType.Attr_Profile)
		{

		}
	
		// PUBLIC PROPERTIES
		
		/// <include file='doc/GH_ProfileAttributeManaged.xml' path='doc/class[@name="ProfileAttributeManaged"]/property[@name="Version"]/*' />
		public virtual Version Version
		{
			get { return new Version(1,0,0); }
		}

		/// <include file='doc/GH_ProfileAttributeManaged.xml' path='doc/class[@name="ProfileAttributeManaged"]/property[@name="HatchPolys"]/*' />
		public List<PolyLineManaged> HatchPolys
		{
			// Returns the stored list itself, not a copy. The setter takes the caller's list as it
			// is, including null.
			get { return this.mHatchPolys; }
			set { this.mHatchPolys = value; }
		}

		/// <include file='doc/GH_ProfileAttributeManaged.xml' path='doc/class[@name="ProfileAttributeManaged"]/property[@name="Image"]/*' />
		public byte[] Image
		{
			// The image array works the same way: the object is handed out and taken in directly,
			// with no length or format check.
			get { return this.mImage; }
			set { this.mImage = value; }
		}

		/// <include file='doc/GH_ProfileAttributeManaged.xml' path='doc/class[@name="ProfileAttributeManaged"]/property[@name="WallType"]/*' />
		public bool WallType
		{
			// The bool accessors are marked to marshal as a single byte for native callers.
			[return : MarshalAs(UnmanagedType.U1, SizeConst = 1)]
		 	get { return this.mWallType; }
		 	[param : MarshalAs(UnmanagedType.U1, SizeConst = 1)]
		 	set { this.mWallType = value; }
		}
		
		/// <include file='doc/GH_ProfileAttributeManaged.xml' path='doc/class[@name="ProfileAttributeManaged"]/property[@name="ColumnType"]/*' />
		public bool ColumnType
		{
			[return : MarshalAs(UnmanagedType.U1, SizeConst = 1)]
		 	get { return this.mColumnType; }
		 	[param : MarshalAs(UnmanagedType.U1, SizeConst = 1)]
		 	set { this.mColumnType = value; }
		}
		
		/// <include file='doc/GH_ProfileAttributeManaged.xml' path='doc/class[@name="ProfileAttributeManaged"]/property[@name="BeamType"]/*' />
		public bool BeamType
		{
			[return : MarshalAs(UnmanagedType.U1, SizeConst = 1)]
		 	get { return this.mBeamType; }
		 	[param : MarshalAs(UnmanagedType.U1, SizeConst = 1)]
		 	set { this.mBeamType = value; }
		}

		/// <include file='doc/GH_ProfileAttributeManaged.xml' path='doc/class[@name="ProfileAttributeManaged"]/property[@name="ComponentType"]/*' />
		public short ComponentType
		{
			// ComponentType stores any short value, and no range is enforced here.
			get { return this.mComponentType; }
			set { this.mComponentType = value; }
		}

		/// <include file='doc/GH_ProfileAttributeManaged.xml' path='doc/class[@name="ProfileAttributeManaged"]/property[@name="VerticalStretch"]/*' />
		public bool VerticalStretch
		{
			[return : MarshalAs(UnmanagedType.U1, SizeConst = 1)]
		 	get { return this.mVerticalStretch; }
		 	[param : MarshalAs(UnmanagedType.U1, SizeConst = 1)]
		 	set { this.mVerticalStretch = value; }
		}

		/// <include file='doc/GH_ProfileAttributeManaged.xml' path='doc/class[@name="ProfileAttributeManaged"]/property[@name="HorizontalStretch"]/*' />
		public bool HorizontalStretch
		{
			[return : MarshalAs(UnmanagedType.U1, SizeConst = 1)]
		 	get { return this.mHorizontalStretch; }
		 	[param : MarshalAs(UnmanagedType.U1, SizeConst = 1)]
		 	set { this.mHorizontalStretch = value; }
		}
		
		// PUBLIC Responsibilities
		
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
		{
			// Cleanup of the fields would go in the try. The finally ensures the base
			// Dispose(bool) still runs if that cleanup throws.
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
		
		private bool mWallType;
		private bool mBeamType;
		private bool mColumnType;
		private List<PolyLineManaged> mHatchPolys;
		private byte[] mImage;
		private short mComponentType;
		private bool mVerticalStretch;
		private bool mHorizontalStretch;
	}
}
