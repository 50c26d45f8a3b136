/*
 * Persistent parameter for ARCHICAD points. After volatile data is collected, it asks ARCHICAD for
 * hotspot coordinates and hands them to the parent parameter as AC_Point values, or hands on the
 * error message if anything fails.
 */
using System;

using GH_IO.Serialization;
using Grasshopper.Kernel;
using Rhino.Geometry;
using System.Drawing;
using Rhino;
using System.Windows.Forms;
using ArchiCAD.Resources;
using System.Collections.Generic;
using System.Linq;

namespace ArchiCAD.PersistentParams
{
    public sealed class AC_Point : AC_PersistentParam<Types.AC_Point>
	{
		#region Construction

		public AC_Point() : base(Resources.Resources.PointParamType_ToString_Point, 
								 Resources.Resources.PointParameter_PointParameter_Pt,
								 Resources.Resources.PointParameter_PointParameter_Contains_a_collection_of_three_dimensional_ARCHICAD_point_coordinates_,
								 Resources.Resources.AC_ARCHICAD, 
								 Resources.Resources.AC_Parameters) {}

		#endregion

		#region Properties
		protected override Bitmap Icon				{ get { return ImageResources.ACPoint; } }
		public override Guid ComponentGuid			{ get { return new Guid("{3088C7B9-1C82-4316-8932-956879807557}"); } }

		#endregion

		/// <summary>
		/// Backed by mHidden; setting it has no other effect.
		/// </summary>
		public bool Hidden
		{
			get { return mHidden; }
			set { mHidden = value; }
		}

		#region Baking
		public bool IsBakeCapable			{ get { return true; } }
		#endregion

		#region Previewing
		public bool IsPreviewCapable		{ get { return true; } }
		#endregion

		protected override void Menu_AppendManageCollection(ToolStripDropDown menu) {}

		/// <summary>
		/// As an async void method, it returns to its caller at the first await that doesn't finish
		/// at once, so the points arrive after the caller has moved on.
		/// </summary>
		async void OnVolatileDataCollected()
		{
			base.OnVolatileDataCollected();

            var service = new ArchiCAD.Communication.FunctionForCoordinate3D();
            var func = new ArchiCAD.Communication.Command_GetHotspotsFromGeo3dOrCoord3d();
            var parameters = new ArchiCAD.Communication.Command_GetHotspotsFromGeo3dOrCoord3dParameters();

            try
            {
                // Cast throws if an element is not an API_Coord3D, and that error and any failure
                // of the request both land in the catch.
                var points = (await service.Ask_For_GeometriesAndPropertiesComplex(func, parameters)).Coord3ds.Cast<Explicit_Structs.API_Coord3D>().ToList();
                // Coordinates are copied as they are, so (1, 2, 3) becomes Point3d(1, 2, 3).
                var list = points.ConvertAll(p => new global::ArchiCAD.Types.AC_Point((new Point3d(p.x, p.y, p.z))));
				AddToParentParam(list);
            }
            catch (Exception e)
            {
				// Passes the error text on as a one-item list in place of the points.
				List<object> errorValue = new List<object>();
				errorValue.Add(e.Message);
				AddToParentParam(errorValue);
            }
        }
	}

}
