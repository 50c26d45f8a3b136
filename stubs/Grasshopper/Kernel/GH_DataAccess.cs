// Stand-in for the Grasshopper host: a component's view of its inputs and outputs during one iteration.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel
{
	/// <summary>
	/// This stub has fewer members than Grasshopper's interface, which also gets and sets whole
	/// trees and offers a name-based form of each call.
	/// </summary>
	public interface IGH_DataAccess
	{
		int Iteration { get; }
		bool GetData<T>(int index, ref T destination);
		bool GetData<T>(string name, ref T destination);
		bool GetDataList<T>(int index, List<T> list);
		bool SetData(int index, object data);
		bool SetDataList(int index, IEnumerable data);
		bool SetDataList(string name, IEnumerable data);
		void AbortComponentSolution();
	}

	/// <summary>
	/// Walks the inputs branch by branch and, inside a branch, item by item: the longest list sets the
	/// count and shorter ones repeat their last item. Outputs are filed under the path of the branch.
	/// </summary>
	internal sealed class GH_DataAccess : IGH_DataAccess
	{
		private readonly GH_Component mComponent;
		private GH_Path[] mPaths;
		private int mItem;
		private int mItemCount;
		private GH_Path mOutputPath;
		private bool mAbort;

		public GH_DataAccess(GH_Component component)
		{
			mComponent = component;
		}

		public int Iteration { get; private set; }

		private List<IGH_Param> Inputs => mComponent.Params.Input;
		private List<IGH_Param> Outputs => mComponent.Params.Output;

		public void Run(Action<IGH_DataAccess> solve)
		{
			var walked = Inputs.Where(p => p.Access != GH_ParamAccess.tree).ToList();
			int branchCount = Math.Max(1, walked.Count == 0 ? 1 : walked.Max(p => p.VolatileData.PathCount));
			for (int b = 0; b < branchCount && !mAbort; b++)
			{
				mPaths = Inputs.Select(p => p.VolatileData.PathCount == 0 ? null : p.VolatileData.Paths[Math.Min(b, p.VolatileData.PathCount - 1)]).ToArray();
				var driver = walked.FirstOrDefault(p => p.VolatileData.PathCount == branchCount);
				mOutputPath = driver == null ? new GH_Path(b) : mPaths[Inputs.IndexOf(driver)];
				mItemCount = Math.Max(1, Inputs.Where(p => p.Access == GH_ParamAccess.item).Select(p => Branch(Inputs.IndexOf(p)).Count).DefaultIfEmpty(0).Max());
				for (mItem = 0; mItem < mItemCount && !mAbort; mItem++)
				{
					solve(this);
					Iteration++;
				}
			}
		}

		public void AbortComponentSolution()
		{
			mAbort = true;
		}

		#region inputs
		private IList Branch(int index)
		{
			var path = mPaths[index];
			return (path == null ? null : Inputs[index].VolatileData.get_Branch(path)) ?? new List<IGH_Goo>();
		}

		private bool Cast<T>(IGH_Goo item, ref T destination)
		{
			if (item is T direct)
			{
				destination = direct;
				return true;
			}
			if (item.CastTo(out destination)) return true;
			if (typeof(IGH_Goo).IsAssignableFrom(typeof(T)) && !typeof(T).IsAbstract && typeof(T).GetConstructor(Type.EmptyTypes) != null)
			{
				var goo = (IGH_Goo)Activator.CreateInstance(typeof(T));
				if (goo.CastFrom(item) || goo.CastFrom(item.ScriptVariable()))
				{
					destination = (T)goo;
					return true;
				}
			}
			mComponent.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Invalid cast: " + item.TypeName + " » " + typeof(T).Name);
			return false;
		}

		public bool GetData<T>(int index, ref T destination)
		{
			var branch = Branch(index);
			if (branch.Count == 0) return false;
			var item = (IGH_Goo)branch[Math.Min(mItem, branch.Count - 1)];
			return item != null && Cast(item, ref destination);
		}

		public bool GetData<T>(string name, ref T destination)
		{
			return GetData(mComponent.Params.IndexOfInputParam(name), ref destination);
		}

		public bool GetDataList<T>(int index, List<T> list)
		{
			var branch = Branch(index);
			if (branch.Count == 0) return false;
			foreach (IGH_Goo item in branch)
			{
				T value = default(T);
				if (item != null && Cast(item, ref value)) list.Add(value);
			}
			return true;
		}

		#endregion

		#region outputs
		public bool SetData(int index, object data)
		{
			var output = Outputs[index];
			if (output.Access == GH_ParamAccess.item)
				output.AddVolatileData(mOutputPath, mItem, data);
			else
				output.AddVolatileDataList(ListPath, new[] { data });
			return true;
		}

		/// <summary>
		/// A list set by one of several iterations of a branch gets a branch of its own below the branch's path.
		/// </summary>
		private GH_Path ListPath => mItemCount > 1 ? mOutputPath.AppendElement(mItem) : mOutputPath;

		public bool SetDataList(int index, IEnumerable data)
		{
			Outputs[index].AddVolatileDataList(ListPath, data);
			return true;
		}

		public bool SetDataList(string name, IEnumerable data)
		{
			return SetDataList(mComponent.Params.IndexOfOutputParam(name), data);
		}
		#endregion
	}
}
