// Stand-in for the Grasshopper host: data trees, lists of items filed under paths.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel.Data
{
	public interface IGH_Structure
	{
		int PathCount { get; }
		bool IsEmpty { get; }
		IList<GH_Path> Paths { get; }
		IList get_Branch(GH_Path path);
		IEnumerable<IGH_Goo> AllData(bool skipNulls);
		void Clear();
	}

	/// <summary>
	/// Grasshopper's tree type also reshapes its data with members such as Flatten, Graft and
	/// Simplify, which this stub lacks.
	/// </summary>
	public class GH_Structure<T> : IGH_Structure, IEnumerable<T> where T : IGH_Goo
	{
		private readonly SortedList<GH_Path, List<T>> mBranches = new SortedList<GH_Path, List<T>>();

		public GH_Structure()
		{
		}

		public int PathCount => mBranches.Count;
		public int DataCount => mBranches.Values.Sum(b => b.Count);
		public bool IsEmpty => DataCount == 0;
		public IList<GH_Path> Paths => mBranches.Keys.ToList();
		public IList<List<T>> Branches => mBranches.Values.ToList();
		public IEnumerable<T> NonNulls => this.Where(item => item != null);

		public List<T> EnsurePath(GH_Path path)
		{
			if (!mBranches.TryGetValue(path, out List<T> branch))
			{
				branch = new List<T>();
				mBranches.Add(new GH_Path(path), branch);
			}
			return branch;
		}

		public List<T> get_Branch(GH_Path path)
		{
			mBranches.TryGetValue(path, out List<T> branch);
			return branch;
		}

		IList IGH_Structure.get_Branch(GH_Path path)
		{
			return get_Branch(path);
		}

		public T get_FirstItem(bool skipNulls)
		{
			return this.FirstOrDefault(item => !skipNulls || item != null);
		}

		public void Append(T data)
		{
			Append(data, new GH_Path(0));
		}

		public void Append(T data, GH_Path path)
		{
			EnsurePath(path).Add(data);
		}

		public void AppendRange(IEnumerable<T> data)
		{
			AppendRange(data, new GH_Path(0));
		}

		public void AppendRange(IEnumerable<T> data, GH_Path path)
		{
			EnsurePath(path).AddRange(data.ToList());
		}

		/// <summary>
		/// Puts an item at an index of a branch, padding the branch with nulls up to it.
		/// </summary>
		public void Insert(T data, GH_Path path, int index)
		{
			var branch = EnsurePath(path);
			while (branch.Count <= index) branch.Add(default(T));
			branch[index] = data;
		}

		/// <summary>
		/// Appends every branch of another tree to the branch with the same path here.
		/// </summary>
		public void MergeStructure(GH_Structure<T> other)
		{
			foreach (var pair in other.mBranches)
				EnsurePath(pair.Key).AddRange(pair.Value);
		}

		public bool RemoveData(T data)
		{
			bool removed = false;
			foreach (var branch in mBranches.Values)
				removed |= branch.Remove(data);
			return removed;
		}

		/// <summary>
		/// Empties every branch but keeps the paths.
		/// </summary>
		public void ClearData()
		{
			foreach (var branch in mBranches.Values) branch.Clear();
		}

		public void Clear()
		{
			mBranches.Clear();
		}

		public GH_Structure<T> Duplicate()
		{
			var copy = new GH_Structure<T>();
			foreach (var pair in mBranches)
				copy.AppendRange(pair.Value.Select(item => item == null ? item : (T)item.Duplicate()), pair.Key);
			return copy;
		}

		public IEnumerable<IGH_Goo> AllData(bool skipNulls)
		{
			return this.Where(item => !skipNulls || item != null).Cast<IGH_Goo>();
		}

		public IEnumerator<T> GetEnumerator()
		{
			return mBranches.Values.SelectMany(b => b).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public override string ToString()
		{
			return "Tree (Branches = " + PathCount + ", Items = " + DataCount + ")";
		}
	}
}
