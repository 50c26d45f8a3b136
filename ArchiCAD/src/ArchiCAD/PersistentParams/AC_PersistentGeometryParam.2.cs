/*
 * Adds connection tracking, data syncing and trimmed menus to persistent geometry parameters.
 * Connection events update cached fields, which IsConnected, IsConnectedWhyNot and
 * HasACModalWindow read back. SyncData rebuilds the volatile data and the internal copy from one
 * list, and clears and re-solves when the result is empty. Output-kind parameters discard
 * persisted data after reading. Inputs nested in a component expire their owner rather than
 * downstream objects.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ArchiCAD.Base;
using ArchiCAD.Commands;
using ArchiCAD.Components;
using ArchiCAD.Operators.Converters;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using GH_IO.Serialization;
using Grasshopper.Documentation;
using Grasshopper.GUI;
using Grasshopper.GUI.Base;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI.Canvas.Interaction;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Types.Transforms;
using Rhino.Collections;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.DocObjects.Tables;
using Rhino.Geometry;
using Rhino.Renderer;
using GH_IO;

namespace ArchiCAD.PersistentParams
{
	public abstract partial class AC_PersistentGeometryParam<T> : GH_PersistentGeometryParam<T>, IAC_PersistenGeometryParam
		where T : class, IAC_GeometricGoo
	{
		public bool Hidden
		{
			get { return mIsHidden; }
			set { mIsHidden = value; }
		}

		/// <summary>
		/// Defaults to true; subclasses may override it to refuse baking.
		/// </summary>
		public virtual bool IsBakeCapable
		{
			get { return true; }
		}

		public bool IsConnected
		{
			get { return mIsConnected; }
		}

		public string IsConnectedWhyNot
		{
			get { return mConnectionError; }
		}

		public bool IsPreviewCapable
		{
			get { return true; }
		}

		public bool HasACModalWindow
		{
			get { return mHasACModalWindow; }
		}

		private void OnConnectionChanged(object sender, AC_ConnectionChangedEventArgs args)
		{
			mIsConnected = args.ConnectionState;
			mConnectionError = args.ConnectionError;
			mHasACModalWindow = args.HasACModalWindow;

			// Disconnects on top-level parameters are reported, as a warning under a modal window
			// and as an error otherwise.
			if (!mIsConnected && Attributes != null && Attributes.IsTopLevel)
			{
				if (args.HasACModalWindow)
					AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, this.IsConnectedWhyNot);
				else
					AddRuntimeMessage(GH_RuntimeMessageLevel.Error, this.IsConnectedWhyNot);

				this.OnDisplayExpired(true);
			}
		}

		/// <summary>
		/// With three items, the volatile data and mData both end with those three. With an empty
		/// list, both end empty, persistent data is cleared and the solution is expired with
		/// recompute.
		/// </summary>
		private void SyncData(List<T> dataList)
		{
			VolatileData.Clear();
			// The cast requires VolatileData to be a GH_Structure of T.
			if (dataList.Count != 0) ((GH_Structure<T>)VolatileData).AppendRange(dataList);
			mData.Clear();
			if (!VolatileData.IsEmpty)
				mData.AppendRange((GH_Structure<T>)VolatileData);
			if (VolatileData.IsEmpty)
			{
				PersistentData.Clear();
				ExpireSolution(true);
			}
		}

		protected override void ExpireDownStreamObjects()
		{
			// Only an input nested in a component acts here, expiring the owner without
			// recomputing. Every other case expires nothing downstream.
			if (Attributes != null && !Attributes.IsTopLevel && Kind == GH_ParamKind.input)
				Attributes.GetTopLevel.DocObject.ExpireSolution(false);
		}

		/// <summary>
		/// These three empty overrides remove the prompt and collection-management menu items.
		/// </summary>
		protected override void Menu_AppendPromptOne(ToolStripDropDown menu) { }

		protected override void Menu_AppendPromptMore(ToolStripDropDown menu) { }

		protected override void Menu_AppendManageCollection(ToolStripDropDown menu) { }

		public override void ClearData()
		{
			// Resets the clipping box before the base clears data, so no stale bounds remain.
			mClippingBox = BoundingBox.Empty;
			base.ClearData();
		}

		public override bool Read(GH_IReader reader)
		{
			bool flag = base.Read(reader);
			// Output parameters keep no saved data, so values read from the file are not reused.
			if (Kind == GH_ParamKind.output)
				PersistentData.Clear();
			return flag;
		}
	}
}
