// Stand-in for the Grasshopper host: a cluster, a component that solves a document of its own, and its input hooks.
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel.Special
{
	/// <summary>
	/// A parameter inside a cluster's document that hands on the data of one input of the cluster.
	/// </summary>
	public class GH_ClusterInputHook : GH_Param<IGH_Goo>
	{
		private IGH_Structure mClusterData;

		public GH_ClusterInputHook() : base(new GH_InstanceDescription("Cluster Input", "Input", "Represents a cluster input parameter", "Params", "Util"))
		{
		}

		/// <summary>
		/// A hook that feeds the given parameter, named after it.
		/// </summary>
		public GH_ClusterInputHook(IGH_Param target) : this()
		{
			NickName = target.NickName;
			Description = target.Description;
			target.AddSource(this);
		}

		public override Guid ComponentGuid => new Guid("{6f3c5c6e-3d36-4b0e-8a5c-1b9d1a6a0b21}");

		internal void SetClusterData(IGH_Structure data)
		{
			mClusterData = data;
			ExpireSolution(false);
		}

		protected override void CollectVolatileData_Custom()
		{
			if (mClusterData != null) AddVolatileDataTree(mClusterData);
		}
	}

	/// <summary>
	/// A component made from a document: each input hook of the document becomes an input, and a solution of
	/// the cluster solves the document with the inputs' data.
	/// </summary>
	public class GH_Cluster : GH_Component
	{
		private GH_Document mDocument;
		private readonly List<GH_ClusterInputHook> mInputHooks = new List<GH_ClusterInputHook>();

		public GH_Cluster() : base("Cluster", "Cluster", "Contains a cluster of objects", "Params", "Util")
		{
			CreateAttributes();
		}

		public override Guid ComponentGuid => new Guid("{6f3c5c6e-3d36-4b0e-8a5c-1b9d1a6a0b22}");

		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
		}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
		}

		public void CreateFromDocument(GH_Document document)
		{
			mDocument = document;
			foreach (var param in Params.Input.ToList()) Params.UnregisterInputParameter(param);
			mInputHooks.Clear();
			foreach (var hook in document.Objects.OfType<GH_ClusterInputHook>())
			{
				mInputHooks.Add(hook);
				Params.RegisterInputParam(new Param_GenericObject { Name = hook.NickName, NickName = hook.NickName, Description = hook.Description, Access = GH_ParamAccess.tree, Optional = true });
			}
			Params.OnParametersChanged();
		}

		protected override void SolveInstance(IGH_DataAccess DA)
		{
			if (mDocument == null) return;
			for (int i = 0; i < mInputHooks.Count; i++)
				mInputHooks[i].SetClusterData(Params.Input[i].VolatileData);
			mDocument.NewSolution(false);
		}
	}
}
