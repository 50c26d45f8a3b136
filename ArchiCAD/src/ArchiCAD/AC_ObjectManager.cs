/*
 * A single shared manager links the active Grasshopper canvas document to the ArchiCAD model by
 * sending commands. It follows the active document through AC_DocumentManager events and gathers
 * IAC_Elem values from parameters' volatile data and from components' output parameters. Create,
 * refresh and update requests go through three AC_CommandCache instances keyed by a guid. Delete,
 * lock, select and preview requests go straight to AC_CommandProcessor. A timer polls the canvas
 * selection and sends each changed selection to the model, and SelectElements pauses that timer
 * while it applies a selection coming from the other side. Almost every entry point does nothing,
 * or returns false or null, unless the active document is a canvas document.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;

using Grasshopper.Plugin;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using ArchiCAD.Commands;

using ArchiCAD.Types;
using System.Timers;

namespace ArchiCAD
{
	public sealed class AC_ObjectManager
	{
		/// <summary>
		/// Batching window of the create cache.
		/// </summary>
		const int mCreateCacheTime = 600; // In ms
		/// <summary>
		/// Shared by the refresh and update caches and used as the selection polling interval.
		/// </summary>
		const int mRefreshCacheTime = 250; // In ms

		#region Singleton
		/// <summary>
		/// The single instance. Its constructor starts the selection timer and subscribes to
		/// document events, so both run from the moment it is built.
		/// </summary>
		static readonly AC_ObjectManager mInstance = new AC_ObjectManager();
		#endregion

		#region Attributes

		/// <summary>
		/// Replaced only by OnActiveDocumentChanged and null until then; every use is guarded by
		/// AC_DocumentManager.IsCanvasDocument.
		/// </summary>
		GH_Document mActiveDoc = null;
		/// <summary>
		/// The selection seen at the last poll that found a change; the next poll compares against
		/// it.
		/// </summary>
		readonly List<IGH_DocumentObject> mSelectedElements;
		readonly System.Timers.Timer mSelectionTimer;
		readonly AC_CommandCache<IAC_Elem, AC_CreateElements> mCreateObjectCache;
		readonly AC_CommandCache<IAC_Elem, AC_RefreshElements> mRefreshObjectCache;
		readonly AC_CommandCache<IAC_Elem, AC_UpdateElements> mUpdateObjectCache;

        #endregion

        #region Properties

        public static AC_ObjectManager Instance
		{
			get { return mInstance; }
		}

		/// <summary>
		/// Builds a new dictionary on every read and runs GetAcData for every object in the active
		/// document, so callers that read it in a loop pay that cost on each read.
		/// </summary>
		public IDictionary<IGH_DocumentObject, IEnumerable<IAC_Elem>> ObjectMap
		{
			get 
			{
				if (!AC_DocumentManager.IsCanvasDocument (mActiveDoc))
					return new Dictionary<IGH_DocumentObject, IEnumerable<IAC_Elem>>();
				return mActiveDoc.Objects.ToDictionary (item => item, item => GetAcData (item));
			}
		}

		#endregion

		#region Constructor/Destructor

		private AC_ObjectManager()
		{
			mCreateObjectCache = new AC_CommandCache<IAC_Elem, AC_CreateElements> (mCreateCacheTime);
			mRefreshObjectCache = new AC_CommandCache<IAC_Elem, AC_RefreshElements> (mRefreshCacheTime);
			mUpdateObjectCache = new AC_CommandCache<IAC_Elem, AC_UpdateElements> (mRefreshCacheTime);

			mSelectionTimer = new System.Timers.Timer();
			mSelectionTimer.Interval = mRefreshCacheTime;
			mSelectionTimer.Elapsed += OnUpdateSelection;
			mSelectionTimer.Start();
			mSelectedElements = new List<IGH_DocumentObject>();

			AC_DocumentManager.Instance.ActiveDocumentChanged += OnActiveDocumentChanged;
			AC_DocumentManager.Instance.DocumentAdded += OnDocumentAdded;
			AC_DocumentManager.Instance.DocumentRemoved += OnDocumentRemoved;
		}

		~AC_ObjectManager()
		{
			mSelectionTimer.Stop();

			AC_DocumentManager.Instance.ActiveDocumentChanged -= OnActiveDocumentChanged;
			AC_DocumentManager.Instance.DocumentAdded -= OnDocumentAdded;
			AC_DocumentManager.Instance.DocumentRemoved -= OnDocumentRemoved;
		}

		#endregion

		#region GH_Document Utilities

		/// <summary>
		/// A parameter contributes every IAC_Elem in its volatile data, skipping nulls. A component
		/// contributes the elements of its output parameters only, so a component with two outputs
		/// holding three elements each yields six. Any other object yields an empty list.
		/// </summary>
		IEnumerable<IAC_Elem> GetAcData (IGH_DocumentObject docObj)
		{
			List<IAC_Elem> elements = new List<IAC_Elem>();

			if (docObj is IGH_Param)
			{
				IGH_Param param = docObj as IGH_Param;
				elements.AddRange (param.VolatileData.AllData (true).OfType<IAC_Elem>());
			}

			if (docObj is IGH_Component)
			{
				foreach (IGH_Param param in (docObj as IGH_Component).Params.Output)
				{
					elements.AddRange (GetAcData (param));
				}
            }

            return elements;
		}

		/// <summary>
		/// Only the reference changes; mSelectedElements is kept, so the first poll on the new
		/// document compares its selection against the old one.
		/// </summary>
		void OnActiveDocumentChanged (object sender, AC_DocumentEventArgs args)
		{
			mActiveDoc = args.Document;
		}

		/// <summary>
		/// Each added document reports its solution events here. OnDocumentRemoved detaches the
		/// same handlers.
		/// </summary>
		void OnDocumentAdded (object sender, AC_DocumentEventArgs args) 
		{
			args.Document.SolutionStart += OnSolutionStart;
			args.Document.SolutionEnd += OnSolutionEnd;
		}

		void OnDocumentRemoved (object sender, AC_DocumentEventArgs args) 
		{
			args.Document.SolutionStart -= OnSolutionStart;
			args.Document.SolutionEnd -= OnSolutionEnd;
		}

		/// <summary>
		/// After a document that is not the active one finishes solving, each ArchiCAD component or
		/// parameter in it is flagged with an error message.
		/// </summary>
		void OnSolutionEnd (object sender, GH_SolutionEventArgs args) 
		{
			if (args.Document != mActiveDoc)
			{

				foreach (IGH_DocumentObject obj in args.Document.Objects)
				{
					if (obj is Components.IAC_Component || obj is Parameters.IAC_Param)
					{
						(obj as IGH_ActiveObject).AddRuntimeMessage (GH_RuntimeMessageLevel.Error, Resources.Resources.Not_On_Active_Document);
					}
				}
			}
		}

		void OnSolutionStart (object sender, GH_SolutionEventArgs args) 
		{
		}

		/// <summary>
		/// Triggered by a timer every refresh interval; the work is passed through AC_Utility.Invoke.
		/// It polls the canvas selection instead of using an event, and it pushes to the model only
		/// when the selection set changed.
		/// </summary>
		private void OnUpdateSelection (object sender, ElapsedEventArgs args) 
		{
			AC_Utility.Invoke (new Action (() =>
			{
			if (!AC_DocumentManager.IsCanvasDocument (mActiveDoc))
				return;

			List<IGH_DocumentObject> selObjList = mActiveDoc.SelectedObjects();
			// The selection counts as changed if the counts differ or a previously selected object
			// is missing. Old {A,B} and new {A,C} have equal counts, but Except leaves {B}, so it
			// is changed. The same set in another order is not.
			if (mSelectedElements.Count != selObjList.Count || mSelectedElements.Except (selObjList).Any())
			{
				mSelectedElements.Clear();
				mSelectedElements.AddRange (selObjList);

				List<IAC_Elem> acData = new List<IAC_Elem>();
				foreach (IGH_DocumentObject docObj in mSelectedElements)
				{
					acData.AddRange (GetAcData (docObj));
				}

				// Not awaited, so the poll returns at once while the command runs;
				// SelectElementsAsync catches and ignores its own command errors.
				SelectElementsAsync (acData);
			}
			}));
		}
        #endregion

        #region Async Methods

        /// <summary>
        /// Each goo is turned into an element tagged with AC_UserData for the given guid, and null
        /// results are dropped. Nothing is sent if no element remains. Otherwise the method waits
        /// 1.0 s, or 1.1 s if any element is a GDL element, before sending the delete-refs command.
        /// </summary>
        public async Task DeleteElementRefsAsync<T> (Guid guid, IEnumerable<T> acTypes) where T : IAC_GeometricGoo
		{
			if (!AC_DocumentManager.IsCanvasDocument (mActiveDoc))
				return;

			List<Base.IAC_Elem> acData = new List<Base.IAC_Elem>();
			foreach (T acType in acTypes)
			{
				Base.IAC_Elem acElem = acType.EmitAcGeometry();
				if (acElem == null)
					continue;

				acElem.UserData = new Base.AC_UserData (guid);
				acData.Add (acElem);
			}

			if (acData.Count <= 0)
				return;
			bool hasGDLObject = acData.Any (elem => elem is Base.IAC_Elem_GDL);
			await Task.Delay (TimeSpan.FromSeconds (hasGDLObject ? 1.1 : 1.0));
			await Commands.AC_CommandProcessor.Instance.ExecuteCommand(new AC_DeleteElementRefs (acData));
		}

		/// <summary>
		/// Same conversion and tagging as DeleteElementRefsAsync, but the delete command is sent
		/// without a delay.
		/// </summary>
		public async Task DeleteElementsAsync<T> (Guid guid, IEnumerable<T> acTypes) where T : IAC_GeometricGoo
		{
			if (!AC_DocumentManager.IsCanvasDocument (mActiveDoc))
				return;

			List<Base.IAC_Elem> acData = new List<Base.IAC_Elem>();
			foreach (T acType in acTypes)
			{
				Base.IAC_Elem acElem = acType.EmitAcGeometry();
				if (acElem == null)
					continue;

				acElem.UserData = new Base.AC_UserData (guid);
				acData.Add (acElem);
			}

			if (acData.Count <= 0)
				return;

			await Commands.AC_CommandProcessor.Instance.ExecuteCommand(new AC_DeleteElements (acData));
		}

		/// <summary>
		/// With topLevelOnly false, objects nested inside components are found as well.
		/// </summary>
		public IGH_DocumentObject GetObjectByGuid (Guid guid, bool topLevelOnly)
		{
			if (!AC_DocumentManager.IsCanvasDocument (mActiveDoc))
				return null;
			return mActiveDoc.FindObject (guid, topLevelOnly);
		}

		/// <summary>
		/// Collects only non-null, synchronized elements from every object in the document. The
		/// lock command is sent even when none qualify.
		/// </summary>
		public async Task LockElementsAsync (bool lockFlag)
		{
			List<Base.IAC_Elem> elements = new List<Base.IAC_Elem>();
			foreach (IEnumerable<IAC_Elem> acDataArray in this.ObjectMap.Values)
			{
				foreach (IAC_Elem acType in acDataArray)
				{
					if (acType == null || !acType.IsSynchronized)
						continue;
					elements.Add (acType.EmitAcGeometry());
				}
			}

			await Commands.AC_CommandProcessor.Instance.ExecuteCommand(new AC_LockElements (elements, lockFlag));
		}

		/// <summary>
		/// Returns a completed false task, without touching the cache, when there is no canvas
		/// document or no elements; otherwise the create cache batches the elements under the guid
		/// and provides the result.
		/// </summary>
		public Task<bool> CreateElementsAsync (Guid guid, IEnumerable<IAC_Elem> acTypes)
		{
			if (!AC_DocumentManager.IsCanvasDocument(mActiveDoc))
				return Task.FromResult(false);
			if (!acTypes.Any())
				return Task.FromResult(false);
			return mCreateObjectCache.CacheElements(guid, acTypes);
		}

		/// <summary>
		/// The timer is stopped while the canvas selection is rewritten. Because mSelectedElements
		/// still holds the previous selection, the next poll after restart sends the new set to the
		/// model unless it equals the old one. Only top-level objects are matched, and each matched
		/// object has its display and preview expired.
		/// </summary>
		public void SelectElements (List<Guid> elementGuids)
		{
			if (!AC_DocumentManager.IsCanvasDocument(mActiveDoc))
				return;
			mSelectionTimer.Stop();

			mActiveDoc.DeselectAll();
			foreach (Guid guid in elementGuids)
			{
				IGH_DocumentObject obj = mActiveDoc.FindObject(guid, true);
				if (obj != null)
				{
					obj.Attributes.Selected = true;
					obj.OnDisplayExpired (true);
					obj.ExpirePreview (true);
				}
			}

			mSelectionTimer.Start();
		}

		/// <summary>
		/// Elements that emit no geometry are skipped, and any exception from the command is
		/// swallowed.
		/// </summary>
		public async void SelectElementsAsync<T> (List<T> elements) where T : IAC_GeometricGoo
		{
			if (!AC_DocumentManager.IsCanvasDocument (mActiveDoc))
				return;

			List<Base.IAC_Elem> acData = new List<Base.IAC_Elem>();
			foreach (T element in elements)
			{
				Base.IAC_Elem acElem = element.EmitAcGeometry();
				if (acElem == null)
					continue;

				acData.Add (acElem);
			}

			try
			{
				await Commands.AC_CommandProcessor.Instance.ExecuteCommand(new AC_SelectElements (acData));
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Maps each requested element guid to the top-level canvas object that owns it, fetches
		/// previews for those guids in one command, and writes each preview back into the matching
		/// element.
		/// </summary>
		sealed class AC_PreviewUpdater
		{
			readonly Dictionary<Guid, IGH_DocumentObject> mObjTable;

			sealed class AC_ElementPreview
			{
				public Guid Guid { get; init; }
				public Model.Geometry.Model3D Preview { get; init; }
            }

			/// <summary>
			/// Guids whose owner cannot be found are left out, so Execute only asks for previews of
			/// guids that have an owner.
			/// </summary>
			public AC_PreviewUpdater (IEnumerable<Guid> guids)
			{
				mObjTable = new Dictionary<Guid, IGH_DocumentObject> ();
				foreach (Guid guid in guids)
				{
					IGH_DocumentObject ownerObject = FindOwnerObjectByGuid (guid);
					if (ownerObject != null)
						mObjTable.Add (guid, ownerObject);
				}
			}

			/// <summary>
			/// Returns null for an unsynchronized element, an empty owner guid or an owner that no
			/// longer exists. The owner is searched among nested objects too and then lifted to its
			/// top level, so a parameter inside a component resolves to the component.
			/// </summary>
			IGH_DocumentObject GetOwnerObject (IAC_GeometricGoo acGeometry)
			{
				if (!acGeometry.IsSynchronized)
					return null;
				if (acGeometry.OwnerGuid == Guid.Empty)
					return null;
				IGH_DocumentObject ownerObject = AC_ObjectManager.Instance.GetObjectByGuid (acGeometry.OwnerGuid, topLevelOnly: false);
				if (ownerObject == null)
					return null;

				return ownerObject.Attributes.GetTopLevel.DocObject;
			}

			/// <summary>
			/// Reads ObjectMap again for every guid. The search stops at the first object holding a
			/// matching element, even if that element has no owner. Any exception yields null.
			/// </summary>
			IGH_DocumentObject FindOwnerObjectByGuid (Guid guid)
			{
				try
				{
					foreach (KeyValuePair<IGH_DocumentObject, IEnumerable<IAC_Elem>> item in Instance.ObjectMap)
					{
						IAC_GeometricGoo acGoo = item.Value.FirstOrDefault (t => t.Guid == guid);
						if (acGoo != null)
						{
							return GetOwnerObject (acGoo);
						}
					}
					return null;
				}
				catch (Exception)
				{
					return null;
				}
			}

			/// <summary>
			/// The element is looked up again in the owner's current data, because the owner
			/// object, not the element instance, is stored; if it is gone, the preview is dropped.
			/// </summary>
			void UpdatePreview (AC_ElementPreview elementPreview)
			{
				var docObject = mObjTable[elementPreview.Guid];
				var item = AC_ObjectManager.Instance.GetAcData (docObject).FirstOrDefault (t => t.Guid == elementPreview.Guid);
				if (item == null)
					return;
				item.UpdatePreview (elementPreview.Preview);
			}

			/// <summary>
			/// Returns false when no guid was mapped or the command returns null.
			/// </summary>
			public async Task<bool> Execute ()
			{
				if (mObjTable.Count == 0)
					return false;

				List<Model.Geometry.Model3D> previewMeshes = (List<Model.Geometry.Model3D>)await Commands.AC_CommandProcessor.Instance.ExecuteCommand(new Commands.AC_Command_GetElementsPreview(mObjTable.Keys));
				if (previewMeshes == null)
					return false;
				// Previews are paired with guids by position in mObjTable.Keys, so the result must
				// follow that order. Zip stops at the shorter of the two sequences.
				foreach (AC_ElementPreview preview in mObjTable.Keys.Zip (previewMeshes, (Guid g, Model.Geometry.Model3D p) => new AC_ElementPreview { Guid = g, Preview = p }))
				{
					UpdatePreview (preview);
				}

				// The HashSet expires each owner once, even when several of its elements received
				// previews.
				foreach (IGH_DocumentObject obj in new HashSet<IGH_DocumentObject> (mObjTable.Values))
				{
					obj.ExpirePreview (true);
				}
				return true;
			}
		}

		public async Task<bool> GetElementsPreviewAsync (IEnumerable<Guid> guids)
		{
			return await new AC_PreviewUpdater (guids).Execute();
		}

		/// <summary>
		/// Same guards and return as CreateElementsAsync, but the request goes to the refresh
		/// cache.
		/// </summary>
		public Task<bool> RefreshElementsAsync (Guid guid, IEnumerable<IAC_Elem> acTypes)
		{
			if (!AC_DocumentManager.IsCanvasDocument(mActiveDoc))
				return Task.FromResult(false);
			if (!acTypes.Any())
				return Task.FromResult(false);
			return mRefreshObjectCache.CacheElements(guid, acTypes);
		}

		/// <summary>
		/// Same guards and return as CreateElementsAsync, but the request goes to the update cache.
		/// </summary>
		public Task<bool> UpdateElementsAsync(Guid guid, IEnumerable<IAC_Elem> acTypes)
		{
			if (!AC_DocumentManager.IsCanvasDocument(mActiveDoc))
				return Task.FromResult(false);
			if (!acTypes.Any())
				return Task.FromResult(false);
			return mUpdateObjectCache.CacheElements(guid, acTypes);
		}

		public void UpdateElement(Guid elementGuid)
		{
			if (!AC_DocumentManager.IsCanvasDocument(mActiveDoc))
				return;

			// Only parameters that implement IReferenceable can hold a reference to the element.
			Func<IGH_Param, Guid, bool> hasReference = (param, id) => param is PersistentParams.IReferenceable referenceable && referenceable.ContainsReference(id);
			foreach (IGH_DocumentObject obj in mActiveDoc.Objects)
			{
				if (obj is IGH_Param parameter && hasReference(parameter, elementGuid))
				{
					// Expiring the solution is passed through AC_Utility.Invoke rather than run
					// directly in the loop.
					AC_Utility.Invoke(new Action(() => 
					{
						parameter.ExpireSolution(true);
					}));
				}

				// Checks the component's parameters, inputs and outputs alike, and expires the
				// component once at the first match; two referencing inputs still cause one
				// expiry.
				if (obj is IGH_Component component)
				{
					foreach (IGH_Param param in component.Params)
					{
						if (hasReference(param, elementGuid))
						{
							AC_Utility.Invoke (new Action (() =>
							{
								component.ExpireSolution (true);
							}));
							break;
						}
					}
				}
			}
		}
        #endregion
    }
}
