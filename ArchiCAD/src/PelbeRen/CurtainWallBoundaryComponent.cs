/*
 * Grasshopper component that turns a closed planar curve and a point marking the external side
 * into a CurtainWallManaged element. SolveInstance fits a frame to the curve's plane with a
 * horizontal X direction. It takes the lower edge of the curve's extent as the reference line and
 * the remaining extent as the Domain height. It converts both to ARCHICAD polylines and sets
 * IsFlipped from the point's side. Any failure yields an error message and a null output.
 */
using System;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel;
using GrassHopperConnection;

namespace PelbeRen
{
	public sealed class CurtainWallBoundaryComponent : AC_Component
	{
		protected override System.Drawing.Bitmap Icon
		{
			get { return PelbeRen.Resources.Resources.CWBoundary; }
		}

		public override Guid ComponentGuid
		{
			get { return new Guid("{5C391AEA-D1A9-444C-A11C-F80DB1454C46}"); }
		}

		readonly GH_Version mVersion = new GH_Version(1, 0, 0);

		public CurtainWallBoundaryComponent(): base(PelbeRen.Resources.Resources.CurtainWallBoundaryComponent_CurtainWallBoundaryComponent_Curtain_Wall_Boundary,
			PelbeRen.Resources.Resources.CurtainWallBoundaryComponent_CurtainWallBoundaryComponent_CWB,
			PelbeRen.Resources.Resources.CurtainWallBoundaryComponent_CurtainWallBoundaryComponent_Create_an_ARCHICAD_Curtain_Wall_defined_by_a_Boundary_Curve_, 
			PelbeRen.Resources.Resources.AC_ARCHICAD, 
			PelbeRen.Resources.Resources.AC_Design)
		{
			return;
		}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			base.RegisterInputParams(pManager);
			
