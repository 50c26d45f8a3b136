/*
 * Wraps an element as Grasshopper geometry by keeping preview breps, meshes and curves derived
 * from it, along with an optional display material. CreatePreview fills these lists under a lock:
 * it clears them, builds the material from the element's colours, asks the subclass through
 * CalculatePreview to add geometry, then meshes every brep. The bounding box, viewport drawing and
 * baking all read the same lists, so they show nothing until CreatePreview has run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using GrassHopperConnection;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.DocObjects;
using Rhino.Display;
using Rhino.Geometry;

namespace PelbeRen
{
	public abstract class AC_GeometricGoo<T> : GH_GeometricGoo<T>, IAC_GeometricGoo where T : class, IGenericElementManaged
	{
		private readonly object mPreviewLock = new object ();
		protected readonly List<Mesh> mPreviewMeshes = new List<Mesh>();
		protected readonly List<Brep> mPreviewBreps = new List<Brep>();
		protected readonly List<Curve> mPreviewCurves = new List<Curve>();
		private DisplayMaterial mPreviewdisplayMaterial;

		protected abstract bool CalculatePreview ();

		public override BoundingBox Boundingbox
		{
			get
			{
				// The box is built from breps and curves only, so geometry held only as meshes
				// does not widen it.
				var r = BoundingBox.Empty;
				mPreviewBreps.ForEach (delegate (Brep brep) {
					r.Union (brep.GetBoundingBox (false));
				});
				mPreviewCurves.ForEach (delegate (Curve curve) {
					r.Union (curve.GetBoundingBox (false));
				});
				return r;
			}
		}

		public BoundingBox ClippingBox => Boundingbox;

		public override bool IsGeometryLoaded => m_value != null;
		public override bool IsValid => Value != null;

		public DisplayMaterial DisplayMaterial => mPreviewdisplayMaterial;

		public List<Mesh> PreviewMeshes => mPreviewMeshes;

		public List<Brep> PreviewBreps => mPreviewBreps;

		public List<Curve> PreviewCurves => mPreviewCurves;

		public IGenericElementManaged Element { get => Value; set => Value = (T) value; }

		protected AC_GeometricGoo()
		{
		}

		protected AC_GeometricGoo (T elem) : base (elem)
		{
		}

		/// <summary>
		/// The copy takes the source's list instances rather than new lists, so clearing or
		/// refilling the preview on one object changes the other too.
		/// </summary>
		protected AC_GeometricGoo (AC_GeometricGoo<T> source)
		{
			mPreviewBreps = source.mPreviewBreps;
			mPreviewMeshes = source.mPreviewMeshes;
			mPreviewCurves = source.mPreviewCurves;
			mPreviewdisplayMaterial = source.mPreviewdisplayMaterial;
			Value = source.Value;
		}

		/// <summary>
		/// The transform is ignored and the untransformed box is returned.
		/// </summary>
		public override BoundingBox GetBoundingBox (Transform xform)
		{
			return Boundingbox;
		}

		public override string ToString()
		{
			return string.Empty;
		}

		/// <summary>
		/// objGuid ends up holding the id of the last object added, or Guid.Empty when every list
		/// is empty, and the method returns true in every case.
		/// </summary>
		public bool BakeGeometry(RhinoDoc doc, ObjectAttributes att, out Guid objGuid)
		{
			objGuid = Guid.Empty;
			foreach (var mPreviewBrep in mPreviewBreps) {
				objGuid = doc.Objects.AddBrep (mPreviewBrep, att);
			}
			foreach (var curve in mPreviewCurves) {
				objGuid = doc.Objects.AddCurve (curve, att);
			}
			// Meshes are baked only when the runtime type is exactly AC_Mesh; for other types they
			// stay preview-only.
			if (GetType () == typeof(AC_Mesh)) {
				foreach (var mPreviewMesh in mPreviewMeshes) {
					objGuid = doc.Objects.AddMesh (mPreviewMesh, att);
				}
			}
			return true;
		}

		public void DrawViewportMeshes (GH_PreviewMeshArgs args)
		{
			mPreviewMeshes.ForEach (delegate (Mesh mesh) {
				args.Pipeline.DrawMeshShaded (mesh, args.Material);
			});
		}

		public void DrawViewportWires (GH_PreviewWireArgs args)
		{
			mPreviewCurves.ForEach (delegate (Curve curve) {
				args.Pipeline.DrawCurve (curve, args.Color);
			});
		}

		public override object ScriptVariable()
		{
			return Value;
		}

		public void CreatePreview()
		{
			// The lock keeps two concurrent rebuilds from interleaving their Clear and Add calls
			// on the shared lists.
			lock (mPreviewLock) {
				mPreviewBreps.Clear ();
				mPreviewMeshes.Clear ();
				mPreviewCurves.Clear ();
				if (!Value.HasPreview) return;
				{
					// When this branch is skipped, the material from an earlier call is kept.
					if (Value is IDisplayMaterial managed && Value.StructureType == ModelElemStructureType.Object) {
						try {
							// A null colour becomes Color.Empty, and the raw values are scaled,
							// for example Transparency 50 gives 0.5 and Shine 5000 gives 0.5.
							mPreviewdisplayMaterial = new DisplayMaterial {
								Diffuse = managed.SurfaceColor ?? Color.Empty,
								Specular = managed.SpecularColor ?? Color.Empty,
								Ambient = Color.Black,
								Emission = managed.EmissionColor ?? Color.Empty,
								Shine = managed.Shine / 10000.0,
								Transparency = managed.Transparency / 100.0
							};
						}
						catch (Exception) {
							mPreviewdisplayMaterial = null;
						}
					}

					// On failure, everything the subclass added is cleared, so the preview is
					// empty rather than partial.
					if (!CalculatePreview ()) {
						mPreviewBreps.Clear ();
						mPreviewMeshes.Clear ();
						mPreviewCurves.Clear();
						return;
					}
					// Meshes from each brep are added after any meshes the subclass put in
					// directly, so both kinds are shaded.
					foreach (var brep in mPreviewBreps) {
						var meshes = Mesh.CreateFromBrep (brep, MeshingParameters.Smooth);
						if (meshes != null) {
							mPreviewMeshes.AddRange (meshes);
						}
					}
				}
			}
		}

		public override bool Read (GH_IO.Serialization.GH_IReader reader)
		{
			try {
				// Only version 1 data carries the three element keys; other versions go straight
				// to base.Read.
				var major = reader.GetVersion ("AC_Base").major;
				if (major == 1) {
					Value.ComponentGuid = reader.GetString ("AC_ComponentGuid");
					Value.ACElementGuid = reader.GetString ("AC_ACElementGuid");
					Value.Index = reader.GetInt32 ("AC_Index");
				}
			}
			catch (Exception e) {
				// A NullReferenceException, for example when Value is still null, is swallowed;
				// any other exception is rethrown.
				if (e.GetType () != typeof(NullReferenceException)) {
					throw;
				}
			}
			return base.Read (reader);
		}
	}
}
