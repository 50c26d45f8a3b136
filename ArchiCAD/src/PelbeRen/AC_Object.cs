/*
 * Goo for a placed library-part object that builds a rotated box preview from the element's
 * position, offset, size and angle, and persists the angle. Reading creates a fresh ObjectManaged
 * holding only the angle. The library-part base then fills the owner and library part into it
 * before the geometric base reads the rest.
 */
using System;
using System.Collections.Generic;
using PelbeRen.Utility;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel.Types;
using Grasshopper;
using Grasshopper.Kernel.Data;
using PelbeRen.Resources;
using Grasshopper.Kernel.Attributes;

using Rhino.Geometry;
using Rhino.DocObjects;

using GrassHopperConnection;


namespace PelbeRen
{
	public sealed class AC_Object: AC_GDLGoo<ObjectManaged>
	{
		public AC_Object ()
		{
		}

		public AC_Object (ObjectManaged elem) : base (elem)
		{
		}

		public AC_Object (AC_Object source) : base (source)
		{
		}


		protected override bool CalculatePreview ()
		{
			var cPosition = Utility.Geometry.Convert_ToGH (Utility.Geometry.Point_ToRI (Value.Position));
			var cOriginalMarker = Utility.Geometry.Convert_ToGH (Utility.Geometry.Point_ToRI (Value.Offset));
			// The preview origin is the position minus the offset in X and Y only; Z comes from
			// the position alone.
			cPosition.X = cPosition.X - cOriginalMarker.X;
			cPosition.Y = cPosition.Y - cOriginalMarker.Y;

			double w, d, h;
			// If converting any of the three sizes fails, there is no preview.
			try {
				w = Utility.Geometry.Convert_ToGH (Value.Width);
				h = Utility.Geometry.Convert_ToGH (Value.Height);
				d = Utility.Geometry.Convert_ToGH (Value.Depth);
			} catch (Exception) {
				return false;
			}

			// A box is built only when all three sizes are positive, with width along X, height
			// along Y and depth along Z. For example, origin (2,3,0) with w=1, h=2, d=3 spans
			// (2,3,0) to (3,5,3).
			if (w > 0 && h > 0 && d > 0) {
				var PMin = new Point3d (cPosition.X, cPosition.Y, cPosition.Z);
				var PMax = new Point3d (cPosition.X + w, cPosition.Y + h, cPosition.Z + d);
				var bBox = new BoundingBox (PMin, PMax);
				var mBox = Brep.CreateFromBox (bBox);

				// Rotates about the vertical axis through the origin corner; a null angle rotates
				// by 0.
				mBox.Rotate (Value.Angle.GetValueOrDefault (), Vector3d.ZAxis, cPosition);

				mPreviewBreps.Add (mBox);
			}

			// True only if at least one preview Brep is present.
			return mPreviewBreps.Count > 0;
		}


		public override IGH_Goo Duplicate ()
		{
			return new AC_Object (this);
		}

		public override string ToString ()
		{
			return Resources.Resources.AC_Object_ToString_Object;
		}

		public override string TypeDescription {
			get {
				return Resources.Resources.AC_Object_ToString_Object;
			}
		}

		public override string TypeName {
			get {
				return Resources.Resources.AC_Object_ToString_Object;
			}
		}

		public override IGH_GeometricGoo DuplicateGeometry ()
		{
			// The clone goes through "as", so a clone that is not ObjectManaged yields an
			// AC_Object with a null value.
			return new AC_Object (Value.CloneForTransform () as ObjectManaged);
		}

		public override bool Read (GH_IReader reader)
		{
			try {
				GH_Version version = reader.GetVersion ("AC_Object");
				if (version.major == 1) {
					double angle = 0;
					// Replaces Value before base.Read so that AC_GDLGoo.Read has an element to
					// fill; a missing angle entry leaves Angle null.
					Value = new ObjectManaged () {
						Angle = reader.TryGetDouble ("AC_Object_Angle", ref angle) ? (double?)angle : null
					};
				}
			} catch (Exception ex) {
				if (ex.GetType () != typeof (NullReferenceException))
					throw;
			}
			return base.Read (reader);
		}

		public override bool Write (GH_IWriter writer)
		{
			if (Value != null) {
				// The entry version follows the element's own version, while Read only restores
				// data for major version 1.
				writer.SetVersion ("AC_Object", new GH_Version (Value.Version.Major, Value.Version.Minor, Value.Version.Revision));
				if (Value.Angle != null) {
					writer.SetDouble ("AC_Object_Angle", Value.Angle.Value);
				}
			}
			return base.Write (writer);
		}
	}
}
