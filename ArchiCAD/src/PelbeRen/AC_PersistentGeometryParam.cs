/*
 * Serves as an abstract Grasshopper parameter that holds element goo and ties it to the manager's
 * connection state and commands. Each instance subscribes to ConnectionChangedEvent and, when the
 * connection drops, flags an error on the top-level object. The custom menu items pick elements by
 * sending commands to the manager instead of prompting in Rhino. Collecting volatile data makes
 * every goo rebuild its preview, and preview drawing and baking then pass through to each goo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelbeRen.Resources;
using GrassHopperConnection;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Rhino;
using Rhino.DocObjects;
using Rhino.Display;
using Rhino.Geometry;

namespace PelbeRen
{
	public abstract class AC_PersistentGeometryParam<T> : GH_PersistentGeometryParam<T>, IAC_PersistenGeometryParam
		where T : class, IAC_GeometricGoo
	{
		public abstract API_ElemTypeID ParamType { get; }

		public BoundingBox ClippingBox => Preview_ComputeClippingBox ();

		public override GH_Exposure Exposure => GH_Exposure.hidden;

		public bool Hidden { get; set; }

		public virtual bool IsBakeCapable => true;

		public bool IsPreviewCapable => true;

		/// <summary>
		/// Starts true and is reset to true by ClearData, so a new solution clears any earlier
		/// disconnected state.
		/// </summary>
		private bool mIsConnected = true;
		public bool IsConnected => mIsConnected;

		public string IsConnectedWhyNot => Resources.Resources.Connection_Error;

		protected AC_PersistentGeometryParam (string name, string nickname, string description, string category, string subcategory) :
			base (new GH_InstanceDescription (name, nickname, description, category, subcategory))
		{
			PelbeRenManager.Instance.ConnectionChangedEvent += OnConnectionChanged;
		}

		~AC_PersistentGeometryParam ()
		{
			PelbeRenManager.Instance.ConnectionChangedEvent -= OnConnectionChanged;
		}

		public override void AddedToDocument (GH_Document document)
		{
			// Removing before adding keeps exactly one subscription, even though the constructor
			// has already subscribed.
			PelbeRenManager.Instance.ConnectionChangedEvent -= OnConnectionChanged;
			PelbeRenManager.Instance.ConnectionChangedEvent += OnConnectionChanged;
			base.AddedToDocument (document);
		}

		public override void RemovedFromDocument (GH_Document document)
		{
			PelbeRenManager.Instance.ConnectionChangedEvent -= OnConnectionChanged;
			base.RemovedFromDocument (document);
		}

		public override void DocumentContextChanged (GH_Document document, GH_DocumentContext context)
		{
			base.DocumentContextChanged (document, context);
			if (context == GH_DocumentContext.Close)
				PelbeRenManager.Instance.ConnectionChangedEvent -= OnConnectionChanged;
		}

		private void OnConnectionChanged (object sender, ConnectionChangedEventArgs args)
		{
			mIsConnected = args.ConnectionState;
			// Only top-level objects get the error message and the redraw.
			if (!mIsConnected && Attributes != null && Attributes.IsTopLevel)
			{
				AddRuntimeMessage (GH_RuntimeMessageLevel.Error, Resources.Resources.Connection_Error);
				OnDisplayExpired (true);
			}
		}

		private void PromptSingularHandler (object sender, System.EventArgs e)
		{
			PelbeRenManager.Instance.ExecuteCommand (
				new PelbeRenCommand (PelbeRenCommandStr.GetOneACElement, this));
		}

		private void PromptPluralHandler (object sender, System.EventArgs e)
		{
			PelbeRenManager.Instance.ExecuteCommand (
				new PelbeRenCommand (PelbeRenCommandStr.GetMoreACElement, this));
		}

		/// <summary>
		/// Both prompts report success without changing the value, because elements are chosen
		/// through the menu handlers.
		/// </summary>
		protected override GH_GetterResult Prompt_Singular(ref T value)
		{
			return GH_GetterResult.success;
		}

		protected override GH_GetterResult Prompt_Plural(ref List<T> values)
		{
			return GH_GetterResult.success;
		}

		/// <summary>
		/// Left empty, so the menu gets no collection-management entries.
		/// </summary>
		protected override void Menu_AppendManageCollection(System.Windows.Forms.ToolStripDropDown menu)
		{
		}

		protected override System.Windows.Forms.ToolStripMenuItem Menu_CustomSingleValueItem ()
		{
			return new System.Windows.Forms.ToolStripMenuItem (
				Resources.Resources.AC_PersistentGeometryParam_Menu_CustomSingleValueItem_Set_one_ + TypeName +
				Resources.Resources.AC_PersistentGeometryParam_Menu_CustomSingleValueItem__in_ARCHICAD, null, PromptSingularHandler);
		}

		protected override System.Windows.Forms.ToolStripMenuItem Menu_CustomMultiValueItem ()
		{
			return new System.Windows.Forms.ToolStripMenuItem (
				Resources.Resources.AC_PersistentGeometryParam_Menu_CustomMultiValueItem_Set_Multiple_ + TypeName +
				Resources.Resources.AC_PersistentGeometryParam_Menu_CustomSingleValueItem__in_ARCHICAD, null, PromptPluralHandler);
		}

		public void DrawViewportMeshes(IGH_PreviewArgs args)
		{
			// Nothing is drawn when m_data is empty or the parameter is locked.
			if (m_data.IsEmpty || Locked) return;
			foreach (var geo in VolatileData.AllData (true).OfType<IAC_GeometricGoo> ())
			{
				// A selected parameter uses the selected-shade material; otherwise each goo's own
				// material is used, falling back to the default shade material when it is null.
				var arg = Attributes.GetTopLevel.Selected
					? new GH_PreviewMeshArgs (
						args.Viewport,
						args.Display,
						args.ShadeMaterial_Selected,
						args.MeshingParameters
					)
					: new GH_PreviewMeshArgs (
						args.Viewport,
						args.Display,
						geo.DisplayMaterial ?? args.ShadeMaterial,
						args.MeshingParameters
					);
				geo.DrawViewportMeshes (arg);
			}
		}

		public void DrawViewportWires(IGH_PreviewArgs args)
		{
			Preview_DrawWires (args);
		}

		public virtual void BakeGeometry(RhinoDoc doc, List<Guid> objIds)
		{
			BakeGeometry (doc, null, objIds);
		}

		public virtual void BakeGeometry (RhinoDoc doc, ObjectAttributes att, List<Guid> objIds)
		{
			// Null attributes are replaced with the document defaults, which is the path the
			// two-argument overload takes.
			if (att == null) {
				att = doc.CreateDefaultAttributes ();
			}
			foreach (var data in VolatileData.AllData (true).OfType<IGH_BakeAwareData> ())
			{
				// An id is recorded only when an item reports a successful bake, so objIds can
				// hold fewer entries than there are items.
				if (data != null && data.BakeGeometry (doc, att, out var guid)) {
					objIds.Add (guid);
				}
			}
		}

		public virtual void AddPersistentData(List<IGenericElementManaged> elems)
		{
			// A null list leaves the persistent data unchanged, while an empty list replaces it
			// with an empty structure.
			if (elems == null)
			{
				return;
			}

			var structure = new GH_Structure<T> ();
			foreach (var managed in elems)
			{
				// Each element gets a fresh T from InstantiateT, and all are appended into one
				// structure that replaces the existing persistent data.
				var data = InstantiateT ();
				data.Element = managed;
				structure.Append (data);
			}

			SetPersistentData (structure);
		}

		protected override void OnVolatileDataCollected()
		{
			base.OnVolatileDataCollected ();
			// Rebuilding previews here means every newly collected goo has up-to-date geometry
			// before the viewport redraws.
			ExpirePreview (true);
		}

		public override void ExpirePreview(bool redraw)
		{
			// Each goo recomputes its preview before the base call triggers the redraw.
			foreach (var goo in VolatileData.AllData (true).OfType<IAC_GeometricGoo> ()) {
				goo.CreatePreview ();
			}
			base.ExpirePreview(redraw);
		}

		public void ClearPersistentData()
		{
			PersistentData.Clear ();
			// The change event and the solution expiry make downstream components recompute
			// without the cleared data.
			OnObjectChanged (GH_ObjectEventType.PersistentData);
			ExpireSolution (true);
		}

		public override void ClearData()
		{
			mIsConnected = true;
			base.ClearData();
		}

		public List<IAC_GeometricGoo> GetPersistentData()
		{
			// The tree is flattened, and items that are not IAC_GeometricGoo are dropped.
			return PersistentData.AllData (true).OfType<IAC_GeometricGoo>().ToList();
		}
	}
}
