/*
 * Two Grasshopper components that build curtain wall data, one from a straight reference line plus
 * a point fixing its plane, the other from a planar curve plus a point marking the external side.
 * Each reads its inputs, derives a base plane that is turned to face upward when its normal points
 * down, converts the reference geometry into a 2D polyline in that plane, and packs it with the
 * extrusion domain and a flip flag into a CurtainWallManaged. An optional settings input then
 * fills further fields before the result is output as an AC_CurtainWall. Missing required inputs
 * give a null output, and exceptions become error messages with a null output. Each component
 * writes a version entry before the base state, and Read tolerates its absence.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PelbeRen.ArchiCADSettings;
using PelbeRen.Resources;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;
using Rhino.Geometry;
using Resources = PelbeRen.Resources.Resources;

namespace PelbeRen
{
	public sealed class CurtainWallSegmentComponent : AC_Component
	{
		protected override Bitmap Icon
		{
			get { return Resources.Resources.CWLineSegment; }
		}

		public override Guid ComponentGuid
		{
			// Grasshopper identifies the component type by this GUID, so it must stay constant for
			// saved definitions to load.
			get { return new Guid("{533D9502-F475-40DE-B3E2-7423ABBC032D}"); }
		}

		/// <summary>
		/// Written under the component's own key in Write.
		/// </summary>
		private readonly GH_Version mVersion = new GH_Version(1, 0, 0);

		public CurtainWallSegmentComponent()
			: base(Resources.Resources.CurtainWallSegmentComponent_CurtainWallSegmentComponent_Curtain_Wall_Segment,
				Resources.Resources.CurtainWallSegmentComponent_CurtainWallSegmentComponent_CWS,
				Resources.Resources.CurtainWallSegmentComponent_CurtainWallSegmentComponent_Create_an_ARCHICAD_Curtain_Wall_defined_by_a_reference_line_and_extrusion_domain_,
				Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design)
		{
		}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			// Base inputs are registered first, which is why SolveInstance reads this component's
			// own inputs from index 1 onward.
			base.RegisterInputParams(pManager);

			pManager.AddLineParameter(Resources.Resources.CurtainWallSegmentComponent_RegisterInputParams_Line, Resources.Resources.CurtainWallSegmentComponent_RegisterInputParams_L,
				Resources.Resources.CurtainWallSegmentComponent_RegisterInputParams_Reference_line_of_ARCHICAD_Curtain_Wall_, GH_ParamAccess.item);
			pManager.AddPointParameter(Resources.Resources.CurtainWallSegmentComponent_RegisterInputParams_Plane_Point, Resources.Resources.CurtainWallSegmentComponent_RegisterInputParams_PP,
				Resources.Resources.CurtainWallSegmentComponent_RegisterInputParams_Point_defining__together_with_the_Reference_Line__the_Reference_Plane_of_ARCHICAD_Curtain_Wall_, GH_ParamAccess.item);
			pManager.AddIntervalParameter(Resources.Resources.CurtainWallSegmentComponent_RegisterInputParams_Domain, Resources.Resources.CurtainWallSegmentComponent_RegisterInputParams_D,
				Resources.Resources.CurtainWallSegmentComponent_RegisterInputParams_Domain_of_extrusion_along_the_normal_of_the_input_Curve_s_plane_, GH_ParamAccess.item);
			// Defaults to false, so the flip input normally has data even when unconnected.
			pManager.AddBooleanParameter(Resources.Resources.CurtainWallSegmentComponent_RegisterInputParams_Flip_CW, Resources.Resources.CurtainWallSegmentComponent_RegisterInputParams_F, Resources.Resources.CurtainWallSegmentComponent_RegisterInputParams_, GH_ParamAccess.item,
				false);
			// When no settings are connected, the wall keeps only the values set in SolveInstance.
			pManager.AddParameter(new AC_CurtainWallSettingsParam		{
				Name = Resources.Resources.CurtainWallBoundaryComponent_RegisterInputParams_CW_Settings,
				NickName = Resources.Resources.CurtainWallBoundaryComponent_RegisterInputParams_S,
				Description = Resources.Resources.CurtainWallBoundaryComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_,
				Optional = true});
		}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			pManager.AddParameter(new AC_CurtainWallParam());
		}

		protected override void SolveInstance(IGH_DataAccess DA)
		{
			try
			{
				base.SolveInstance(DA);

				GH_Line refLine = null;
				DA.GetData(1, ref refLine);
				GH_Point planePt = null;
				DA.GetData(2, ref planePt);
				GH_Interval domain = null;
				DA.GetData(3, ref domain);
				GH_Boolean flip = null;
				DA.GetData(4, ref flip);

				// All four inputs are required; if any is missing, the output is null and no
				// message is added.
				if (refLine != null && planePt != null && domain != null && flip != null)
				{
					// A line shorter than the model tolerance has no usable direction for building
					// a plane.
					if (refLine.Value.Length < Rhino.RhinoDoc.ActiveDoc.ModelAbsoluteTolerance)
					{
						throw new Exception(Resources.Resources.CurtainWallSegmentComponent_SolveInstance_Invalid_Input_Line_value_);
					}

					Plane basePlane = Plane.Unset;
					// With false the closest point lies on the infinite line, so a point on the
					// line's extension also counts as collinear.
					Point3d onLine = refLine.Value.ClosestPoint(planePt.Value, false);
					if (onLine.EpsilonEquals(planePt.Value, Rhino.RhinoDoc.ActiveDoc.ModelAbsoluteTolerance))
					{
						AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, Resources.Resources.CurtainWallSegmentComponent_SolveInstance_The_Plane_Point_is_collinear_with_the_Input_Line__Using_the_default_derived_Rhino_Plane__See_the_Planar_Component__);
						// Without a third point the plane comes from the line alone.
						refLine.Value.TryGetPlane(out basePlane);
					}
					else
					{
						// The normal is (point − From) × Direction, so the plane contains both the
						// line and the point; e.g. a line from (0,0,0) to (1,0,0) with point
						// (0,0,1) gives (0,0,1) × (1,0,0) = (0,1,0), a vertical plane standing on
						// the line.
						basePlane = new Plane(refLine.Value.From, Vector3d.CrossProduct(planePt.Value - refLine.Value.From, refLine.Value.Direction));
					}
					// Rotating 180° about the plane's X axis keeps that axis and turns a normal of
					// (0,0,-1) into (0,0,1), so the plane always faces upward.
					if (basePlane.Normal.Z < 0)
					{
						basePlane.Rotate((double)Math.PI, basePlane.XAxis);
					}

					PolyLine2DManaged outRefLine;
					// basePlane is passed by ref, so the plane stored below is whatever the
					// converter leaves in it.
					Utility.ConvertOpenCurve(new LineCurve(refLine.Value.From, refLine.Value.To), Vector3d.Unset, ref basePlane, out outRefLine);

					// Index takes RunCount, which counts this component's solve iterations, so
					// each item in one solution gets its own number.
					CurtainWallManaged cw = new CurtainWallManaged
					{
						ComponentGuid = InstanceGuid.ToString(),
						ACElementGuid = string.Empty,
						Index = RunCount,
						Domain = new ManagedInterval<double>(domain.Value.Min, domain.Value.Max),
						RefLine = outRefLine,
						BasePlane = Utility.Rhino2ACPlane(basePlane),
						IsFlipped = flip.Value,
					};

					AC_CurtainWallSettings cwSettings = new AC_CurtainWallSettings();
					// Settings are applied after every other field is set, and only when settings
					// data arrived.
					if(DA.GetData(5, ref cwSettings))	{
						cwSettings.Value.FillElem(cw);
					}

					DA.SetData(0, new AC_CurtainWall(cw));
				}
				else
				{
					DA.SetData(0, null);
				}
			}
			catch (Exception exc)
			{
				// The exception text is shown on the component and the output is cleared.
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, exc.Message);
				DA.SetData(0, null);
			}
		}

		public override bool Write(GH_IO.Serialization.GH_IWriter writer)
		{
			writer.SetVersion("AC_CurtainWallSegmentComponent", mVersion);
			return base.Write(writer);
		}

		public override bool Read(GH_IO.Serialization.GH_IReader reader)
		{
			try
			{
				// A NullReferenceException while reading the version is swallowed so that loading
				// continues with the base state; any other exception propagates.
				GH_Version version = reader.GetVersion("AC_CurtainWallSegmentComponent");
				int majV = version.major;
			}
			catch (Exception exc)
			{
				if (exc.GetType() != typeof(NullReferenceException))
					throw;
			}
			return base.Read(reader);
		}
	}

	public sealed class CurtainWallPolylineComponent : AC_Component
	{
		protected override Bitmap Icon
		{
			get { return Resources.Resources.CWPolyLine; }
		}

		public override Guid ComponentGuid
		{
			get { return new Guid("{A9C5044A-7F5D-4D74-BCA2-4CB8A9F4331A}"); }
		}

		private GH_Version mVersion = new GH_Version(1, 0, 0);

		public CurtainWallPolylineComponent()
			: base(Resources.Resources.AC_CurtainWall_ToString_Curtain_Wall, Resources.Resources.AC_CurtainWallParam_AC_CurtainWallParam_CW,
				Resources.Resources.CurtainWallPolylineComponent_CurtainWallPolylineComponent_Create_an_ARCHICAD_Curtain_Wall_defined_by_a_reference_curve_and_extrusion_domain_,
				Resources.Resources.AC_ARCHICAD,
				Resources.Resources.AC_Design)
		{
		}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			base.RegisterInputParams(pManager);

			pManager.AddCurveParameter(Resources.Resources.CurtainWallPolylineComponent_RegisterInputParams_Curve, Resources.Resources.CurtainWallBoundaryComponent_RegisterInputParams_C,
				Resources.Resources.CurtainWallPolylineComponent_RegisterInputParams_Reference_polyline_or_curve_of_ARCHICAD_Curtain_Wall_, GH_ParamAccess.item);
			pManager.AddIntervalParameter(Resources.Resources.CurtainWallSegmentComponent_RegisterInputParams_Domain, Resources.Resources.CurtainWallSegmentComponent_RegisterInputParams_D,
				Resources.Resources.CurtainWallSegmentComponent_RegisterInputParams_Domain_of_extrusion_along_the_normal_of_the_input_Curve_s_plane_, GH_ParamAccess.item);
			pManager.AddPointParameter(Resources.Resources.CurtainWallBoundaryComponent_RegisterInputParams_External_Side, Resources.Resources.CurtainWallPolylineComponent_RegisterInputParams_ES,
				Resources.Resources.CurtainWallPolylineComponent_RegisterInputParams_Point_Determining_the_External_Side_of_ARCHICAD_Curtain_Wall_, GH_ParamAccess.item);
			pManager.AddParameter(new AC_CurtainWallSettingsParam()		{
				Name = Resources.Resources.CurtainWallBoundaryComponent_RegisterInputParams_CW_Settings,
				NickName = Resources.Resources.CurtainWallBoundaryComponent_RegisterInputParams_S,
				Description = Resources.Resources.CurtainWallBoundaryComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_,
				Optional = true});

		}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			pManager.AddParameter(new AC_CurtainWallParam());
			// Marks output 0 as optional.
			pManager[0].Optional = true;
		}

		protected override void SolveInstance(IGH_DataAccess DA)
		{
			try
			{
				base.SolveInstance(DA);

				GH_Curve inputCurve = null;
				DA.GetData(1, ref inputCurve);
				GH_Interval domain = null;
				DA.GetData(2, ref domain);
				GH_Point externalSidePt = null;
				DA.GetData(3, ref externalSidePt);
				// The settings input is optional; the curve, domain and external point are
				// required.
				if (inputCurve != null && externalSidePt != null && domain != null)
				{
					Plane basePlane = Plane.Unset;
					// Curves that are not planar within the model tolerance are rejected.
					if (!inputCurve.Value.TryGetPlane(out basePlane, Rhino.RhinoDoc.ActiveDoc.ModelAbsoluteTolerance))
					{
						throw new Exception(Resources.Resources.CurtainWallPolylineComponent_SolveInstance_Invalid_Input_Curve__It_must_be_a_non_zero_length_planar_curve_);
					}

					double outParam;
					// outParam is the curve parameter nearest the external point, where the side
					// test below is made.
					if (!inputCurve.Value.ClosestPoint(externalSidePt.Value, out outParam))
					{
						throw new Exception(Resources.Resources.CurtainWallPolylineComponent_SolveInstance_Internal_Error__when_processing_the_External_Side_Point);
					}
					// The plane is made to face upward before the side test, because the tangent
					// is rotated about this normal.
					if (basePlane.Normal.Z < 0)
					{
						basePlane.Rotate((double)Math.PI, basePlane.XAxis);
					}

					Vector3d norm = inputCurve.Value.TangentAt(outParam);
					Point3d onCurve = inputCurve.Value.PointAt(outParam);

					// Rotating the tangent by −90° about the upward normal points it to the right
					// of the curve's direction; e.g. a tangent of (1,0,0) with normal (0,0,1)
					// becomes (0,-1,0).
					norm.Rotate(-Math.PI / 2, basePlane.Normal);
					// The angle lies between 0 and π; e.g. with a curve along +X and the point at
					// (0,5,0), the offset (0,5,0) against (0,-1,0) gives π, so the wall is
					// flipped, while (0,-5,0) gives 0 and leaves it unflipped.
					double betw = Vector3d.VectorAngle(norm, externalSidePt.Value - onCurve);

					PolyLine2DManaged outRefLine = null;
					List<Curve> curveSegments = new List<Curve>();
					Utility.CurveSegments(curveSegments, inputCurve.Value, true);

					string convertResult = Utility.ConvertOpenCurve(inputCurve.Value, Vector3d.Unset, ref basePlane, out outRefLine);
					// Any result other than the OK resource string is the error message itself.
					if (convertResult != Resources.Resources.Utility_ConvertCurve_OK)
					{
						throw new Exception(convertResult);
					}

					CurtainWallManaged cw = new CurtainWallManaged
					{
						ComponentGuid = InstanceGuid.ToString(),
						ACElementGuid = string.Empty,
						Index = RunCount,
						Domain = new ManagedInterval<double>(domain.Value.Min, domain.Value.Max),
						RefLine = outRefLine,
						BasePlane = Utility.Rhino2ACPlane(basePlane),
						IsFlipped = betw > (Math.PI / 2),
					};

					AC_CurtainWallSettings cwSettings = new AC_CurtainWallSettings();
					if(DA.GetData(4, ref cwSettings))	{
						cwSettings.Value.FillElem(cw);
					}

					DA.SetData(0, new AC_CurtainWall(cw));
				}
				else
				{
					DA.SetData(0, null);
				}
			}
			catch (Exception exc)
			{
				// The exception text is shown on the component and the output is cleared.
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, exc.Message);
				DA.SetData(0, null);
			}
		}

		public override bool Write(GH_IO.Serialization.GH_IWriter writer)
		{
			writer.SetVersion("AC_CurtainWallPolylineComponent", mVersion);
			return base.Write(writer);
		}

		public override bool Read(GH_IO.Serialization.GH_IReader reader)
		{
			try
			{
				// As in the segment component, only a NullReferenceException here is swallowed
				// before the base state is read.
				GH_Version version = reader.GetVersion("AC_CurtainWallPolylineComponent");
				int majV = version.major;
			}
			catch (Exception exc)
			{
				if (exc.GetType() != typeof(NullReferenceException))
					throw;
			}

			return base.Read(reader);
		}
	}
}
