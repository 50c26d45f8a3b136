// Stand-in for the Grasshopper host: an object that takes part in solutions (phase, runtime messages, data).
using System.Collections.Generic;
using System.Linq;

namespace Grasshopper.Kernel
{
	public interface IGH_ActiveObject : IGH_DocumentObject
	{
		GH_SolutionPhase Phase { get; set; }
		bool Locked { get; set; }
		GH_RuntimeMessageLevel RuntimeMessageLevel { get; }
		void AddRuntimeMessage(GH_RuntimeMessageLevel level, string text);
		IList<string> RuntimeMessages(GH_RuntimeMessageLevel level);
		void ClearRuntimeMessages();
		void CollectData();
		void ComputeData();
		void ClearData();
	}

	public abstract class GH_ActiveObject : GH_DocumentObject, IGH_ActiveObject
	{
		private readonly List<KeyValuePair<GH_RuntimeMessageLevel, string>> mMessages = new List<KeyValuePair<GH_RuntimeMessageLevel, string>>();

		protected GH_ActiveObject(IGH_InstanceDescription tag) : base(tag)
		{
		}

		public GH_SolutionPhase Phase { get; set; }
		public bool Locked { get; set; }

		#region runtime messages
		public void AddRuntimeMessage(GH_RuntimeMessageLevel level, string text)
		{
			mMessages.Add(new KeyValuePair<GH_RuntimeMessageLevel, string>(level, text));
		}

		public virtual IList<string> RuntimeMessages(GH_RuntimeMessageLevel level)
		{
			return mMessages.Where(m => m.Key == level).Select(m => m.Value).ToList();
		}

		public GH_RuntimeMessageLevel RuntimeMessageLevel
		{
			get
			{
				foreach (var level in new[] { GH_RuntimeMessageLevel.Error, GH_RuntimeMessageLevel.Warning, GH_RuntimeMessageLevel.Remark })
					if (RuntimeMessages(level).Count > 0) return level;
				return GH_RuntimeMessageLevel.Blank;
			}
		}

		public void ClearRuntimeMessages()
		{
			mMessages.Clear();
		}
		#endregion

		#region solution
		public abstract void CollectData();
		public abstract void ComputeData();

		/// <summary>
		/// Drops the results of the last solution so the object is solved again.
		/// </summary>
		public virtual void ClearData()
		{
			ClearRuntimeMessages();
			Phase = GH_SolutionPhase.Blank;
		}

		public override void ExpireSolution(bool recompute)
		{
			// An object that holds no solution (never solved, or expired already) has nothing to expire.
			if (Phase != GH_SolutionPhase.Blank)
			{
				ClearData();
				ExpireDownStreamObjects();
			}
			OnSolutionExpired(recompute);
		}

		/// <summary>
		/// Expires every object that takes data from this one.
		/// </summary>
		protected virtual void ExpireDownStreamObjects()
		{
		}
		#endregion
	}
}
