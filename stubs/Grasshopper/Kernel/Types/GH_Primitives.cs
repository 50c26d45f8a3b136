// Stand-in for the Grasshopper host: number, integer, text and boolean goo and their casts.
using System;
using System.Globalization;
using GH_IO.Serialization;

namespace Grasshopper.Kernel.Types
{
	/// <summary>
	/// The conversions between the plain values the primitive goo types hold.
	/// </summary>
	internal static class GH_PrimitiveCast
	{
		public static bool ToDouble(object source, out double value)
		{
			if (source is IGH_Goo goo) source = goo.ScriptVariable();
			switch (source)
			{
				case double d: value = d; return true;
				case int i: value = i; return true;
				case bool b: value = b ? 1.0 : 0.0; return true;
				case string s: return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
			}
			value = 0.0;
			return false;
		}

		public static bool ToInt(object source, out int value)
		{
			if (source is IGH_Goo goo) source = goo.ScriptVariable();
			switch (source)
			{
				case int i: value = i; return true;
				case double d: value = (int)Math.Round(d); return true;
				case bool b: value = b ? 1 : 0; return true;
				case string s: return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
			}
			value = 0;
			return false;
		}

		public static bool ToBool(object source, out bool value)
		{
			if (source is IGH_Goo goo) source = goo.ScriptVariable();
			switch (source)
			{
				case bool b: value = b; return true;
				case int i: value = i != 0; return true;
				case double d: value = d != 0.0; return true;
				case string s: return bool.TryParse(s, out value);
			}
			value = false;
			return false;
		}

		/// <summary>
		/// Gives a plain value as the target type: the value itself, a number, an integer, a boolean or its text.
		/// </summary>
		public static bool To<Q>(object value, ref Q target)
		{
			object result = null;
			if (value is Q) result = value;
			else if (typeof(Q) == typeof(double) && ToDouble(value, out double d)) result = d;
			else if (typeof(Q) == typeof(int) && ToInt(value, out int i)) result = i;
			else if (typeof(Q) == typeof(bool) && ToBool(value, out bool b)) result = b;
			else if (typeof(Q) == typeof(string)) result = Convert.ToString(value, CultureInfo.InvariantCulture);
			else if (typeof(Q) == typeof(GH_Number) && ToDouble(value, out d)) result = new GH_Number(d);
			else if (typeof(Q) == typeof(GH_Integer) && ToInt(value, out i)) result = new GH_Integer(i);
			else if (typeof(Q) == typeof(GH_Boolean) && ToBool(value, out b)) result = new GH_Boolean(b);
			else if (typeof(Q) == typeof(GH_String)) result = new GH_String(Convert.ToString(value, CultureInfo.InvariantCulture));
			if (result == null) return false;
			target = (Q)result;
			return true;
		}
	}

	public class GH_Number : GH_Goo<double>
	{
		public GH_Number()
		{
		}

		public GH_Number(double value) : base(value)
		{
		}

		public override bool IsValid => !double.IsNaN(m_value) && !double.IsInfinity(m_value);
		public override string TypeName => "Number";
		public override string TypeDescription => "A double precision floating point number";
		public override IGH_Goo Duplicate() => new GH_Number(m_value);
		public override string ToString() => m_value.ToString(CultureInfo.InvariantCulture);

		public override bool CastFrom(object source)
		{
			if (!GH_PrimitiveCast.ToDouble(source, out double value)) return false;
			m_value = value;
			return true;
		}

		public override bool CastTo<Q>(ref Q target) => GH_PrimitiveCast.To(m_value, ref target);

		public override bool Write(GH_IWriter writer)
		{
			writer.SetDouble("number", m_value);
			return true;
		}

		public override bool Read(GH_IReader reader)
		{
			m_value = reader.GetDouble("number");
			return true;
		}
	}

	public class GH_Integer : GH_Goo<int>
	{
		public GH_Integer()
		{
		}

		public GH_Integer(int value) : base(value)
		{
		}

		public override bool IsValid => true;
		public override string TypeName => "Integer";
		public override string TypeDescription => "A 32-bit signed integer";
		public override IGH_Goo Duplicate() => new GH_Integer(m_value);
		public override string ToString() => m_value.ToString(CultureInfo.InvariantCulture);

		public override bool CastFrom(object source)
		{
			if (!GH_PrimitiveCast.ToInt(source, out int value)) return false;
			m_value = value;
			return true;
		}

		public override bool CastTo<Q>(ref Q target) => GH_PrimitiveCast.To(m_value, ref target);

		public override bool Write(GH_IWriter writer)
		{
			writer.SetInt32("number", m_value);
			return true;
		}

		public override bool Read(GH_IReader reader)
		{
			m_value = reader.GetInt32("number");
			return true;
		}
	}

	public class GH_Boolean : GH_Goo<bool>
	{
		public GH_Boolean()
		{
		}

		public GH_Boolean(bool value) : base(value)
		{
		}

		public override bool IsValid => true;
		public override string TypeName => "Boolean";
		public override string TypeDescription => "A boolean (true or false)";
		public override IGH_Goo Duplicate() => new GH_Boolean(m_value);
		public override string ToString() => m_value ? "True" : "False";

		public override bool CastFrom(object source)
		{
			if (!GH_PrimitiveCast.ToBool(source, out bool value)) return false;
			m_value = value;
			return true;
		}

		public override bool CastTo<Q>(ref Q target) => GH_PrimitiveCast.To(m_value, ref target);

		public override bool Write(GH_IWriter writer)
		{
			writer.SetBoolean("boolean", m_value);
			return true;
		}

		public override bool Read(GH_IReader reader)
		{
			m_value = reader.GetBoolean("boolean");
			return true;
		}
	}

	public class GH_String : GH_Goo<string>
	{
		public GH_String()
		{
		}

		public GH_String(string value) : base(value)
		{
		}

		public override bool IsValid => m_value != null;
		public override string TypeName => "Text";
		public override string TypeDescription => "A piece of text";
		public override IGH_Goo Duplicate() => new GH_String(m_value);
		public override string ToString() => m_value;

		public override bool CastFrom(object source)
		{
			if (source is IGH_Goo goo) source = goo.ScriptVariable();
			if (source == null) return false;
			m_value = Convert.ToString(source, CultureInfo.InvariantCulture);
			return true;
		}

		public override bool CastTo<Q>(ref Q target) => m_value != null && GH_PrimitiveCast.To(m_value, ref target);

		public override bool Write(GH_IWriter writer)
		{
			writer.SetString("string", m_value);
			return true;
		}

		public override bool Read(GH_IReader reader)
		{
			m_value = reader.GetString("string");
			return true;
		}
	}

	/// <summary>
	/// Any object that has no goo of its own.
	/// </summary>
	public class GH_ObjectWrapper : GH_Goo<object>
	{
		public GH_ObjectWrapper()
		{
		}

		public GH_ObjectWrapper(object value) : base(value)
		{
		}

		public override bool IsValid => m_value != null;
		public override string TypeName => m_value == null ? "Object" : m_value.GetType().Name;
		public override string TypeDescription => "A wrapped object";
		public override IGH_Goo Duplicate() => new GH_ObjectWrapper(m_value);
		public override string ToString() => m_value == null ? "Null" : m_value.ToString();

		public override bool CastFrom(object source)
		{
			m_value = source is IGH_Goo goo ? goo.ScriptVariable() : source;
			return true;
		}

		public override bool CastTo<Q>(ref Q target)
		{
			if (m_value is IGH_Goo goo) return goo.CastTo(out target);
			return GH_PrimitiveCast.To(m_value, ref target);
		}
	}
}