			pManager.AddCurveParameter(PelbeRen.Resources.Resources.CurtainWallBoundaryComponent_RegisterInputParams_Boundary, PelbeRen.Resources.Resources.CurtainWallBoundaryComponent_RegisterInputParams_C, PelbeRen.Resources.Resources.CurtainWallBoundaryComponent_RegisterInputParams_Boundary_of_ARCHICAD_Curtain_Wall_, GH_ParamAccess.item);
			pManager.AddPointParameter(PelbeRen.Resources.Resources.CurtainWallBoundaryComponent_RegisterInputParams_External_Side, PelbeRen.Resources.Resources.CurtainWallBoundaryComponent_RegisterInputParams_E, PelbeRen.Resources.Resources.CurtainWallBoundaryComponent_RegisterInputParams_External_Side_of_ARCHICAD_Curtain_Wall_, GH_ParamAccess.item);
			pManager.AddParameter(new PelbeRen.ArchiCADSettings.AC_CurtainWallSettingsParam()
			{
				Name = PelbeRen.Resources.Resources.CurtainWallBoundaryComponent_RegisterInputParams_CW_Settings,
				NickName = PelbeRen.Resources.Resources.CurtainWallBoundaryComponent_RegisterInputParams_S,
				Description = PelbeRen.Resources.Resources.CurtainWallBoundaryComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_,
				Optional = true
			});
		}
		
		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			pManager.AddParameter(new AC_CurtainWallParam());
		}
		
		protected override void SolveInstance(IGH_DataAccess DA)
		{
			try
			{
				// Indices 1 to 3 are the boundary, external point and settings registered after
				// the base class inputs.
				base.SolveInstance(DA);

				Grasshopper.Kernel.Types.GH_Curve c = null;
				DA.GetData(1, ref c);

				Grasshopper.Kernel.Types.GH_Point point = null;

				DA.GetData(2, ref point);

				if (c != null && point != null)
				{
					var plane = Rhino.Geometry.Plane.Unset;

					if (!c.Value.IsClosed || !c.Value.TryGetPlane(out plane, Rhino.RhinoDoc.ActiveDoc.ModelAbsoluteTolerance))
					{
						throw new Exception(PelbeRen.Resources.Resources.CurtainWallBoundaryComponent_SolveInstance_Invalid_Boundary_Curve_Value__it_must_be_a_closed_planar_curve_);
					}

					var ext = Rhino.Geometry.Point3d.Unset;

					// A point within 1e-12 of the curve's plane marks no side, so ext becomes
					// (0,0,−1). This skips the remap below and makes IsFlipped true.
					if (Math.Abs(plane.DistanceTo(point.Value)) < 1e-12)
					{
						AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, PelbeRen.Resources.Resources.CurtainWallBoundaryComponent_SolveInstance_External_Side_Point_is_in_the_Plane_of_the_curve__Using_the_normal_of_the_Curve__to_determine_the_direction_of_the_external_side_);
						ext = new Rhino.Geometry.Point3d(0, 0, -1);
					}

					// direction is a horizontal vector in the curve's plane. A vertical plane
					// turns its normal in XY, so normal (0,1,0) gives (1,0,0). A horizontal plane
					// uses world X. Otherwise, the normal crossed with its horizontal projection
					// is horizontal.
					var direction = Rhino.Geometry.Vector3d.Unset;

					if (Math.Abs(plane.ZAxis.Z) < 1e-12)
					{
						direction.X = plane.ZAxis.Y;
						direction.Y = -plane.ZAxis.X;
						direction.Z = 0;
					}
					else if (1 - Math.Abs(plane.ZAxis.Z) < 1e-12)
					{
						direction.X = 1;
						direction.Y = 0;
						direction.Z = 0;
					}
					else
					{
						var tmp = new Rhino.Geometry.Vector3d(plane.ZAxis);
						tmp.Z = 0;

						direction = Rhino.Geometry.Vector3d.CrossProduct(plane.ZAxis, tmp);
					}

					var verticle = Rhino.Geometry.Vector3d.CrossProduct(plane.ZAxis, direction);

					plane = new Rhino.Geometry.Plane(c.Value.PointAtStart, direction, verticle);

					var bb = c.Value.GetBoundingBox(plane);

					var min = new Rhino.Geometry.Point3d(bb.Min);
					var max = new Rhino.Geometry.Point3d(bb.Max);

					min.Transform(Rhino.Geometry.Transform.ChangeBasis(plane, Rhino.Geometry.Plane.WorldXY));
					max.Transform(Rhino.Geometry.Transform.ChangeBasis(plane, Rhino.Geometry.Plane.WorldXY));

					// After the swap, min is the corner with the smaller Z, and it becomes the
					// reference line's start.
					if (max.Z < min.Z)
					{
						var tmp = max;
						max = min;
						min = tmp;
					}

					var refLine = min;

					// ex is min carried along direction to max's position on that axis, so
					// refLine→ex runs horizontally. The distance ex→max, measured as width,
					// becomes the Domain.
					var ex = new Rhino.Geometry.Plane(max, direction).ClosestPoint(min);

					plane = new Rhino.Geometry.Plane(refLine, ex - refLine, verticle);


					double width = ex.DistanceTo(max);

					GrassHopperConnection.PolyLine2DManaged polyline = null;
					var res = Utility.ConvertCurve(c.Value, Rhino.Geometry.Vector3d.Unset, ref plane, out polyline);

					if (res != PelbeRen.Resources.Resources.Utility_ConvertCurve_OK)
					{
						throw new Exception(PelbeRen.Resources.Resources.CurtainWallBoundaryComponent_SolveInstance_Error_during_Curve_Conversion__ + res);
					}

					// pl's X runs along the reference line. For an orthonormal plane, X × (−N)
					// equals plane's Y axis, so pl's normal points up the wall, the direction the
					// preview extrudes the Domain.
					var pl = new Rhino.Geometry.Plane(refLine, plane.XAxis, -plane.Normal);

					GrassHopperConnection.PolyLine2DManaged pLine = null;
					res = Utility.ConvertOpenCurve(new Rhino.Geometry.LineCurve(refLine, ex), Rhino.Geometry.Vector3d.Unset, ref pl, out pLine);

					if (res != PelbeRen.Resources.Resources.Utility_ConvertCurve_OK)
					{
						throw new Exception(PelbeRen.Resources.Resources.CurtainWallBoundaryComponent_SolveInstance_Internal_Error_during_RefLine_generation__ + res);
					}


					// The point's local Z is its signed distance from the wall, and a negative
					// value sets IsFlipped.
					if (ext == Rhino.Geometry.Point3d.Unset)
						plane.RemapToPlaneSpace(point.Value, out ext);

					var gen = new CurtainWallManaged
					{
						ComponentGuid = InstanceGuid.ToString(),
						ACElementGuid = string.Empty,
						Index = RunCount,
						Domain = new ManagedInterval<double>(0, UnitConverter.ConvertFromGrassHopper2AC(width)),
						RefLine = pLine,
						BasePlane = Utility.Rhino2ACPlane(pl),
						IsFlipped = ext.Z < 0
					};

					var settingsParam = new PelbeRen.ArchiCADSettings.AC_CurtainWallSettings();

					if (DA.GetData(3, ref settingsParam))
					{
						settingsParam.Value.FillElem(gen);
					}
					
					// Contour is set after FillElem, so the converted boundary is kept whatever
					// the settings fill in.
					gen.Contour = polyline;
					
					DA.SetData(0, new AC_CurtainWall(gen));
				}
				else
				{
					DA.SetData(0, null);
				}
			}
			catch (Exception e)
			{
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
				DA.SetData(0, null);
			}
		}

		/// <summary>
		/// Read fetches this version under the same key, ignoring a NullReferenceException from a
		/// missing entry and rethrowing any other exception, before base.Read.
		/// </summary>
		public override bool Write(GH_IWriter writer)
		{
			writer.SetVersion("AC_CurtainWallBoundaryComponent", mVersion);
			return base.Write(writer);
		}

		public override bool Read(GH_IReader reader)
		{
			try
			{
				var version = reader.GetVersion("AC_CurtainWallBoundaryComponent");
			}
			catch (Exception e)
			{
				if (e.GetType() != typeof(System.NullReferenceException))
					throw;
			}

			return base.Read(reader);
		}
	}
}
