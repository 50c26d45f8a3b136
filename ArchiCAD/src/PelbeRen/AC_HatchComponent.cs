/*
 * Defines a Grasshopper component that turns a closed, horizontal curve plus an ARCHICAD viewpoint
 * into a hatch element, with optional fill settings. SolveInstance checks the curve with
 * ValidateCurve, converts it to a polyline, requires a viewpoint before it emits anything, and
 * copies every field of the settings input onto the new element. Validation failures are thrown as
 * exceptions, caught in SolveInstance, and reported as runtime errors with a null output. Read and
 * Write only tag the component with a "FillComponent" version and otherwise defer to the base
 * class.
 */
using System;
using System.Drawing;
using PelbeRen.Resources;
using GH_IO.Serialization;
using GH_IO.Types;
using GrassHopperConnection;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.Geometry;
using Rhino.Geometry.Intersect;

namespace PelbeRen
{
	public sealed class AC_HatchComponent : AC_Component
	{
		protected override Bitmap Icon
		{
			get { return Resources.Resources.Component_Hatch; }
		}

		public override Guid ComponentGuid
		{
			get { return new Guid("{46EEAA68-4D76-4C9B-9A62-3D088909EBB8}"); }
		}

		private readonly GH_Version mVersion = new GH_Version(1, 0, 0);

		public AC_HatchComponent()
			: base(Resources.Resources.AC_HatchComponent_AC_HatchComponent__2D_Fill, Resources.Resources.AC_Hatch_ToString_Fill, Resources.Resources.AC_HatchComponent_AC_HatchComponent_Create_a_planar_fill__2D_hatching__in_an_ARCHICAD_2D_Viewpoint_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Document)
		{ }

		/// <summary>
		/// Returns true or throws, so callers never see false. The checks run in order:
		/// self-intersection first, then planarity together with closedness, then orientation. Each
		/// check uses the active Rhino document's tolerances, so a document must be open.
		/// </summary>
		private bool ValidateCurve(Curve curve)
		{
			// With a zero tolerance, any intersection event reported by CurveSelf counts, and even
			// a single one rejects the curve.
			var crvs = Intersection.CurveSelf(curve, 0.0);

			if (crvs.Count > 0)			
				throw new Exception(Resources.Resources.AC_HatchComponent_ValidateCurve_Invalid_Curve_value__Curve_is_self_intersecting_);
			
			if ((curve.IsPlanar(RhinoDoc.ActiveDoc.ModelAbsoluteTolerance)) && (curve.IsClosed))
			{
				Plane pln;
				curve.TryGetPlane(out pln, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);
				// IsParallelTo returns 1 or -1 for parallel or antiparallel vectors, so a plane
				// whose normal points up or down along Z passes. A tilted plane returns 0 and
				// triggers the exception.
				if (pln.Normal.IsParallelTo(Vector3d.ZAxis, RhinoDoc.ActiveDoc.ModelAngleToleranceRadians) != 0)
				{
					return true;
				}
				else
				{
					throw new Exception(Resources.Resources.AC_HatchComponent_ValidateCurve_Invalid_Curve_value__It_must_be_parallel_with_the_Z_Axis_);
				}
			}
			else
				throw new Exception(Resources.Resources.AC_HatchComponent_ValidateCurve_Invalid_Curve_value__It_must_be_in_a_horizontal_plane_and_closed_);
		}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			// The base registers its inputs first, so the curve, viewpoint and settings inputs
			// come after them, which is why SolveInstance reads them starting at index 1.
			base.RegisterInputParams(pManager);

