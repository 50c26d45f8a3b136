/*
 * Base for components that exchange elements with the connected model. Every subclass gets a
 * Synchronize boolean as input 0, defaulting to true, which SolveInstance requires and stores in
 * Trigger; subclasses call base.SolveInstance before reading their own inputs. Each solution
 * starts by emptying mElements and ends by copying every non-null goo from output 0 into it,
 * exposed as ManagedElements. The component also listens to PelbeRenManager: a disconnect sets
 * IsConnected to false, posts an error and redraws, and only ClearData sets it back to true.
 */
using System;
using System.Linq;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper;
using Grasshopper.Kernel.Attributes;

using Rhino.Geometry;

using PelbeRen.Resources;
using PelbeRen.Utility;

namespace PelbeRen
{
	public abstract class AC_Component: GH_Component, IAC_Component, IAC_Connection
	{
		/// <summary>
		/// Refilled after each solution from output 0; see AfterSolveInstance.
		/// </summary>
		public GH_Structure<IAC_GeometricGoo> ManagedElements { get { return mElements; } }

		private readonly GH_Version mVersion;
		private bool mTrigger;
		private bool mIsConnected = true;
		protected readonly GH_Structure<IAC_GeometricGoo> mElements = new GH_Structure<IAC_GeometricGoo> ();

		public override bool IsPreviewCapable {
			get {
				return true;
			}
		}

		public override Guid ComponentGuid {
			get {
				return new Guid (string.Empty);
			}
		}

		public bool Trigger {
			get {
				return mTrigger;
			}
		}

		/// <summary>
		/// Union of the clipping boxes of the visible, preview-capable outputs; stays
		/// BoundingBox.Empty when there are none.
		/// </summary>
		public override BoundingBox ClippingBox {
			get {
				BoundingBox box = BoundingBox.Empty;
				foreach (IGH_PreviewObject previewObject in Params.Output.OfType<IGH_PreviewObject> ()) {
					if (!previewObject.Hidden && previewObject.IsPreviewCapable) {
						box.Union (previewObject.ClippingBox);
					}
				}
				return box;
			}
		}

		public bool IsConnected {
			get {
				return mIsConnected;
			}
		}

		public string IsConnectedWhyNot {
			get {
				return Resources.Resources.Connection_Error;
			}
		}


		protected AC_Component (string name, string nickname, string description, string category, string subCategory) : base (name, nickname, description, category, subCategory)
		{
			mVersion = new GH_Version (1, 0, 0);
			// Subscribes to a process-wide manager, so the manager holds a reference to this
			// component until it leaves its document or the document is closed.
			PelbeRenManager.Instance.ConnectionChangedEvent += new PelbeRenChangedDelegate (OnConnectionChangedEvent);
		}

		~AC_Component ()
		{
			PelbeRenManager.Instance.ConnectionChangedEvent -= new PelbeRenChangedDelegate (OnConnectionChangedEvent);
		}

		public override void AddedToDocument (GH_Document document)
		{
			// Removing first stops a component that is added again from being subscribed twice.
			// Removing a freshly built delegate works because C# delegates compare by target and
			// method, not by instance.
			PelbeRenManager.Instance.ConnectionChangedEvent -= new PelbeRenChangedDelegate (OnConnectionChangedEvent);
			PelbeRenManager.Instance.ConnectionChangedEvent += new PelbeRenChangedDelegate (OnConnectionChangedEvent);
			base.AddedToDocument (document);
		}

		public override void RemovedFromDocument (GH_Document document)
		{
			PelbeRenManager.Instance.ConnectionChangedEvent -= new PelbeRenChangedDelegate (OnConnectionChangedEvent);
			base.RemovedFromDocument (document);
		}

