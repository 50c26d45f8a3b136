/*
 * Two plain data holders. ManagedInterval keeps a minimum and a maximum of any type, and can be
 * built from two values or copied from another interval. PointInfoManaged bundles a PointManaged
 * with an int neigId, a string element GUID, an int inIndex, an int flag and an int windowTypeId.
 * These are exposed through Get and Set method pairs and copied field by field. It follows the
 * same Dispose()/Dispose(bool) pattern as the attribute classes, with an empty overridable
 * Dispose(bool).
 */
using System;
using System.Runtime.InteropServices;

namespace GrassHopperConnection
{
	/// <include file='doc/GH_ManagedInterval.xml' path='doc/class[@name="ManagedInterval"]/*' />
	public class ManagedInterval<ValueType>
	{
		/// <include file='doc/GH_ManagedInterval.xml' path='doc/class[@name="ManagedInterval"]/property[@name="DomMax"]/*' />
		public ValueType DomMax
		{
			// Inside this class ValueType names the generic type parameter and hides
			// System.ValueType, so any type, reference or value, may be used.
			get {
				return this.domMax;
			}
			set {
				this.domMax = value;
			}
		}
		/// <include file='doc/GH_ManagedInterval.xml' path='doc/class[@name="ManagedInterval"]/property[@name="DomMin"]/*' />
		public ValueType DomMin
		{
			get {
				return this.domMin;
			}
			set {
				this.domMin = value;
			}
		}
		/// <include file='doc/GH_ManagedInterval.xml' path='doc/class[@name="ManagedInterval"]/constructor[@name="ManagedInterval(ValueType&#x20;,ValueType)"]/*' />
		public ManagedInterval(ValueType inMin, ValueType inMax)
		{
			// Neither constructor nor the setters check that the minimum is not above the maximum,
			// so callers keep the order themselves.
			this.domMin = inMin;
			this.domMax = inMax;
		}
		/// <include file='doc/GH_ManagedInterval.xml' path='doc/class[@name="ManagedInterval"]/constructor[@name="ManagedInterval(ManagedInterval&#x20;&lt;&#x20;ValueType&#x20;&gt;)"]/*' />
		public ManagedInterval(ManagedInterval<ValueType> other)
		{
			this.domMin = other.domMin;
			this.domMax = other.domMax;
		}
		
		private ValueType domMin;
		
		private ValueType domMax;
	}
	/// <summary>
	/// This file contains the managed representation of the object ACPointInfo
	/// </summary>
	/// <include file='doc/GH_ACPOINTINFO.xml' path='doc/class[@name="PointInfoManaged"]/*' />
	public class PointInfoManaged : IDisposable
	{
		/// <include file='doc/GH_ACPOINTINFO.xml' path='doc/class[@name="PointInfoManaged"]/constructor[@name="PointInfoManaged(PointManaged&#x20;,System.Int32,System.String,System.Int32,System.Int32)"]/*' />
		public PointInfoManaged(PointManaged point, int neigId, string elemGuid, int inIndex, int flag)
		{
			this.point = point;
			this.neigId = neigId;
			this.elemGuid = elemGuid;
			this.inIndex = inIndex;
			this.flag = flag;
			// windowTypeId cannot be given here and always starts at 0. After construction,
			// SetWindowTypeId is the only way to change it.
			this.windowTypeId = 0;
		}

		/// <include file='doc/GH_ACPOINTINFO.xml' path='doc/class[@name="PointInfoManaged"]/constructor[@name="PointInfoManaged(PointInfoManaged)"]/*' />
		public PointInfoManaged(PointInfoManaged other)
		{
			this.point = other.point;
			this.neigId = other.neigId;
			this.elemGuid = other.elemGuid;
			this.inIndex = other.inIndex;
			this.flag = other.flag;
			// This is the only constructor that takes windowTypeId from another instance.
			this.windowTypeId = other.windowTypeId;
		}

