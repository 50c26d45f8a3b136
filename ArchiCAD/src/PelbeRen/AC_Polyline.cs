/*
 * Wraps an ARCHICAD polyline record (PolyLineInfoManaged) as Grasshopper geometric data so it can
 * be previewed, cast to a Rhino curve, transformed and saved. Preview, cast and transform each
 * rebuild a Rhino curve from Value.Polyline when they are called. Transform then converts the
 * changed curve back and overwrites Value.Polyline. Write and Read must use the same chunk and key
 * names, and Read only rebuilds Value when the stored major version is 1.
 */
using System;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.Geometry;
using GH_IO.Serialization;
using GH_IO.Types;
using GrassHopperConnection;
using PelbeRen.ArchiCADAttributes;
using PelbeRen;
using PelbeRen.Resources;
using Grasshopper.Kernel;

namespace PelbeRen
{
	/// <summary>
	/// Grasshopper Goo class wrapping *AC_Polyline*
	/// </summary>
	public sealed class AC_Polyline : AC_GeometricGoo<PolyLineInfoManaged>
	{

		public AC_Polyline() { }

		public AC_Polyline ( PolyLineInfoManaged elem ) : base ( elem ) { }

		public AC_Polyline ( AC_Polyline source ) : base ( source ) { }

		#region AC_GeometricGoo Overrides
		protected override bool CalculatePreview ()
		{
			// Adds at most one curve to mPreviewCurves. An invalid conversion leaves the list as
			// it was, so the result tells whether any preview curve exists.
			var previewCurve = Utility.Geometry.CreateCurve ( this.Value.Polyline );

			if (previewCurve.IsValid)
			{
				this.mPreviewCurves.Add ( previewCurve );
			}

			return this.mPreviewCurves.Count > 0;
		}
		#endregion AC_GeometricGoo Overrides

		#region IGH_Goo
		public override IGH_Goo Duplicate () {
			return new AC_Polyline ( this );
		}

		public override string ToString () {
			return Resources.Resources.AC_Polyline_ToString__2D_Curve;
		}

		public override string TypeDescription => Resources.Resources.AC_Polyline_TypeDescription_Contains_a_collection_of_plane_ARCHICAD_curves;

		public override string TypeName => Resources.Resources.AC_Polyline_ToString__2D_Curve;
		
		public override bool CastTo<T> ( ref T target ) {
			// Succeeds for any T that a GH_Curve can be assigned to, for example GH_Curve,
			// IGH_GeometricGoo or object. Any other target type returns false and leaves target
			// untouched.
			if (typeof ( T ).IsAssignableFrom ( typeof ( GH_Curve ) )) {
				target = ( T ) ( object ) new GH_Curve ( Utility.Geometry.CreateCurve ( Value.Polyline ) );

				return true;
			}
			return false;
		}



		public override bool Write ( GH_IWriter writer )
		{
			if (this.Value != null)
			{
				// The stored version is taken from the wrapped value, so the major number that
				// Read switches on is whatever Value.Version reports here.
				writer.SetVersion ( nameof ( AC_Polyline ), new GH_Version ( this.Value.Version.Major, this.Value.Version.Minor, this.Value.Version.Revision ) );

				var viewPointContainer = new ViewPointParameterType ( this.Value.NavigatorItem );
				viewPointContainer.Write ( writer.CreateChunk ( "AC_Polyline_ViewPoint" ) );

				Utility.IO.Write ( writer.CreateChunk ( "AC_Polyline_Polyline" ), this.Value.Polyline );

				var penContainer = new AC_Pen ( this.Value.Pen );

				penContainer.Write ( writer.CreateChunk ( "AC_Polyline_Pen" ) );

				var lineTypeContainer = new AC_LineType ( this.Value.LineType );

				lineTypeContainer.Write ( writer.CreateChunk ( "AC_Polyline_LineType" ) );

				// Written only when set. Read uses TryGetInt32, so a missing key comes back as
				// null rather than 0.
				if (this.Value.LineCategory != null)
				{
					writer.SetInt32 ( "AC_Polyline_LineCategory", this.Value.LineCategory.Value );
				}
			}

			// Base data is written even when Value is null; in that case no polyline chunks or
			// keys exist in the archive.
			return base.Write ( writer );
		}

		public override bool Read ( GH_IReader reader )
		{
			try
			{
				var version = reader.GetVersion ( nameof ( AC_Polyline ) );

				// Any other major version skips this block without touching Value, and only the
				// base data is read.
				switch (version.major)
				{
					case 1:
						var viewPointContainer = new ViewPointParameterType ();
						viewPointContainer.Read ( reader.FindChunk ( "AC_Polyline_ViewPoint" ) );

						int temp = 0;

						// Value is assigned before the pen and line type chunks are read. If one
						// of those later reads throws a NullReferenceException, which the catch
						// tolerates, the polyline, line category and viewpoint loaded here are
						// kept. The stored int category is narrowed to short.
						this.Value = new PolyLineInfoManaged
						{
							Polyline    = Utility.IO.Read<PolyLineManaged> ( reader.FindChunk ( "AC_Polyline_Polyline" ) ),
							LineCategory = reader.TryGetInt32 ( "AC_Polyline_LineCategory", ref temp ) ? ( short? ) temp : null,
							NavigatorItem = viewPointContainer.Value
						};

						var penContainer = new AC_Pen ();
						penContainer.Read ( reader.FindChunk ( "AC_Polyline_Pen" ) );
						this.Value.Pen = penContainer.Value;

						var lineTypeContainer = new AC_LineType ();
						lineTypeContainer.Read ( reader.FindChunk ( "AC_Polyline_LineType" ) );
						this.Value.LineType = lineTypeContainer.Value;
						break;
				}
			}
			catch (Exception exc)
			{
				if (exc.GetType () != typeof ( NullReferenceException )) {	// Backwards compatibility - broke on .Pen
					throw;
				}
			}

			return base.Read ( reader );
		}

		public override IGH_GeometricGoo DuplicateGeometry () {
			// Unlike Duplicate, which goes through the copy constructor, this wraps the object
			// returned by Value.CloneForTransform.
			return new AC_Polyline ( ( PolyLineInfoManaged ) Value.CloneForTransform () );
		}

		#region TRANSFORMATION
		public override IGH_GeometricGoo Transform ( Transform xform )
		{
			// Changes this instance in place and returns it. If the Rhino transform fails, or the
			// result is not planar within the active document's absolute tolerance, Value.Polyline
			// keeps its old geometry.
			var resultCurve = Utility.CreateCurveFromPolyLine ( this.Value.Polyline );

			if (resultCurve.Transform ( xform ) && resultCurve.IsPlanar ( RhinoDoc.ActiveDoc.ModelAbsoluteTolerance )) {
				this.Value.Polyline = Utility.Geometry.CreatePolyline ( resultCurve );
			}

			return this;
		}
		#endregion
		#endregion IGH_Goo
	}
}