		public override void DocumentContextChanged (GH_Document document, GH_DocumentContext context)
		{
			// Closing the document drops the subscription; opening or loading restores it with the
			// same remove-then-add guard.
			if (context == GH_DocumentContext.Close) {
				PelbeRenManager.Instance.ConnectionChangedEvent -= new PelbeRenChangedDelegate (OnConnectionChangedEvent);
			} else if (context == GH_DocumentContext.Open || context == GH_DocumentContext.Loaded) {
				PelbeRenManager.Instance.ConnectionChangedEvent -= new PelbeRenChangedDelegate (OnConnectionChangedEvent);
				PelbeRenManager.Instance.ConnectionChangedEvent += new PelbeRenChangedDelegate (OnConnectionChangedEvent);
			}
			base.DocumentContextChanged (document, context);
		}

		private void OnConnectionChangedEvent (object sender, ConnectionChangedEventArgs args)
		{
			// A reconnect only updates the flag and posts nothing.
			mIsConnected = args.ConnectionState;
			if (!mIsConnected) {
				AddRuntimeMessage (GH_RuntimeMessageLevel.Error, Resources.Resources.Connection_Error);
				// Redraws so the error shows without waiting for a new solution.
				OnDisplayExpired (true);
			}
		}

		protected override void RegisterInputParams (GH_InputParamManager pManager)
		{
			// Input 0, item access, default true; subclasses add their inputs after it, so their
			// indices start at 1.
			pManager.AddBooleanParameter (Resources.Resources.AC_Component_RegisterInputParams_Synchronize, Resources.Resources.AC_Component_RegisterInputParams_Sy, Resources.Resources.AC_Component_RegisterInputParams_, GH_ParamAccess.item, true);
		}

		protected override void RegisterOutputParams (GH_OutputParamManager pManager)
		{
		}

		protected override string HtmlHelp_Source ()
		{
			GH_HtmlFormatter format = new GH_HtmlFormatter (this);
			format.AddRemark (Resources.Resources.AC_Component_HtmlHelp_Source_);
			return base.HtmlHelp_Source () + format.HtmlFormat ();
		}

		protected override void BeforeSolveInstance ()
		{
			// Empties the stored goo before the first SolveInstance call of a solution.
			mElements.ClearData ();
		}

		protected override void SolveInstance (IGH_DataAccess DA)
		{
			// A missing value throws instead of returning, so the calling subclass stops here;
			// AC_ObjectComponent catches this and outputs null.
			if (!DA.GetData (0, ref mTrigger)) {
				throw new Exception (Resources.Resources.AC_Component_SolveInstance_Invalid_Synchronize_parameter_);
			}
		}

		protected override void AfterSolveInstance ()
		{
			// Runs once after all iterations; AllData(true) skips nulls and OfType drops any item
			// that is not IAC_GeometricGoo.
			mElements.AppendRange (Params.Output[0].VolatileData.AllData (true).OfType<IAC_GeometricGoo> ());
		}

		public override void ClearData ()
		{
			// Clearing data for a new solution treats a component marked disconnected as connected
			// again.
			mIsConnected = true;
			base.ClearData ();
		}

		public override void CollectData ()
		{
			// Clear removes the paths as well as the data before the base collects inputs.
			mElements.Clear ();
			base.CollectData ();
		}

		public override bool Write (GH_IWriter writer)
		{
			// Writes the 1.0.0 version under "BaseComponent"; Read reads it back but does not use
			// it.
			writer.SetVersion ("BaseComponent", mVersion);
			return base.Write (writer);
		}

		public override bool Read (GH_IReader reader)
		{
			// The version is read and discarded; a NullReferenceException is ignored, while any
			// other exception propagates before base.Read runs.
			try {
				reader.GetVersion ("BaseComponent");
			} catch (Exception ex) {
				if (ex.GetType () != typeof (NullReferenceException))
					throw;
			}
			return base.Read (reader);
		}

		public void RecomputeSolution ()
		{
			// BeginInvoke posts the expiry to the canvas's UI thread and returns at once, so the
			// recompute happens later, not inside this call.
			Instances.ActiveCanvas.BeginInvoke (new Action (() => {
				ExpireSolutionOnCanvas (true);
			}));
		}

		private void ExpireSolutionOnCanvas (bool recompute)
		{
			ExpireSolution (recompute);
		}
	}
}
