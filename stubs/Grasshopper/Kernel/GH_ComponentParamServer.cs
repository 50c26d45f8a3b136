// Stand-in for the Grasshopper host: the input and output parameters of a component.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Attributes;

namespace Grasshopper.Kernel
{
	/// <summary>
	/// A parameter that knows the component it belongs to.
	/// </summary>
	internal interface IGH_OwnedParam
	{
		IGH_Component Owner { get; set; }
	}

	public class GH_ComponentParamServer : IEnumerable<IGH_Param>
	{
		/// <summary>
		/// The wires of every parameter at one moment, to be put back after the parameters change.
		/// </summary>
		public interface IGH_SyncObject
		{
		}

		private sealed class SyncObject : IGH_SyncObject
		{
			public readonly Dictionary<IGH_Param, List<IGH_Param>> Sources = new Dictionary<IGH_Param, List<IGH_Param>>();
			public readonly Dictionary<IGH_Param, List<IGH_Param>> Recipients = new Dictionary<IGH_Param, List<IGH_Param>>();
		}

		public GH_ComponentParamServer(IGH_Component owner)
		{
			Owner = owner;
		}

		public IGH_Component Owner { get; }

		public List<IGH_Param> Input { get; } = new List<IGH_Param>();
		public List<IGH_Param> Output { get; } = new List<IGH_Param>();

		public event System.EventHandler ParameterChanged;

		#region registration
		private static void Adopt(IGH_Param param, IGH_Component owner)
		{
			if (param is IGH_OwnedParam owned) owned.Owner = owner;
			if (owner?.Attributes != null) Link(param, owner);
		}

		/// <summary>
		/// Gives a parameter attributes inside those of its component.
		/// </summary>
		internal static void Link(IGH_Param param, IGH_Component owner)
		{
			if (param.Attributes == null || param.Attributes.Parent != owner.Attributes)
				param.Attributes = new GH_LinkedParamAttributes(param, owner.Attributes);
		}

		public bool RegisterInputParam(IGH_Param param)
		{
			return RegisterInputParam(param, Input.Count);
		}

		public bool RegisterInputParam(IGH_Param param, int index)
		{
			if (Input.Contains(param)) return false;
			Input.Insert(index, param);
			Adopt(param, Owner);
			return true;
		}

		public bool RegisterOutputParam(IGH_Param param)
		{
			return RegisterOutputParam(param, Output.Count);
		}

		public bool RegisterOutputParam(IGH_Param param, int index)
		{
			if (Output.Contains(param)) return false;
			Output.Insert(index, param);
			Adopt(param, Owner);
			return true;
		}

		public bool UnregisterInputParameter(IGH_Param param)
		{
			return UnregisterInputParameter(param, true);
		}

		public bool UnregisterInputParameter(IGH_Param param, bool isolate)
		{
			if (!Input.Remove(param)) return false;
			if (isolate) Isolate(param);
			Adopt(param, null);
			return true;
		}

		public bool UnregisterOutputParameter(IGH_Param param)
		{
			return UnregisterOutputParameter(param, true);
		}

		public bool UnregisterOutputParameter(IGH_Param param, bool isolate)
		{
			if (!Output.Remove(param)) return false;
			if (isolate) Isolate(param);
			Adopt(param, null);
			return true;
		}

		private static void Isolate(IGH_Param param)
		{
			param.RemoveAllSources();
			foreach (var recipient in param.Recipients.ToList())
				recipient.RemoveSource(param);
		}
		#endregion

		#region lookup
		public bool IsParam(IGH_Param param)
		{
			return Input.Contains(param) || Output.Contains(param);
		}

		public int IndexOfInputParam(string name)
		{
			return Input.FindIndex(p => p.Name == name);
		}

		public int IndexOfInputParam(Guid id)
		{
			return Input.FindIndex(p => p.InstanceGuid == id);
		}

		public int IndexOfOutputParam(string name)
		{
			return Output.FindIndex(p => p.Name == name);
		}

		public IEnumerator<IGH_Param> GetEnumerator()
		{
			return Input.Concat(Output).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
		#endregion

		#region changes
		public void OnParametersChanged()
		{
			ParameterChanged?.Invoke(this, System.EventArgs.Empty);
		}

		public IGH_SyncObject EmitSyncObject()
		{
			var sync = new SyncObject();
			foreach (var param in this)
			{
				sync.Sources[param] = param.Sources.ToList();
				sync.Recipients[param] = param.Recipients.ToList();
			}
			return sync;
		}

		/// <summary>
		/// Puts back the wires of the parameters that are still registered and expires the component.
		/// </summary>
		public void Sync(IGH_SyncObject syncObject)
		{
			var sync = (SyncObject)syncObject;
			foreach (var param in this)
			{
				if (sync.Sources.TryGetValue(param, out var sources))
					foreach (var source in sources) param.AddSource(source);
				if (sync.Recipients.TryGetValue(param, out var recipients))
					foreach (var recipient in recipients) recipient.AddSource(param);
			}
			Owner.ExpireSolution(false);
		}
		#endregion
	}
}
