/*
 * Holds one library-part parameter: a numeric type id, names, a string and a numeric value, and
 * check, defined and flag state. The type id alone decides the group-item test and the mapped
 * LibPartParamType. Equality and hashing use only the type id and the two names. Copies come from
 * the copy constructor or from Clone, which ICloneable.Clone reaches through the virtual
 * InterfaceClone.
 */
using System;
using System.Runtime.InteropServices;

namespace GrassHopperConnection
{
	
	public class ParameterDataManaged : System.ICloneable, System.IDisposable
	{
		public ParameterDataManaged(ParameterDataManaged other)
		{
			// Copies all eight fields; strings are immutable, so sharing their references is
			// harmless.
			mTypeId = other.mTypeId;
			mName = other.mName;
			mDescName = other.mDescName;
			mValueStr = other.mValueStr;
			mValueNr = other.mValueNr;
			mIsChecked = other.mIsChecked;
			mIsValueDefined = other.mIsValueDefined;
			mFlags = other.mFlags;
		}
		
		public ParameterDataManaged()
		{
			// Strings start null and numbers zero, so Equals and GetHashCode need Name and
			// DescName set first.
			mIsValueDefined = false;
		}
		
		public System.Version Version
		{
			get
			{
				// A new 1.0.0 instance is built on each read.
				return new System.Version(1, 0, 0);
			}
		}
		
		public int TypeId
		{
			get
			{
				return mTypeId;
			}
			set
			{
				mTypeId = value;
			}
		}

		public string Name
		{
			get
			{
				return mName;
			}
			set
			{
				mName = value;
			}
		}

		public string DescName
		{
			get
			{
				return mDescName;
			}
			set
			{
				mDescName = value;
			}
		}

		public double ValueNr
		{
			get
			{
				return mValueNr;
			}
			set
			{
				mValueNr = value;
			}
		}

		public string ValueStr
		{
			get
			{
				return mValueStr;
			}
			set
			{
				mValueStr = value;
			}
		}

		public bool IsChecked
		{
			// U1 marshals the bool as a single byte across interop, as on every bool accessor
			// here.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return mIsChecked;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				mIsChecked = value;
			}
		}

		public bool IsValueDefined
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return mIsValueDefined;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				mIsValueDefined = value;
			}
		}

		public bool IsGroupItem
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return mTypeId == 15;
			}
		}

		public LibPartParamType ParamType
		{
			get
			{
				// Several ids share a type, for example 3 maps to Double and 13 to Bool; unlisted
				// ids such as 6 or 15 fall to String.
				switch (mTypeId)
				{
					case 1:
						return LibPartParamType.AC_LibPart_Int;
					case 2:
					case 3:
					case 4:
					case 7:
						return LibPartParamType.AC_LibPart_Double;
					case 5:
					case 13:
						return LibPartParamType.AC_LibPart_Bool;
					case 8:
						return LibPartParamType.AC_LibPart_Line;
					case 9:
						return LibPartParamType.AC_LibPart_Material;
					case 10:
						return LibPartParamType.AC_LibPart_FillPat;
					case 11:
						return LibPartParamType.AC_LibPart_Pen;
					default:
						return LibPartParamType.AC_LibPart_String;
				}
			}
		}

		public short Flags
		{
			get
			{
				return mFlags;
			}
			set
			{
				mFlags = value;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj != null && GetType() == obj.GetType())
			{
				ParameterDataManaged managed = obj as ParameterDataManaged;
				// Value, check, defined and flag state are ignored, so two parameters with
				// different values still compare equal.
				return mName.Equals(managed.mName)
					&& mDescName.Equals(managed.mDescName)
					&& mTypeId == managed.mTypeId;
			}
			return false;
		}
		
		public override int GetHashCode()
		{
			int num = this.mTypeId;
			// Uses the same three fields as Equals, so equal objects hash alike.
			return this.mDescName.GetHashCode() + this.mName.GetHashCode() + num.GetHashCode();
		}
		
		public virtual object InterfaceClone()
		{
			return this.Clone();
		}

		object ICloneable.Clone()
		{
			// Routing through the virtual InterfaceClone lets subclasses change what the interface
			// returns.
			return this.InterfaceClone();
		}
	
		public virtual ParameterDataManaged Clone()
		{
			// A shallow field copy that keeps the runtime subclass type.
			ParameterDataManaged parameterDataManaged = (ParameterDataManaged)this.MemberwiseClone();
			if (!ReferenceEquals(parameterDataManaged, this) && parameterDataManaged.GetType() == GetType())
			{
				return parameterDataManaged;
			}
			return null;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool explicitDisposing)
		{
		}

		public void Dispose()
		{
			// The virtual Dispose(true) is empty in this class, so only finalization is suppressed
			// here.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	
		private int mTypeId;

		private string mName;

		private string mDescName;

		private string mValueStr;

		private double mValueNr;

		private bool mIsChecked;

		private bool mIsValueDefined;

		private short mFlags;
	}
}
