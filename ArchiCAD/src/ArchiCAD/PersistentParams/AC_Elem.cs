/*
 * Base Grasshopper parameter for ArchiCAD element types that keeps its data in step with elements
 * in ArchiCAD through the object manager singleton. When volatile data is collected, the
 * parameter's kind picks the path: floating refreshes elements, input sends updates for
 * synchronized items and then expires its owning component, and output creates elements unless its
 * owner is a deconstruct component. After a successful round trip, each element's runtime messages
 * are reported and the data is copied into persistent data (when nothing is wired in) and into a
 * private snapshot. Later clears remove what that snapshot lists, as references or as elements
 * depending on kind, when the data goes empty or the parameter leaves the document.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ArchiCAD.Base;
using ArchiCAD.Commands;
using ArchiCAD.Components;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using ToolStripMenuItem = System.Windows.Forms.ToolStripMenuItem;

#endregion

namespace ArchiCAD.PersistentParams
{
	public abstract class AC_Elem<T> : AC_PersistentGeometryParam<T>, IReferenceable where T : class, Types.IAC_Elem
	{
		#region Members

		/// <summary>
		/// Snapshot of the data last synchronized with ArchiCAD; ClearDataInternal removes what it
		/// lists, so it is refilled after each successful sync and emptied after each clear.
		/// </summary>
		private readonly GH_Structure<T> mAcVolatileData;

		#endregion

		#region Properties

		/// <summary>
		/// Element type sent with the get-elements command when the user picks elements from
		/// ArchiCAD.
		/// </summary>
		public abstract AC_Elem_Type ParamType { get; }

		/// <summary>
		/// Typed alias for the base class's volatile data field, so assigning it replaces the data
		/// this parameter outputs.
		/// </summary>
		private GH_Structure<T> VolatileData {
			get => m_data;
			set => m_data = value;
		}

		#region Nodeinfo

		protected override Bitmap Icon => null;

		public override Guid ComponentGuid => new Guid("{7C52268A-9D7A-4781-A8BF-6DC44340FBDA}");

		public override GH_Exposure Exposure => GH_Exposure.primary;

		#endregion

		#endregion

		#region Constructor

		protected AC_Elem(string name, string nickname, string description, string category, string subcategory)
			: base(name, nickname, description, category, subcategory) => mAcVolatileData = new GH_Structure<T>();

		#endregion

		#region Private Functions

		/// <summary>
		/// Wraps each picked element in a new T loaded with its geometry and appends it, then
		/// expires the solution once so the new persistent data flows downstream; a null list
		/// returns early and triggers no recompute.
		/// </summary>
		private void AddPersistentData(IEnumerable<Base.IAC_Elem> data)
		{
			if (data == null) { return; }
			foreach (var acType in data) {
				var persParam = InstantiateT();
				persParam.LoadAcGeometry(acType, false);
				PersistentData.Append(persParam);
			}

			ExpireSolution(true);
		}

		/// <summary>
		/// Input and floating params only drop their element references, while outputs delete the
		/// elements they created; in every case that does not throw, the snapshot is emptied
		/// afterwards.
		/// </summary>
		private async Task ClearDataInternal()
		{
			switch (Kind) {
				case GH_ParamKind.floating:
					await DeleteElementRefsInternal();
					break;
				case GH_ParamKind.input:
					await DeleteElementRefsInternal();
					break;
				case GH_ParamKind.output:
					await DeleteElementsInternal();
					break;
				case GH_ParamKind.unknown:
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}

			mAcVolatileData.Clear();
		}

		private Task<bool> CreateElementsInternal()
		{
			// Elements are keyed by the top-level component's instance id, so every output param
			// of one component uses the same key.
			var instanceGuid = Attributes.GetTopLevel.DocObject.InstanceGuid;
			var sel = VolatileData.NonNulls;
			foreach (var acType in sel.Select(acType => acType.EmitAcGeometry())) {
				if (acType != null)
					acType.UserData = new AC_UserData(instanceGuid);
			}

			return AC_ObjectManager.Instance.CreateElementsAsync(instanceGuid, sel);
		}

		private Task DeleteElementRefsInternal() =>
			AC_ObjectManager.Instance.DeleteElementRefsAsync(InstanceGuid, mAcVolatileData.NonNulls);

		private Task DeleteElementsInternal() =>
			AC_ObjectManager.Instance.DeleteElementsAsync(Attributes.GetTopLevel.DocObject.InstanceGuid,
				mAcVolatileData.NonNulls);

		private Task<bool> RefreshElementsInternal()
		{
			var instanceGuid = Attributes.GetTopLevel.DocObject.InstanceGuid;
			var sel = VolatileData.NonNulls;
			return AC_ObjectManager.Instance.RefreshElementsAsync(instanceGuid, sel);
		}

		private Task<bool> UpdateElementsInternal()
		{
			// Works on a duplicate of the structure, and only items flagged as synchronized are
			// sent for update.
			VolatileData = VolatileData.Duplicate();
			var instanceGuid = Attributes.GetTopLevel.DocObject.InstanceGuid;
			var sel = VolatileData.NonNulls.Where(acType => acType.IsSynchronized);
			return AC_ObjectManager.Instance.UpdateElementsAsync(instanceGuid, sel);
		}

		/// <summary>
		/// Non-output params, and outputs whose owner is not an AC_Elem component, count as
		/// synchronized; otherwise the owner's flag decides, and stale ArchiCAD data is only
		/// cleared when this returns true.
		/// </summary>
		private bool IsSynchronized()
		{
			if (Kind != GH_ParamKind.output) { return true; }

			if (Attributes == null || !(Attributes.GetTopLevel.DocObject is Components.AC_Elem)) { return true; }

			return ((Components.AC_Elem)Attributes.GetTopLevel.DocObject).IsSynchronize;
		}

		private void Synchronize(bool removeNulls)
		{
			foreach (var tt in VolatileData.NonNulls) {
				SetRuntimeMessages(tt);
			}

			SynchronizeData(removeNulls);
			ExpireParameter();
		}

		/// <summary>
		/// With removeNulls the structure is rebuilt from the valid items alone, so the original
		/// tree layout is lost; with no sources, persistent data is replaced by a copy and its
		/// geometry caches are cleared.
		/// </summary>
		private void SynchronizeData(bool removeNulls)
		{
			if (removeNulls) {
				var resultV = VolatileData.NonNulls.Where(k => k.IsValid);
				VolatileData = new GH_Structure<T>();
				if (resultV.Any()) {
					VolatileData.AppendRange(resultV);
				}
			}

			if (SourceCount == 0) {
				PersistentData.Clear();
				PersistentData.MergeStructure(VolatileData.Duplicate());
				foreach (var pd in PersistentData) {
					if (pd is IGH_GeometricGoo gooT) { gooT.ClearCaches(); }
				}
			}

			mAcVolatileData.Clear();
			mAcVolatileData.MergeStructure(VolatileData.Duplicate());
		}

		private void SetRuntimeMessages(T elem)
		{
			foreach (var runtimeMessage in elem.RunTimeMessages) {
				var messageLevel = runtimeMessage.Type == AC_Elem_RuntimeMessage_Type.Error
					? GH_RuntimeMessageLevel.Error
					: GH_RuntimeMessageLevel.Warning;
				AddRuntimeMessage(messageLevel, runtimeMessage.Message);
			}
		}

		/// <summary>
		/// Each recipient is expired through AC_Utility.Invoke rather than directly from this call.
		/// </summary>
		private void UpdateRecipients()
		{
			using (var enumerator = Recipients.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					var param = enumerator.Current;
					AC_Utility.Invoke(new Action(() => param.ExpireSolution(true)));
				}
			}
		}

		#endregion

		#region Protected Functions

		protected override void ExpireDownStreamObjects()
		{
			// Only a nested input param expires its owning component, without recomputing; every
			// other case skips the base behaviour entirely.
			if (Attributes == null || Attributes.IsTopLevel || Kind != GH_ParamKind.input) { return; }

			AC_Utility.Invoke(new Action(() => Attributes.GetTopLevel.DocObject.ExpireSolution(false)));
		}

		protected void ExpireParameter()
		{
			ExpirePreview(true);
			OnDisplayExpired(true);
			UpdateRecipients();
		}

		/// <summary>
		/// Being async void, the caller continues before the awaited ArchiCAD calls finish, and the
		/// results are applied when they complete.
		/// </summary>
		protected sealed override async void OnVolatileDataCollected()
		{
			RuntimeMessageHandling.AddRuntimeMessages(this, AC_ConnectionManager.Instance.ConnectionStatus,
				AC_ConnectionManager.Instance.ConnectionSuspendedStatus);

			// Empty data clears the previous snapshot from ArchiCAD, but only if something was
			// synced before and the owner counts as synchronized.
			if (!VolatileData.NonNulls.Any()) {
				if (!mAcVolatileData.IsEmpty) {
					if (IsSynchronized()) {
						await ClearDataInternal();
					}
				}

				ExpireParameter();
				return;
			}

			switch (Kind) {
				case GH_ParamKind.unknown:
					break;
				case GH_ParamKind.floating:
					// Without sources the elements are first refreshed from ArchiCAD and synced
					// only if that succeeds; if no valid items remain, the solution is expired
					// again.
					if (SourceCount != 0 || await RefreshElementsInternal()) {
						Synchronize(true);
						if (SourceCount == 0 && VolatileData.IsEmpty) {
							AC_Utility.Invoke(new Action(() => ExpireSolution(true)));
						}
					}

					break;
				case GH_ParamKind.input:
					if (await UpdateElementsInternal()) {
						ExpireParameter();
						AC_Utility.Invoke(new Action(() => Attributes.GetTopLevel.DocObject.ExpireSolution(true)));
					}

					break;
				case GH_ParamKind.output:
					// Under a deconstruct component the elements are only redisplayed, never
					// created in ArchiCAD.
					if (Attributes.GetTopLevel.DocObject is AC_Deconstruct_Elem) {
						ExpireParameter();
					} else {
						if (await CreateElementsInternal()) {
							Synchronize(false);
						}
					}

					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Leaving the document also clears this parameter's data from ArchiCAD.
		/// </summary>
		public override async void RemovedFromDocument(GH_Document document)
		{
			base.RemovedFromDocument(document);
			await ClearDataInternal();
		}

		protected async void PromptPluralHandler(object sender, EventArgs args)
		{
			// Persistent data is cleared before the command runs, so a null result leaves the
			// parameter empty without a recompute.
			PersistentData.Clear();

			var elements =
				(List<Base.IAC_Elem>)await AC_CommandProcessor.Instance.ExecuteCommand(new AC_GetElements(ParamType,
					InstanceGuid, false));

			AddPersistentData(elements);
		}

		protected async void PromptSingularHandler(object sender, EventArgs args)
		{
			PersistentData.Clear();

			var elements =
				(List<Base.IAC_Elem>)await AC_CommandProcessor.Instance.ExecuteCommand(new AC_GetElements(ParamType,
					InstanceGuid, true));

			AddPersistentData(elements);
		}

		protected override ToolStripMenuItem Menu_CustomMultiValueItem() =>
			new ToolStripMenuItem(Resources.Resources.AC_PersGeoPatam_Get_Multiple1 + TypeName +
			                      Resources.Resources.AC_PersGeoPatam_Get_Multiple2, null, PromptPluralHandler);

		protected override ToolStripMenuItem Menu_CustomSingleValueItem() =>
			new ToolStripMenuItem(Resources.Resources.AC_PersGeoPatam_Get_Single1 + TypeName +
			                      Resources.Resources.AC_PersGeoPatam_Get_Multiple2, null, PromptSingularHandler);

		#endregion

		#region IReferenceable

		/// <summary>
		/// True when any item in the volatile data carries the given element id.
		/// </summary>
		public bool ContainsReference(Guid id) => m_data.Any(data =>
		{
			var d = (IAC_GeometricGoo)data;
			return d != null && d.Guid == id;
		});

		#endregion
	}
}
