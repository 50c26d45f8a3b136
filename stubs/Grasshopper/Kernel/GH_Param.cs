// Stand-in for the Grasshopper host: a parameter, the holder of a data tree that wires connect.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GH_IO.Serialization;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel
{
	public interface IGH_Param : IGH_ActiveObject
	{
		GH_ParamAccess Access { get; set; }
		bool Optional { get; set; }
		IList<IGH_Param> Sources { get; }
		IList<IGH_Param> Recipients { get; }
		int SourceCount { get; }
		void AddSource(IGH_Param source);
		void RemoveSource(IGH_Param source);
		void RemoveAllSources();
		IGH_Structure VolatileData { get; }
		int VolatileDataCount { get; }
		void AddVolatileData(GH_Path path, int index, object data);
		void AddVolatileDataList(GH_Path path, IEnumerable list);
		void AddVolatileDataTree(IGH_Structure tree);
	}

	public abstract class GH_Param<T> : GH_ActiveObject, IGH_Param, IGH_OwnedParam where T : class, IGH_Goo
	{
		protected GH_Structure<T> m_data = new GH_Structure<T>();
		private readonly List<IGH_Param> mSources = new List<IGH_Param>();
		private readonly List<IGH_Param> mRecipients = new List<IGH_Param>();

		/// <summary>
		/// The component this parameter is an input or output of; null for a floating parameter.
		/// </summary>
		private IGH_Component mOwner;

		IGH_Component IGH_OwnedParam.Owner
		{
			get { return mOwner; }
			set { mOwner = value; }
		}

		protected GH_Param(IGH_InstanceDescription tag) : base(tag)
		{
		}

		protected GH_Param(IGH_InstanceDescription tag, GH_ParamAccess access) : base(tag)
		{
			Access = access;
		}

		protected GH_Param(string name, string nickname, string description, string category, string subcategory, GH_ParamAccess access)
			: this(new GH_InstanceDescription(name, nickname, description, category, subcategory), access)
		{
		}

		#region properties

		public virtual string TypeName
		{
			get
			{
				var instance = InstantiateT();
				return instance != null ? instance.TypeName : typeof(T).Name;
			}
		}

		public GH_ParamKind Kind
		{
			get
			{
				if (mOwner == null) return GH_ParamKind.floating;
				if (mOwner.Params.Input.Contains(this)) return GH_ParamKind.input;
				if (mOwner.Params.Output.Contains(this)) return GH_ParamKind.output;
				return GH_ParamKind.unknown;
			}
		}

		public GH_ParamAccess Access { get; set; }
		public bool Optional { get; set; }
		#endregion

		#region wires
		public IList<IGH_Param> Sources => mSources;
		public IList<IGH_Param> Recipients => mRecipients;
		public int SourceCount => mSources.Count;

		public void AddSource(IGH_Param source)
		{
			if (mSources.Contains(source)) return;
			mSources.Add(source);
			if (!source.Recipients.Contains(this)) source.Recipients.Add(this);
			OnObjectChanged(GH_ObjectEventType.Sources);
			ExpireSolution(false);
		}

		public void RemoveSource(IGH_Param source)
		{
			if (!mSources.Remove(source)) return;
			source.Recipients.Remove(this);
			OnObjectChanged(GH_ObjectEventType.Sources);
			ExpireSolution(false);
		}

		public void RemoveAllSources()
		{
			foreach (var source in mSources.ToList()) RemoveSource(source);
		}
		#endregion

		#region data
		public IGH_Structure VolatileData => m_data;
		public int VolatileDataCount => m_data.DataCount;

		/// <summary>
		/// Makes an empty item of the data type, or null where the type can't be made.
		/// </summary>
		protected virtual T InstantiateT()
		{
			if (typeof(T).IsAbstract || typeof(T).IsInterface || typeof(T).GetConstructor(Type.EmptyTypes) == null) return null;
			return (T)Activator.CreateInstance(typeof(T));
		}

		/// <summary>
		/// A conversion of foreign data this parameter prefers over the general one; null for none.
		/// </summary>
		protected virtual T PreferredCast(object data)
		{
			return null;
		}

		/// <summary>
		/// Turns any data into an item of this parameter's type, or null where it doesn't convert.
		/// </summary>
		internal T Convert(object data)
		{
			if (data == null) return null;
			if (data is T item) return item;
			var preferred = PreferredCast(data);
			if (preferred != null) return preferred;
			if (data is IGH_Goo goo)
			{
				if (goo.CastTo(out T target)) return target;
			}
			var instance = InstantiateT();
			if (instance != null)
			{
				if (instance.CastFrom(data)) return instance;
				if (data is IGH_Goo wrapped && instance.CastFrom(wrapped.ScriptVariable())) return instance;
			}
			if (typeof(T).IsAssignableFrom(typeof(GH_ObjectWrapper)))
				return (T)(IGH_Goo)new GH_ObjectWrapper(data is IGH_Goo g ? g.ScriptVariable() : data);
			AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Data conversion failed from " + (data is IGH_Goo d ? d.TypeName : data.GetType().Name) + " to " + TypeName);
			return null;
		}

		public void AddVolatileData(GH_Path path, int index, object data)
		{
			m_data.Insert(Convert(data), path, index);
		}

		public void AddVolatileDataList(GH_Path path, IEnumerable list)
		{
			var branch = m_data.EnsurePath(path);
			if (list == null) return;
			foreach (var data in list) branch.Add(Convert(data));
		}

		public void AddVolatileDataTree(IGH_Structure tree)
		{
			foreach (var path in tree.Paths)
				AddVolatileDataList(path, tree.get_Branch(path));
		}

		public override void ClearData()
		{
			base.ClearData();
			m_data.Clear();
		}
		#endregion

		#region solution
		public override void CollectData()
		{
			// An output's data is set by its component; it only reports it.
			if (Kind != GH_ParamKind.output)
			{
				if (Phase != GH_SolutionPhase.Failed) Phase = GH_SolutionPhase.Collecting;
				CollectVolatileData();
			}
			OnVolatileDataCollected();
			if (Phase != GH_SolutionPhase.Failed) Phase = GH_SolutionPhase.Collected;
		}

		protected virtual void CollectVolatileData()
		{
			if (SourceCount > 0)
				CollectVolatileData_FromSources();
			else
				CollectVolatileData_Custom();
		}

		/// <summary>
		/// Takes the data of every source, branch by branch.
		/// </summary>
		protected virtual void CollectVolatileData_FromSources()
		{
			foreach (var source in mSources)
				AddVolatileDataTree(source.VolatileData);
		}

		protected virtual void CollectVolatileData_Custom()
		{
		}

		protected virtual void OnVolatileDataCollected()
		{
		}

		public override void ComputeData()
		{
			if (Phase != GH_SolutionPhase.Failed) Phase = GH_SolutionPhase.Computed;
		}

		/// <summary>
		/// A component clears its outputs before it expires what they feed, so an output passes its expiry on to its
		/// recipients even when it holds no solution; each recipient stops where it is expired already.
		/// </summary>
		public override void ExpireSolution(bool recompute)
		{
			if (Kind == GH_ParamKind.output && Phase == GH_SolutionPhase.Blank) ExpireDownStreamObjects();
			base.ExpireSolution(recompute);
		}

		/// <summary>
		/// An input expires its component; an output or a floating parameter the parameters it feeds.
		/// </summary>
		protected override void ExpireDownStreamObjects()
		{
			if (mOwner != null && Kind != GH_ParamKind.output)
			{
				mOwner.ExpireSolution(false);
				return;
			}
			foreach (var recipient in mRecipients.ToList())
				recipient.ExpireSolution(false);
		}

		public override GH_Document OnPingDocument()
		{
			return mOwner != null ? mOwner.OnPingDocument() : base.OnPingDocument();
		}
		#endregion

		#region attributes
		public override void CreateAttributes()
		{
			m_attributes = new GH_FloatingParamAttributes(this);
		}
		#endregion

		#region serialization
		public override bool Write(GH_IWriter writer)
		{
			base.Write(writer);
			writer.SetInt32("Access", (int)Access);
			writer.SetBoolean("Optional", Optional);
			return true;
		}

		public override bool Read(GH_IReader reader)
		{
			base.Read(reader);
			if (reader.ItemExists("Access")) Access = (GH_ParamAccess)reader.GetInt32("Access");
			if (reader.ItemExists("Optional")) Optional = reader.GetBoolean("Optional");
			return true;
		}
		#endregion
	}
}
