/*
 * Non-generic wrapper that presents any IAC_Shell as one goo value. Most members forward to the
 * wrapped shell and fall back to an empty result when none is set: false, BoundingBox.Empty,
 * Guid.Empty, null, or a fixed resource string. The wrapper is filled through the constructor or
 * CastFrom and read back through Shell. AC_ShellPersistentGeometryParam creates empty wrappers and
 * unwraps them after collecting data. Read and Write do nothing and report success, so the wrapper
 * stores none of its state.
 */
using System;
using System.Collections.Generic;
using PelbeRen.Utility;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Grasshopper;
using Grasshopper.Kernel.Data;
using PelbeRen.Resources;
using Grasshopper.Kernel.Attributes;

using Rhino;
using Rhino.Geometry;
using Rhino.Display;
using Rhino.DocObjects;

using GrassHopperConnection;



namespace PelbeRen
{
	public class AC_ShellGoo: IAC_Shell
	{
		/// <summary>
		/// Null means empty, and every member that uses it checks for null before forwarding.
		/// </summary>
		private IAC_Shell mShell;

		public bool IsValid {
			get {
				return mShell != null && mShell.IsValid;
			}
		}

		public string IsValidWhyNot {
			get {
				return mShell != null ? mShell.IsValidWhyNot : Resources.Resources.AC_ShellGoo_IsValidWhyNot_Shell_data_is_null_;
			}
		}

		public string TypeName {
			get {
				return mShell != null ? mShell.TypeName : Resources.Resources.AC_ShellGoo_ToString_Shell;
			}
		}

		public string TypeDescription {
			get {
				return mShell != null ? mShell.TypeDescription : Resources.Resources.AC_ShellGoo_ToString_Shell;
			}
		}

		public IGenericElementManaged Element {
			get {
				return mShell != null ? mShell.Element : null;
			}

			// Setters are ignored while the wrapper is empty.
			set {
				if (mShell == null)
					return;
				mShell.Element = value;
			}
		}

		public BoundingBox Boundingbox {
			get {
				return mShell != null ? mShell.Boundingbox : BoundingBox.Empty;
			}
		}

		public BoundingBox ClippingBox {
			get {
				return mShell != null ? mShell.ClippingBox : BoundingBox.Empty;
			}
		}

		public Guid ReferenceID {
			get {
				return mShell != null ? mShell.ReferenceID : Guid.Empty;
			}

			set {
				if (mShell == null)
					return;
				mShell.ReferenceID = value;
			}
		}

		public bool IsReferencedGeometry {
			get {
				return mShell != null && mShell.IsReferencedGeometry;
			}
		}

		public bool IsGeometryLoaded {
			get {
				return mShell != null && mShell.IsGeometryLoaded;
			}
		}

		public DisplayMaterial DisplayMaterial {
			get {
				return mShell != null ? mShell.DisplayMaterial : null;
			}
		}

		public List<Mesh> PreviewMeshes {
			get {
				return mShell != null ? mShell.PreviewMeshes : null;
			}
		}

		public List<Brep> PreviewBreps {
			get {
				return mShell != null ? mShell.PreviewBreps : null;
			}
		}

		public List<Curve> PreviewCurves {
			get {
				return mShell != null ? mShell.PreviewCurves : null;
			}
		}

		public IAC_Shell Shell {
			get {
				return mShell;
			}
		}

		public AC_ShellGoo ()
		{
			mShell = null;
		}

		public AC_ShellGoo (IAC_Shell shell)
		{
			mShell = shell;
		}

		public BoundingBox GetBoundingBox (Transform xform)
		{
			return mShell != null ? mShell.GetBoundingBox (xform) : BoundingBox.Empty;
		}

		public bool BakeGeometry (RhinoDoc doc, ObjectAttributes att, out Guid objGuid)
		{
			objGuid = Guid.Empty;

			// An empty wrapper bakes nothing but reports success, with objGuid left as Guid.Empty.
			if (mShell == null)
				return true;

			return mShell.BakeGeometry (doc, att, out objGuid);
		}

		public bool CastFrom (object source)
		{
			// Any IAC_Shell is accepted and stored as is, replacing the previous one; this
			// includes another AC_ShellGoo, which then ends up wrapped in turn.
			if (source is IAC_Shell) {
				mShell = (IAC_Shell)source;
				return true;
			} else {
				return false;
			}
		}

		public bool CastTo<T> (out T target)
		{
			// Casting out is never supported.
			target = default (T);
			return false;
		}

		public void ClearCaches ()
		{
			if (mShell == null)
				return;
			mShell.ClearCaches ();
		}

		public void DrawViewportWires (Grasshopper.Kernel.GH_PreviewWireArgs args)
		{
			if (mShell == null)
				return;
			mShell.DrawViewportWires (args);
		}

		public void DrawViewportMeshes (Grasshopper.Kernel.GH_PreviewMeshArgs args)
		{
			if (mShell == null)
				return;
			mShell.DrawViewportMeshes (args);
		}

		public IGH_Goo Duplicate ()
		{
			// Returns whatever the wrapped shell's DuplicateGeometry returns, not a new wrapper;
			// an empty wrapper yields a new empty wrapper.
			return DuplicateGeometry ();
		}

		public IGH_GeometricGoo DuplicateGeometry ()
		{
			return mShell != null ? mShell.DuplicateGeometry () : new AC_ShellGoo ();
		}

		public IGH_GooProxy EmitProxy ()
		{
			return null;
		}

		public void CreatePreview ()
		{
			if (mShell == null)
				return;
			mShell.CreatePreview ();
		}

		public bool LoadGeometry ()
		{
			return mShell != null && mShell.LoadGeometry ();
		}

		public bool LoadGeometry (RhinoDoc doc)
		{
			return mShell != null && mShell.LoadGeometry (doc);
		}

		public IGH_GeometricGoo Morph (SpaceMorph xmorph)
		{
			// Morph and Transform give null on an empty wrapper instead of a copy.
			return mShell != null ? mShell.Morph (xmorph) : null;
		}

		public object ScriptVariable ()
		{
			return mShell != null ? mShell.ScriptVariable () : null;
		}

		public IGH_GeometricGoo Transform (Transform xform)
		{
			return mShell != null ? mShell.Transform (xform) : null;
		}

		public bool Read (GH_IReader reader)
		{
			// Nothing is read, so a shell is never restored from a file.
			return true;
		}

		public bool Write (GH_IWriter writer)
		{
			return true;
		}
	}
}
