// Stand-in for the Grasshopper host: the address of a branch in a data tree, e.g. {0;1}.
using System;
using System.Linq;

namespace Grasshopper.Kernel.Data
{
	/// <summary>
	/// Grasshopper's own path type also has members such as Length and CullElement, which this stub
	/// lacks.
	/// </summary>
	public sealed class GH_Path : IComparable<GH_Path>, IEquatable<GH_Path>
	{
		private readonly int[] mIndices;

		public GH_Path() : this(0)
		{
		}

		public GH_Path(params int[] indices)
		{
			mIndices = (int[])indices.Clone();
		}

		public GH_Path(GH_Path other) : this(other.mIndices)
		{
		}

		public int[] Indices => (int[])mIndices.Clone();

		public GH_Path AppendElement(int index)
		{
			return new GH_Path(mIndices.Concat(new[] { index }).ToArray());
		}

		public int CompareTo(GH_Path other)
		{
			for (int i = 0; i < Math.Min(mIndices.Length, other.mIndices.Length); i++)
			{
				int c = mIndices[i].CompareTo(other.mIndices[i]);
				if (c != 0) return c;
			}
			return mIndices.Length.CompareTo(other.mIndices.Length);
		}

		public bool Equals(GH_Path other)
		{
			return other != null && mIndices.SequenceEqual(other.mIndices);
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as GH_Path);
		}

		public override int GetHashCode()
		{
			return mIndices.Aggregate(17, (h, i) => h * 31 + i);
		}

		public override string ToString()
		{
			return "{" + string.Join(";", mIndices) + "}";
		}
	}
}
