// Stand-in for the Grasshopper host: a component, which solves its inputs into its outputs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GH_IO.Serialization;
using Grasshopper.Kernel.Attributes;
using Rhino.Geometry;

namespace Grasshopper.Kernel
{
	public interface IGH_Component : IGH_ActiveObject
	{
		GH_ComponentParamServer Params { get; }
	}

	public abstract partial class GH_Component : GH_ActiveObject, IGH_Component, IGH_PreviewObject, IGH_BakeAwareObject
	{
		protected GH_Component(string name, string nickname, string description, string category, string subCategory)
			: base(new GH_InstanceDescription(name, nickname, description, category, subCategory))
		{
			Params = new GH_ComponentParamServer(this);
			RegisterInputParams(new GH_InputParamManager(this));
			RegisterOutputParams(new GH_OutputParamManager(this));
		}

		public GH_ComponentParamServer Params { get; }
		public string Message { get; set; }

		#region registration
		protected abstract void RegisterInputParams(GH_InputParamManager pManager);
		protected abstract void RegisterOutputParams(GH_OutputParamManager pManager);
		#endregion

		#region solution
		protected abstract void SolveInstance(IGH_DataAccess DA);

		protected virtual void BeforeSolveInstance()
		{
		}

		protected virtual void AfterSolveInstance()
		{
		}

		public override void CollectData()
		{
			if (Phase != GH_SolutionPhase.Failed) Phase = GH_SolutionPhase.Collecting;
			// An input keeps what it collected until it is expired itself (by its sources, or by the document).
			foreach (var input in Params.Input)
				if (input.Phase == GH_SolutionPhase.Blank) input.CollectData();
			if (Phase != GH_SolutionPhase.Failed) Phase = GH_SolutionPhase.Collected;
		}

		/// <summary>
		/// Runs SolveInstance once per iteration over the inputs, unless the phase was already marked failed.
		/// </summary>
		public override void ComputeData()
		{
			if (Phase == GH_SolutionPhase.Failed) return;
			Phase = GH_SolutionPhase.Computing;

			var missing = Params.Input.FirstOrDefault(p => !p.Optional && p.VolatileDataCount == 0);
			if (missing != null)
			{
				AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Input parameter " + missing.NickName + " failed to collect data");
			}
			else
			{
				BeforeSolveInstance();
				new GH_DataAccess(this).Run(da =>
				{
					try
					{
						SolveInstance(da);
					}
					catch (Exception e)
					{
						AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
					}
				});
				AfterSolveInstance();
			}

			foreach (var output in Params.Output)
				output.CollectData();
			Phase = RuntimeMessageLevel == GH_RuntimeMessageLevel.Error ? GH_SolutionPhase.Failed : GH_SolutionPhase.Computed;
		}

		/// <summary>
		/// The messages of the component and of its parameters.
		/// </summary>
		public override IList<string> RuntimeMessages(GH_RuntimeMessageLevel level)
		{
			var messages = base.RuntimeMessages(level);
			foreach (var param in Params)
				foreach (var message in param.RuntimeMessages(level))
					messages.Add(message);
			return messages;
		}

		public override void ClearData()
		{
			base.ClearData();
			foreach (var param in Params.Output)
				param.ClearData();
		}

		protected override void ExpireDownStreamObjects()
		{
			foreach (var output in Params.Output)
				foreach (var recipient in output.Recipients.ToList())
					recipient.ExpireSolution(false);
		}
		#endregion

		#region preview and bake
		/// <summary>
		/// A component previews and bakes what its outputs hold.
		/// </summary>
		public bool Hidden { get; set; }

		public virtual bool IsPreviewCapable => Params.Output.OfType<IGH_PreviewObject>().Any(p => p.IsPreviewCapable);
		public virtual bool IsBakeCapable => Params.Output.OfType<IGH_BakeAwareObject>().Any(p => p.IsBakeCapable);

		public virtual BoundingBox ClippingBox
		{
			get
			{
				var box = BoundingBox.Empty;
				foreach (var output in Params.Output.OfType<IGH_PreviewObject>())
					box.Union(output.ClippingBox);
				return box;
			}
		}

		#endregion

		#region document
		/// <summary>
		/// A component put into a document brings its parameters with it.
		/// </summary>
		public override void AddedToDocument(GH_Document document)
		{
			base.AddedToDocument(document);
			foreach (var param in Params)
				param.AddedToDocument(document);
		}

		/// <summary>
		/// A component taken out of its document takes its parameters with it.
		/// </summary>
		public override void RemovedFromDocument(GH_Document document)
		{
			base.RemovedFromDocument(document);
			foreach (var param in Params)
				param.RemovedFromDocument(document);
		}
		#endregion

		#region attributes
		public override void CreateAttributes()
		{
			m_attributes = new GH_ComponentAttributes(this);
		}
		#endregion

		#region menus
		public override bool AppendMenuItems(ToolStripDropDown menu)
		{
			AppendAdditionalComponentMenuItems(menu);
			return true;
		}

		protected virtual void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
		{
		}
		#endregion

		#region serialization
		/// <summary>
		/// Writes the component and each of its parameters, with its type, into a chunk of its own; a component whose
		/// parameters vary writes how many it has on each side.
		/// </summary>
		public override bool Write(GH_IWriter writer)
		{
			base.Write(writer);
			if (this is IGH_VariableParameterComponent)
			{
				writer.SetInt32("InputCount", Params.Input.Count);
				writer.SetInt32("OutputCount", Params.Output.Count);
			}
			WriteParams(writer, "param_input", Params.Input);
			WriteParams(writer, "param_output", Params.Output);
			return true;
		}

		private static void WriteParams(GH_IWriter writer, string name, List<IGH_Param> parameters)
		{
			for (int i = 0; i < parameters.Count; i++)
			{
				var chunk = writer.CreateChunk(name, i);
				chunk.SetString("TypeName", parameters[i].GetType().AssemblyQualifiedName);
				parameters[i].Write(chunk);
			}
		}

		public override bool Read(GH_IReader reader)
		{
			base.Read(reader);
			var variable = this as IGH_VariableParameterComponent;
			ReadParams(reader, "param_input", "InputCount", GH_ParameterSide.Input, variable);
			ReadParams(reader, "param_output", "OutputCount", GH_ParameterSide.Output, variable);
			variable?.VariableParameterMaintenance();
			return true;
		}

		/// <summary>
		/// Reads the data of each parameter; a component whose parameters vary first gets the ones it lacks, made by its
		/// CreateParameter or, where that makes none, of the type written.
		/// </summary>
		private void ReadParams(GH_IReader reader, string name, string countName, GH_ParameterSide side, IGH_VariableParameterComponent variable)
		{
			var parameters = side == GH_ParameterSide.Input ? Params.Input : Params.Output;
			if (variable != null && reader.ItemExists(countName))
				for (int i = parameters.Count; i < reader.GetInt32(countName); i++)
				{
					var param = variable.CreateParameter(side, i) ?? (IGH_Param)Activator.CreateInstance(Type.GetType(reader.FindChunk(name, i).GetString("TypeName"), true));
					if (side == GH_ParameterSide.Input) Params.RegisterInputParam(param, i);
					else Params.RegisterOutputParam(param, i);
				}
			for (int i = 0; i < parameters.Count; i++)
			{
				var chunk = reader.FindChunk(name, i);
				if (chunk != null) parameters[i].Read(chunk);
			}
		}
		#endregion
	}
}