		/// <include file='doc/GH_ACPOINTINFO.xml' path='doc/class[@name="PointInfoManaged"]/constructor[@name="PointInfoManaged()"]/*' />
		public PointInfoManaged()
		{
			// The default instance gets a fresh PointManaged from its parameterless constructor
			// and an empty GUID string, so GetPoint and GetElemGuid return non-null values until a
			// setter replaces them.
			this.point = new PointManaged();
			this.neigId = 0;
			this.elemGuid = "";
			this.inIndex = 0;
			this.flag = 0;
			this.windowTypeId = 0;
		}

		/// <include file='doc/GH_ACPOINTINFO.xml' path='doc/class[@name="PointInfoManaged"]/property[@name="Version"]/*' />
		public Version Version
		{
			get { return new Version(1,0,0);}
		}
    
		/// <include file='doc/GH_ACPOINTINFO.xml' path='doc/class[@name="PointInfoManaged"]/method[@name="GetPoint"]/*' />
		public PointManaged GetPoint()
		{
			return point;
		}

		/// <include file='doc/GH_ACPOINTINFO.xml' path='doc/class[@name="PointInfoManaged"]/method[@name="GetNeigId"]/*' />
		public int GetNeigId()
		{
			return neigId;
		}

		/// <include file='doc/GH_ACPOINTINFO.xml' path='doc/class[@name="PointInfoManaged"]/method[@name="GetElemGuid"]/*' />
		public string GetElemGuid()
		{
			return this.elemGuid;
		}

		/// <include file='doc/GH_ACPOINTINFO.xml' path='doc/class[@name="PointInfoManaged"]/method[@name="GetInIndex"]/*' />
		public int GetInIndex()
		{
			return this.inIndex;
		}

		/// <include file='doc/GH_ACPOINTINFO.xml' path='doc/class[@name="PointInfoManaged"]/method[@name="GetWindowTypeId"]/*' />
		public int GetWindowTypeId()
		{
			return this.windowTypeId;
		}

		/// <include file='doc/GH_ACPOINTINFO.xml' path='doc/class[@name="PointInfoManaged"]/method[@name="GetFlag"]/*' />
		public int GetFlag()
		{
			return this.flag;
		}

		/// <include file='doc/GH_ACPOINTINFO.xml' path='doc/class[@name="PointInfoManaged"]/method[@name="SetPoint(PointManaged)"]/*' />
		public void SetPoint(PointManaged point)
		{
			this.point = point;
		}

		/// <include file='doc/GH_ACPOINTINFO.xml' path='doc/class[@name="PointInfoManaged"]/method[@name="SetNeigId(System.Int32)"]/*' />
		public void SetNeigId(int neigId)
		{
			this.neigId = neigId;
		}

		/// <include file='doc/GH_ACPOINTINFO.xml' path='doc/class[@name="PointInfoManaged"]/method[@name="SetElemGuid(System.String)"]/*' />
		public void SetElemGuid(string elemGuid)
		{
			this.elemGuid = elemGuid;
		}

		/// <include file='doc/GH_ACPOINTINFO.xml' path='doc/class[@name="PointInfoManaged"]/method[@name="SetInIndex(System.Int32)"]/*' />
		public void SetInIndex(int inIndex)
		{
			this.inIndex = inIndex;
		}

		/// <include file='doc/GH_ACPOINTINFO.xml' path='doc/class[@name="PointInfoManaged"]/method[@name="SetWindowTypeId(System.Int32)"]/*' />
		public void SetWindowTypeId(int windowTypeId)
		{
			this.windowTypeId = windowTypeId;
		}

		/// <include file='doc/GH_ACPOINTINFO.xml' path='doc/class[@name="PointInfoManaged"]/method[@name="SetFlag(System.Int32)"]/*' />
		public void SetFlag(int flag)
		{
			this.flag = flag;
		}

		/// <summary>
		/// Empty here. A derived class can override it to release its own data, and it is reached
		/// through Dispose().
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
		{
		}

		/// <include file='doc/GH_ACPOINTINFO.xml' path='doc/class[@name="PointInfoManaged"]/method[@name="Dispose"]/*' />
		public void Dispose()
		{
			// Passes true to the overridable cleanup, then SuppressFinalize tells the runtime that
			// no finalizer run is needed for this object.
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private PointManaged point;
		private int neigId;
		private string elemGuid;
		private int inIndex;
		private int flag;
		private int windowTypeId;
	}
}
