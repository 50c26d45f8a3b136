// Stand-in for the Grasshopper host: the wrapper every piece of data travels in (goo).
using GH_IO.Serialization;

namespace Grasshopper.Kernel.Types
{
	public interface IGH_Goo : GH_ISerializable
	{
		bool IsValid { get; }
		string TypeName { get; }
		IGH_Goo Duplicate();
		bool CastFrom(object source);
		bool CastTo<Q>(out Q target);
		object ScriptVariable();
		string ToString();
	}

	public abstract class GH_Goo<T> : IGH_Goo
	{
		protected T m_value;

		protected GH_Goo()
		{
		}

		protected GH_Goo(T internal_data)
		{
			m_value = internal_data;
		}

		public virtual T Value
		{
			get { return m_value; }
			set { m_value = value; }
		}

		public abstract bool IsValid { get; }
		public abstract string TypeName { get; }
		public abstract string TypeDescription { get; }
		/// <summary>
		/// A copy of this goo holding the same value.
		/// </summary>
		public virtual IGH_Goo Duplicate()
		{
			return (IGH_Goo)MemberwiseClone();
		}
		public abstract override string ToString();

		/// <summary>
		/// Takes a value of the wrapped type, bare or in another goo of it.
		/// </summary>
		public virtual bool CastFrom(object source)
		{
			if (source is GH_Goo<T> goo) source = goo.Value;
			if (source is T value)
			{
				m_value = value;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Gives the wrapped value when the target can hold it.
		/// </summary>
		public virtual bool CastTo<Q>(ref Q target)
		{
			if (m_value is Q value)
			{
				target = value;
				return true;
			}
			return false;
		}

		bool IGH_Goo.CastTo<Q>(out Q target)
		{
			target = default(Q);
			return CastTo(ref target);
		}

		public virtual object ScriptVariable()
		{
			return m_value;
		}

		public virtual bool Write(GH_IWriter writer)
		{
			return true;
		}

		public virtual bool Read(GH_IReader reader)
		{
			return true;
		}
	}
}
