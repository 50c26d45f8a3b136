/*
 * Managed attribute that groups a fill pattern, a material, an integer priority and a string id on
 * top of the common fields of ElementAttributeManaged. The parameterless constructor tags the base
 * with AttributeType.Attr_BuildingMat and leaves its own fields at their defaults (null
 * references, priority 0). The copy constructor copies the common fields through the base first
 * and then its own. Disposal follows the base pattern: Dispose() reaches the override here, which
 * always ends by handing control to the base.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace GrassHopperConnection
{
	/// <summary>
	/// This file contains the managed representation of the object ACBuildingMaterial
	/// </summary>
	/// <include file='doc/GH_BuildingMaterialAttributeManaged.xml' path='doc/class[@name="BuildingMaterialAttributeManaged"]/*' />
	public class BuildingMaterialAttributeManaged : ElementAttributeManaged
	{
		/// <include file='doc/GH_BuildingMaterialAttributeManaged.xml' path='doc/class[@name="BuildingMaterialAttributeManaged"]/constructor[@name="BuildingMaterialAttributeManaged(BuildingMaterialAttributeManaged)"]/*' />
		public BuildingMaterialAttributeManaged(BuildingMaterialAttributeManaged other) : base(other)
		{
			// Only the references are copied, so the copy and the source share the same
			// FillPatternAttributeManaged and MaterialAttributeManaged objects, and a change made
			// through one shows in the other.
			this.mFillPattern = other.mFillPattern;
			this.mMaterial = other.mMaterial;
			this.mPriority = other.mPriority;
			this.mId = other.mId;
		}

		/// <include file='doc/GH_BuildingMaterialAttributeManaged.xml' path='doc/class[@name="BuildingMaterialAttributeManaged"]/constructor[@name="BuildingMaterialAttributeManaged()"]/*' />
		public BuildingMaterialAttributeManaged() : base(AttributeType.Attr_BuildingMat)
		{

		}
	
		// PUBLIC PROPERTIES
		
		/// <include file='doc/GH_BuildingMaterialAttributeManaged.xml' path='doc/class[@name="BuildingMaterialAttributeManaged"]/property[@name="Version"]/*' />
		public virtual Version Version
		{
			// Returns a new Version object on each call. This property is declared virtual rather
			// than override, so a caller holding an ElementAttributeManaged reference reaches the
			// base Version instead, which also reports 1.0.0.
			get { return new Version(1,0,0); }
		}

		/// <include file='doc/GH_BuildingMaterialAttributeManaged.xml' path='doc/class[@name="BuildingMaterialAttributeManaged"]/property[@name="Id"]/*' />
		public string Id
		{
			get { return this.mId; }
			set { this.mId = value; }
		}

		/// <include file='doc/GH_BuildingMaterialAttributeManaged.xml' path='doc/class[@name="BuildingMaterialAttributeManaged"]/property[@name="Priority"]/*' />
		public int Priority
		{
			get { return this.mPriority; }
			set { this.mPriority = value; }
		}

		/// <include file='doc/GH_BuildingMaterialAttributeManaged.xml' path='doc/class[@name="BuildingMaterialAttributeManaged"]/property[@name="FillPattern"]/*' />
		public FillPatternAttributeManaged FillPattern
		{
			get { return this.mFillPattern; }
			set { this.mFillPattern = value; }
		}

		/// <include file='doc/GH_BuildingMaterialAttributeManaged.xml' path='doc/class[@name="BuildingMaterialAttributeManaged"]/property[@name="Material"]/*' />
		public MaterialAttributeManaged Material
		{
			get { return this.mMaterial; }
			set { this.mMaterial = value; }
		}
		
		// PUBLIC Responsibilities
		
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
		{
			// Both branches call base.Dispose with the same flag. The try/finally makes sure the
			// base still runs if cleanup added inside the try throws.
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
		
		private FillPatternAttributeManaged mFillPattern;
		private MaterialAttributeManaged mMaterial;
		private int mPriority;
		private string mId;
	}
}
