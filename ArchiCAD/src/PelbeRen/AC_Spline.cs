/*
 * Wraps an ARCHICAD spline record (SplineInfoManaged) as Grasshopper geometric data with preview,
 * cast to a Rhino curve, transform, and save and load. Every geometry path goes through
 * Utility.Geometry: CreateCurve turns Value.Spline into a Rhino curve, and CreateSpline turns a
 * transformed curve back. Write stores the viewpoint, spline, pen and line type as chunks. The
 * closed, Bezier and line category values are stored as keys only when they are set. Read restores
 * them all when the stored major version is 1.
 */
using System;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.Geometry;
using GrassHopperConnection;
using GH_IO.Serialization;
using PelbeRen.ArchiCADAttributes;
using PelbeRen;
using GH_IO.Types;
using Grasshopper.Kernel;

namespace PelbeRen
{
	/// <summary>
	/// Grasshopper Goo class wrapping AC_Spline
	/// </summary>
	public sealed class AC_Spline : AC_GeometricGoo<SplineInfoManaged>
	{

		public AC_Spline () { }

		public AC_Spline ( SplineInfoManaged elem ) : base ( elem ) { }

		public AC_Spline ( AC_Spline source ) : base ( source ) { }

		#region AC_GeometricGoo Overrides
		protected override bool CalculatePreview ()
		{
			// Adds at most one curve to mPreviewCurves, so the result is false when the spline
			// does not convert to a valid curve.
			var previewCurve = Utility.Geometry.CreateCurve ( this.Value.Spline );

			if (previewCurve.IsValid) {
				this.mPreviewCurves.Add ( previewCurve );
			}

			return this.mPreviewCurves.Count > 0;
		}
		#endregion AC_GeometricGoo Overrides

		#region IGH_Goo
		public override IGH_Goo Duplicate () {
			return new AC_Spline ( this );
		}

		public override string ToString () {
			return Resources.Resources.AC_Spline_ToString_Spline;
		}

		public override string TypeDescription => Resources.Resources.AC_Spline_TypeDescription_Contains_a_collection_of_plane_ARCHICAD_splines;

		public override string TypeName => Resources.Resources.AC_Spline_ToString_Spline;

		public override bool CastTo<T> ( ref T target )
		{
			// Unlike the polyline cast, the curve is checked first. An invalid conversion returns
			// false even when T would accept a GH_Curve.
			if (typeof ( T ).IsAssignableFrom ( typeof ( GH_Curve ) ))
			{
				var resultCurve = Utility.Geometry.CreateCurve ( this.Value.Spline );
				if (resultCurve.IsValid)
				{
					target = ( T ) ( object ) new GH_Curve ( ( Curve ) resultCurve );
					return true;
				}
			}
			return false;
		}

		public override bool Write ( GH_IWriter writer )
		{
			if (this.Value != null)
			{
				writer.SetVersion ( nameof ( AC_Spline ), new GH_Version ( this.Value.Version.Major, this.Value.Version.Minor, this.Value.Version.Revision ) );

				var viewPointContainer = new ViewPointParameterType ( this.Value.NavigatorItem );
				// Chunk names here must match those read back below. The viewpoint chunk is
				// AC_Spline_NavItem, not the polyline's AC_Polyline_ViewPoint.
				viewPointContainer.Write ( writer.CreateChunk ( "AC_Spline_NavItem" ) );

				Utility.IO.Write ( writer.CreateChunk ( "AC_Spline_Spline" ), this.Value.Spline );

				var penContainer = new AC_Pen ( this.Value.Pen );
                
				penContainer.Write ( writer.CreateChunk ( "AC_Spline_Pen" ) );

				var lineTypeContainer = new AC_LineType ( this.Value.LineType );

				lineTypeContainer.Write ( writer.CreateChunk ( "AC_Spline_LineType" ) );

				// Each nullable flag is written only when it has a value. Read maps a missing key
				// back to null, so null, true and false all survive a round trip.
				if(this.Value.IsClosed != null) {
					writer.SetBoolean ( "AC_Spline_IsClosed", ( bool ) this.Value.IsClosed );
				}
				if(this.Value.IsBezier != null) {
					writer.SetBoolean ( "AC_Spline_IsBezier", ( bool ) this.Value.IsBezier );
				}
				if(this.Value.LineCategory != null) {
					writer.SetInt32 ( "AC_Spline_LineCategory", ( int ) this.Value.LineCategory );
				}
			}

			return base.Write ( writer );
		}

		public override bool Read ( GH_IReader reader )
		{
			try
			{
				var version = reader.GetVersion ( nameof ( AC_Spline ) );

				// Only major 1 is handled. Other versions leave Value as it was and read just the
				// base data.
				switch (version.major)
				{
					case 1:
						var viewPointContainer = new ViewPointParameterType ();
						viewPointContainer.Read ( reader.FindChunk ( "AC_Spline_NavItem" ) );

						// These defaults only fill the ref arguments. A key that TryGet cannot
						// find yields null, not these values.
						bool isClosed = false;
						bool isBezier = false;
						int lineCategory = 0;

						// Value is set before the pen and line type are read. If either read
						// throws a NullReferenceException that the catch tolerates, the spline,
						// viewpoint and flags already loaded are kept. The stored int category is
						// narrowed to short.
						this.Value = new SplineInfoManaged
						{
							Spline        = Utility.IO.Read<SplineManaged> ( reader.FindChunk ( "AC_Spline_Spline" ) ),
							NavigatorItem = viewPointContainer.Value,
							IsClosed      = reader.TryGetBoolean ( "AC_Spline_IsClosed", ref isClosed ) ? ( bool? ) isClosed : null,
							IsBezier      = reader.TryGetBoolean ( "AC_Spline_IsBezier", ref isBezier ) ? ( bool? ) isBezier : null,
							LineCategory  = reader.TryGetInt32 ( "AC_Spline_LineCategory", ref lineCategory ) ? ( short? ) lineCategory : null,
						};

						var penContainer = new AC_Pen ();
						penContainer.Read ( reader.FindChunk ( "AC_Spline_Pen" ) );
						this.Value.Pen = penContainer.Value;

						var lineTypeContainer = new AC_LineType ();
						lineTypeContainer.Read ( reader.FindChunk ( "AC_Spline_LineType" ) );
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
			// Wraps the object returned by CloneForTransform rather than going through the copy
			// constructor used by Duplicate.
			return new AC_Spline ( ( SplineInfoManaged ) Value.CloneForTransform () );
		}

		#region TRANSFORMATION
		public override IGH_GeometricGoo Transform ( Transform xform )
		{
			// Works in place and returns this. The spline is replaced only if the Rhino transform
			// succeeds and the result is planar within the active document's absolute tolerance;
			// otherwise it keeps its old geometry.
			var resultCurve = Utility.Geometry.CreateCurve ( this.Value.Spline );

			if (resultCurve.Transform ( xform ) && resultCurve.IsPlanar ( RhinoDoc.ActiveDoc.ModelAbsoluteTolerance )) {
				this.Value.Spline = Utility.Geometry.CreateSpline ( resultCurve );
			}

			return this;
		}
		#endregion
		#endregion IGH_Goo
	}
}