			pManager.AddCurveParameter(Resources.Resources.AC_HatchComponent_RegisterInputParams_Curve,
				Resources.Resources.AC_HatchComponent_RegisterInputParams_C,
				Resources.Resources.AC_HatchComponent_RegisterInputParams_Outline_Curve_of_ARCHICAD_Fill_,
				GH_ParamAccess.item);
			pManager.AddParameter(new ViewPointPersistentParameter
			{
				Name = Resources.Resources.AC_HatchComponent_RegisterInputParams__2D_Viewpoint,
				NickName = Resources.Resources.AC_HatchComponent_RegisterInputParams_V,
				Description =
					Resources.Resources.AC_HatchComponent_RegisterInputParams_ARCHICAD_2D_Viewpoint_where_the_resulting_fill_will_be_pasted__Floor_Plan___Section___Elevation___Interior_Elevation___etc___,
				Access = GH_ParamAccess.item
			});
			pManager.AddParameter(new AC_HatchSettingsParam
			{
				Name = Resources.Resources.AC_HatchComponent_RegisterInputParams_Fill_Settings,
				NickName = Resources.Resources.AC_HatchComponent_RegisterInputParams_S,
				Description = Resources.Resources.AC_HatchComponent_RegisterInputParams_Settings_of_ARCHICAD_Fill_,
				Access = GH_ParamAccess.item,
				Optional = true
			});
		}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			pManager.AddParameter(new AC_HatchPersistentGeometryParam(),
				Resources.Resources.AC_HatchComponent_AC_HatchComponent__2D_Fill,
                Resources.Resources.AC_Hatch_ToString_Fill,
				Resources.Resources.AC_HatchComponent_RegisterOutputParams_Resulting_ARCHICAD_Fill__2D_hatching_,
				GH_ParamAccess.item);
		}

		protected override void SolveInstance
			(IGH_DataAccess DA)
		{
			try
			{
				// The element is created before any input is read. It is built from this
				// component's instance GUID and the current RunCount, so each iteration gets its
				// own identity.
				var elem = new AC_Hatch(new HatchManaged(InstanceGuid.ToString(), string.Empty, RunCount));

				base.SolveInstance(DA);

				GH_Curve curve = null;
				if (DA.GetData(1, ref curve))
				{
					// ValidateCurve throws rather than returning false, so reaching this body
					// means the curve passed and the polyline is always assigned.
					if (ValidateCurve(curve.Value))
					{
						elem.Value.Polyline = Utility.Geometry.CreatePolyline(curve.Value);

					}
					ViewPointParameterType vpt = null;
					if (DA.GetData(2, ref vpt))
					{
						elem.Value.ViewPoint = vpt.Value;
						AC_HatchSettings hatchSettingsGoo = null;
						// The settings input is optional. When it is missing, the element keeps
						// whatever defaults the HatchManaged constructor gave it; when it is
						// present, every listed field, including layer, favorite and property
						// settings, replaces those defaults.
						if (DA.GetData(3, ref hatchSettingsGoo))
						{
							elem.Value.FillType = hatchSettingsGoo.Value.FillType;
							elem.Value.Determination = hatchSettingsGoo.Value.Determination;
							elem.Value.ShowOutline = hatchSettingsGoo.Value.ShowOutline;
							elem.Value.ShowAreaText = hatchSettingsGoo.Value.ShowAreaText;
							elem.Value.FillPattern = hatchSettingsGoo.Value.FillPattern;
							elem.Value.BuildingMaterial = hatchSettingsGoo.Value.BuildingMaterial;
							elem.Value.OutlinePen = hatchSettingsGoo.Value.OutlinePen;
							elem.Value.OutlineType = hatchSettingsGoo.Value.OutlineType;
							elem.Value.ForegroundPen = hatchSettingsGoo.Value.ForegroundPen;
							elem.Value.BackgroundPen = hatchSettingsGoo.Value.BackgroundPen;
							elem.Value.Layer = hatchSettingsGoo.Value.Layer;
							elem.Value.Favorite = hatchSettingsGoo.Value.Favorite;
							elem.Value.StructureType = hatchSettingsGoo.Value.StructureType;
							elem.Value.PropertySettings = hatchSettingsGoo.Value.PropertySettings;
						}

						// The element is output only when both a curve and a viewpoint were
						// supplied; a missing viewpoint or a missing curve produces a null output
						// instead.
						DA.SetData(0, elem);
					}
					else
						DA.SetData(0, null);
				}
				else	
					DA.SetData(0, null);

			}
			catch (Exception e)
			{
				// Any validation or conversion exception becomes an error balloon on the
				// component, and the output is cleared.
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
				DA.SetData(0, null);
			}
		}

		public override bool Write(GH_IWriter writer)
		{
			// Only the version tag is stored here; all other component state is written by
			// base.Write.
			writer.SetVersion("FillComponent", mVersion);

			return base.Write(writer);
		}

		public override bool Read(GH_IReader reader)
		{

			try
			{
				// Major version 1 needs no extra data, so the switch only confirms the tag. A
				// missing tag that yields a NullReferenceException is tolerated so that older
				// files still load through base.Read.
				var version = reader.GetVersion("FillComponent");

				// ReSharper disable once SwitchStatementMissingSomeCases
				switch (version.major)
				{
					case 1:
						break;
				}
			}
			catch (Exception e)
			{
				if (e.GetType() != typeof(NullReferenceException))
					throw;
			}


			return base.Read(reader);
		}
	}
}
