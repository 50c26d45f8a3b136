/*
 * Managed attribute describing a material. It holds surface, specular and emission colors,
 * transparency and shine as shorts, an optional fill pattern, and a texture flag with its name, on
 * top of the common ElementAttributeManaged fields. The parameterless constructor tags the base
 * with AttributeType.Attr_Material and leaves the own fields at their defaults: default(Color) for
 * the colors, 0 for the shorts, false for HasTexture and null for the fill pattern and texture
 * name. The copy constructor copies the base fields first and then these, and disposal ends in the
 * base Dispose(bool).
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Drawing;

namespace GrassHopperConnection
{
	/// <summary>
	/// This file contains the managed representation of the object ACMaterial
	/// </summary>
	/// <include file='doc/GH_MaterialAttr.xml' path='doc/class[@name="MaterialAttributeManaged"]/*' />
	public class MaterialAttributeManaged : ElementAttributeManaged
	{
		/// <include file='doc/GH_MaterialAttr.xml' path='doc/class[@name="MaterialAttributeManaged"]/constructor[@name="MaterialAttributeManaged(MaterialAttributeManaged)"]/*' />
		public MaterialAttributeManaged(MaterialAttributeManaged other) : base(other)
		{
			// System.Drawing.Color is a struct, so the three colors are copied by value.
			// mFillPattern is a class reference and stays shared with the source, and the texture
			// name is an immutable string.
			this.mSurfaceColor = other.mSurfaceColor;
			this.mSpecularColor = other.mSpecularColor;
			this.mEmissionColor = other.mEmissionColor;
			this.mTransparency = other.mTransparency;
			this.mShine = other.mShine;
			this.mFillPattern = other.mFillPattern;
			// HasTexture and TextureName are copied and set independently, and nothing here keeps
			// them consistent, so a true flag may sit beside a null or empty name.
			this.mHasTexture = other.mHasTexture;
			this.mTextureName = other.mTextureName;
		}

		/// <include file='doc/GH_MaterialAttr.xml' path='doc/class[@name="MaterialAttributeManaged"]/constructor[@name="MaterialAttributeManaged()"]/*' />
		public MaterialAttributeManaged() : base(AttributeType.Attr_Material)
		{

		}
	
		// PUBLIC PROPERTIES
		
		/// <include file='doc/GH_MaterialAttr.xml' path='doc/class[@name="MaterialAttributeManaged"]/property[@name="Version"]/*' />
		public virtual Version Version
		{
			get { return new Version(1,0,0); }
		}

		/// <include file='doc/GH_MaterialAttr.xml' path='doc/class[@name="MaterialAttributeManaged"]/property[@name="SurfaceColor"]/*' />
		public Color SurfaceColor
		{
			get { return this.mSurfaceColor; }
			set { this.mSurfaceColor = value; }
		}

		/// <include file='doc/GH_MaterialAttr.xml' path='doc/class[@name="MaterialAttributeManaged"]/property[@name="SpecularColor"]/*' />
		public Color SpecularColor
		{
			get { return this.mSpecularColor; }
			set { this.mSpecularColor = value; }
		}

		/// <include file='doc/GH_MaterialAttr.xml' path='doc/class[@name="MaterialAttributeManaged"]/property[@name="EmissionColor"]/*' />
		public Color EmissionColor
		{
			get { return this.mEmissionColor; }
			set { this.mEmissionColor = value; }
		}

		/// <include file='doc/GH_MaterialAttr.xml' path='doc/class[@name="MaterialAttributeManaged"]/property[@name="Shine"]/*' />
		public short Shine
		{
			// The setters for Shine and Transparency store any short value without a range check.
			get { return this.mShine; }
			set { this.mShine = value; }
		}

		/// <include file='doc/GH_MaterialAttr.xml' path='doc/class[@name="MaterialAttributeManaged"]/property[@name="Transparency"]/*' />
		public short Transparency
		{
			get { return this.mTransparency; }
			set { this.mTransparency = value; }
		}

		/// <include file='doc/GH_MaterialAttr.xml' path='doc/class[@name="MaterialAttributeManaged"]/property[@name="FillPattern"]/*' />
		public FillPatternAttributeManaged FillPattern
		{
			get { return this.mFillPattern; }
			set { this.mFillPattern = value; }
		}

		/// <include file='doc/GH_MaterialAttr.xml' path='doc/class[@name="MaterialAttributeManaged"]/property[@name="HasTexture"]/*' />
		public bool HasTexture
		{
			[return : MarshalAs(UnmanagedType.U1, SizeConst = 1)]
		 	get { return this.mHasTexture; }
		 	[param : MarshalAs(UnmanagedType.U1, SizeConst = 1)]
		 	set { this.mHasTexture = value; }
		}

		/// <include file='doc/GH_MaterialAttr.xml' path='doc/class[@name="MaterialAttributeManaged"]/property[@name="TextureName"]/*' />
		public string TextureName
		{
			get { return this.mTextureName; }
			set { this.mTextureName = value; }
		}
		
		// PUBLIC Responsibilities
		
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
		{
			// The flag is the one passed by Dispose(), which is true. Either branch hands it on to
			// the base, so the chain of overrides always completes.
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
		
		private System.Drawing.Color mSurfaceColor;
		private System.Drawing.Color mSpecularColor;
		private System.Drawing.Color mEmissionColor;
		private short mTransparency;
		private short mShine;
		private FillPatternAttributeManaged mFillPattern;
		private bool mHasTexture;
		private string mTextureName;
	}
}
