// Stand-in for the Grasshopper host: a document, which holds objects and solves them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Grasshopper.Kernel
{
	public class GH_SolutionEventArgs : EventArgs
	{
		public GH_SolutionEventArgs(GH_Document document)
		{
			Document = document;
		}

		public GH_Document Document { get; }
	}

	public class GH_DocObjectEventArgs : EventArgs
	{
		public GH_DocObjectEventArgs(GH_Document document, IList<IGH_DocumentObject> objects)
		{
			Document = document;
			Objects = objects;
		}

		public GH_Document Document { get; }
		public IList<IGH_DocumentObject> Objects { get; }
	}

	public delegate void GH_SolutionEventHandler(object sender, GH_SolutionEventArgs e);
	public delegate void GH_DocObjectEventHandler(object sender, GH_DocObjectEventArgs e);

	/// <summary>
	/// Grasshopper's document can also schedule a later solution with ScheduleSolution; this stub
	/// only solves at once through NewSolution.
	/// </summary>
	public class GH_Document
	{
		private readonly List<IGH_DocumentObject> mObjects = new List<IGH_DocumentObject>();
		private bool mSolving;
		private bool mSolutionPending;

		public GH_Document()
		{
		}

		public Guid DocumentID { get; } = Guid.NewGuid();
		public string FilePath { get; set; }
		public bool IsFilePathDefined => !string.IsNullOrEmpty(FilePath);
		public string DisplayName => IsFilePathDefined ? System.IO.Path.GetFileNameWithoutExtension(FilePath) : "unnamed";
		public bool Enabled { get; set; } = true;
		public Color PreviewColour { get; set; } = Color.FromArgb(150, 150, 150);

		#region objects
		public event GH_DocObjectEventHandler ObjectsAdded;
		public event GH_DocObjectEventHandler ObjectsDeleted;

		public IList<IGH_DocumentObject> Objects => mObjects.AsReadOnly();

		public bool AddObject(IGH_DocumentObject obj, bool update)
		{
			return AddObject(obj, update, mObjects.Count);
		}

		/// <summary>
		/// Takes an object in (its attributes made when it has none) and, with update, solves the document.
		/// </summary>
		public bool AddObject(IGH_DocumentObject obj, bool update, int index)
		{
			if (mObjects.Contains(obj)) return false;
			if (obj.Attributes == null) obj.CreateAttributes();
			if (obj is IGH_Component owner)
				foreach (var param in owner.Params)
					GH_ComponentParamServer.Link(param, owner);
			mObjects.Insert(Math.Min(Math.Max(index, 0), mObjects.Count), obj);
			if (obj is GH_DocumentObject docObject) docObject.mDocument = this;
			obj.AddedToDocument(this);
			ObjectsAdded?.Invoke(this, new GH_DocObjectEventArgs(this, new[] { obj }));
			if (update) NewSolution(false);
			return true;
		}

		public bool RemoveObject(IGH_DocumentObject obj, bool update)
		{
			if (!mObjects.Remove(obj)) return false;
			if (obj is IGH_Component component)
				foreach (var param in component.Params.ToList())
					Isolate(param);
			else if (obj is IGH_Param param)
				Isolate(param);
			obj.RemovedFromDocument(this);
			if (obj is GH_DocumentObject docObject) docObject.mDocument = null;
			ObjectsDeleted?.Invoke(this, new GH_DocObjectEventArgs(this, new[] { obj }));
			if (update) NewSolution(false);
			return true;
		}

		/// <summary>
		/// Tells every object, and each parameter of a component, that the document's context changed.
		/// </summary>
		internal void ContextChanged(GH_DocumentContext context)
		{
			foreach (var obj in mObjects.ToList())
			{
				obj.DocumentContextChanged(this, context);
				if (obj is IGH_Component component)
					foreach (var param in component.Params)
						param.DocumentContextChanged(this, context);
			}
		}

		private static void Isolate(IGH_Param param)
		{
			param.RemoveAllSources();
			foreach (var recipient in param.Recipients.ToList())
				recipient.RemoveSource(param);
		}

		/// <summary>
		/// Finds an object by its instance id; unless topLevelOnly, the parameters of components too.
		/// </summary>
		public IGH_DocumentObject FindObject(Guid id, bool topLevelOnly)
		{
			foreach (var obj in mObjects)
			{
				if (obj.InstanceGuid == id) return obj;
				if (!topLevelOnly && obj is IGH_Component component)
				{
					var param = component.Params.FirstOrDefault(p => p.InstanceGuid == id);
					if (param != null) return param;
				}
			}
			return null;
		}

		public List<IGH_DocumentObject> SelectedObjects()
		{
			return mObjects.Where(o => o.Attributes != null && o.Attributes.Selected).ToList();
		}

		public void DeselectAll()
		{
			foreach (var obj in mObjects)
				if (obj.Attributes != null) obj.Attributes.Selected = false;
		}
		#endregion

		#region solution
		public event GH_SolutionEventHandler SolutionStart;
		public event GH_SolutionEventHandler SolutionEnd;

		/// <summary>
		/// Solves every object that is not solved yet, upstream objects first. A solution asked for while
		/// one runs follows it.
		/// </summary>
		public void NewSolution(bool expireAllObjects)
		{
			if (!Enabled) return;
			if (mSolving)
			{
				mSolutionPending = true;
				return;
			}
			mSolving = true;
			try
			{
				do
				{
					mSolutionPending = false;
					if (expireAllObjects)
						foreach (var obj in mObjects.OfType<IGH_ActiveObject>())
						{
							obj.ClearData();
							if (obj is IGH_Component component)
								foreach (var input in component.Params.Input)
									input.ClearData();
						}
					expireAllObjects = false;
					SolutionStart?.Invoke(this, new GH_SolutionEventArgs(this));
					foreach (var obj in mObjects.OfType<IGH_ActiveObject>().ToList())
						Solve(obj);
					SolutionEnd?.Invoke(this, new GH_SolutionEventArgs(this));
				}
				while (mSolutionPending);
			}
			finally
			{
				mSolving = false;
			}
		}

		private void Solve(IGH_ActiveObject obj)
		{
			if (obj.Phase != GH_SolutionPhase.Blank || obj.Locked) return;
			obj.Phase = GH_SolutionPhase.Collecting;
			var inputs = obj is IGH_Component component ? component.Params.Input : obj is IGH_Param param ? new List<IGH_Param> { param } : new List<IGH_Param>();
			foreach (var source in inputs.SelectMany(p => p.Sources))
			{
				var upstream = (source as IGH_OwnedParam)?.Owner ?? (IGH_ActiveObject)source;
				if (mObjects.Contains(upstream)) Solve(upstream);
			}
			obj.CollectData();
			obj.ComputeData();
		}

		#endregion
	}
}
