/*
 * Builds an ARCHICAD ruled shell in Grasshopper from two planar profile curves and an optional
 * settings object. The constructor and registration methods set up the component, with the curves
 * read at input indices 1 and 2 and the settings at 3, after whatever base.RegisterInputParams
 * adds. SolveInstance turns each curve into a 2D polyline and a plane, rejects layouts where a
 * linear curve lies in the other curve's plane or where both planes coincide, then copies the
 * polylines, planes and any settings into a new shell for output 0. Every thrown error becomes a
 * runtime error message and a null output. Write and Read put a version entry for this component
 * in the saved document.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

using PelbeRen.Resources;

using GrassHopperConnection;

using Rhino;

namespace PelbeRen
{
	public sealed class RuledShellComponent : AC_Component
	{
		protected override Bitmap Icon
		{
			get
			{
				return Resources.Resources.RuledSmall;
			}
		}

		public override Guid ComponentGuid
		{
			get
			{
				// Grasshopper uses this fixed GUID to find the component type when a saved
				// definition is loaded, so it has to stay the same.
				return new Guid ("{5236C89B-13E0-41AA-88FA-8FDA8594D002}");
			}
		}

		/// <summary>
		/// Write stores this under the key "AC_RuledShellComponent".
		/// </summary>
		private readonly GH_IO.Types.GH_Version mVersion = new GH_IO.Types.GH_Version (1, 0, 0);

		public RuledShellComponent () : base (Resources.Resources.RuledShellComponent_RuledShellComponent_Shell_Ruled,
											  Resources.Resources.RuledShellComponent_RuledShellComponent_ShellRu,
											  Resources.Resources.RuledShellComponent_RuledShellComponent_Create_an_ARCHICAD_Ruled_Shell_defined_by_two_planar_curves_,
											  Resources.Resources.AC_ARCHICAD,
											  Resources.Resources.AC_Design)
		{
		}

		protected override void RegisterInputParams (GH_InputParamManager pManager)
		{
			base.RegisterInputParams (pManager);

			pManager.AddCurveParameter (Resources.Resources.RuledShellComponent_RegisterInputParams_First_Profile_Curve,
										Resources.Resources.RuledShellComponent_RegisterInputParams_C1,
										Resources.Resources.RuledShellComponent_RegisterInputParams_First_profile_curve_of_ARCHICAD_Ruled_Shell_,
										GH_ParamAccess.item);
			pManager.AddCurveParameter (Resources.Resources.RuledShellComponent_RegisterInputParams_Second_Profile_Curve,
										Resources.Resources.RuledShellComponent_RegisterInputParams_C2,
										Resources.Resources.RuledShellComponent_RegisterInputParams_Second_profile_curve_of_ARCHICAD_Ruled_Shell_,
										GH_ParamAccess.item);
			// Because this input is optional, the component still solves without settings, and the
			// shell then keeps the values it was built with.
			pManager.AddParameter (new AC_RuledShellSettingsParam () {
				Name = Resources.Resources.RuledShellComponent_RegisterInputParams_Shell_Ruled_Settings,
				NickName = Resources.Resources.RuledShellComponent_RegisterInputParams_S,
				Description = Resources.Resources.RuledShellComponent_RegisterInputParams_Settings_of_ARCHICAD_Ruled_Shell_,
				Access = GH_ParamAccess.item,
				Optional = true
			});
		}

		protected override void RegisterOutputParams (GH_OutputParamManager pManager)
		{
			// This is output index 0, and SolveInstance sets it on every path.
			pManager.AddParameter (new AC_ShellPersistentGeometryParam (),
								   Resources.Resources.RuledShellComponent_RegisterOutputParams_Shell,
								   Resources.Resources.RuledShellComponent_RegisterInputParams_S,
								   Resources.Resources.RuledShellComponent_RegisterOutputParams_Resulting_ARCHICAD_Shell,
								   GH_ParamAccess.item);
		}

		protected override void SolveInstance (IGH_DataAccess DA)
		{
			try {
				// The shell is keyed by this instance's GUID and its RunCount, and is built before
				// any input is read.
				AC_RuledShell shell = new AC_RuledShell (new RuledShellManaged (InstanceGuid.ToString (), string.Empty, RunCount));
				base.SolveInstance (DA);
				GH_Curve beginCurve = null;
				GH_Curve endCurve = null;
				// Both curves must be read; && skips reading the second if the first fails, and
				// then the output is null with no message.
				if (DA.GetData (1, ref beginCurve) && DA.GetData (2, ref endCurve)) {
					Plane begPlane = Plane.Unset;
					Vector3d normalVector = Vector3d.Unset;
					PolyLine2DManaged begPoly;
					// Both calls get the same unset vector; the plane comes back through ref and
					// the 2D polyline through out, and both feed the checks and the shell below.
					string convert = Utility.ConvertCurve (beginCurve.Value, normalVector, ref begPlane, out begPoly);
					// Only the exact OK resource string counts as success; any other returned text
					// is treated as a non-planar curve.
					if (convert != Resources.Resources.Utility_ConvertCurve_OK) {
						throw new Exception (Resources.Resources.RuledShellComponent_SolveInstance_Invalid_First_Curve_value__It_must_be_a_planar_curve_);
					}

					Plane endPlane = Plane.Unset;
					PolyLine2DManaged endPoly;
					convert = Utility.ConvertCurve (endCurve.Value, normalVector, ref endPlane, out endPoly);
					if (convert != Resources.Resources.Utility_ConvertCurve_OK) {
						throw new Exception (Resources.Resources.RuledShellComponent_SolveInstance_Invalid_Second_Curve_value__It_must_be_a_planar_curve_);
					}

					// ARCHICAD Ruled shell can not be defined if
					// any of the planar curves is linear and is in the plane of the other curve.
					bool bIsLinearBeg = beginCurve.Value.IsLinear ();
					bool bIsLinearEnd = endCurve.Value.IsLinear ();
					// When only one curve is linear, both of its endpoints are measured against
					// the other curve's plane. With a tolerance of 0.001, a line from (0,0,0) to
					// (5,0,0) against a curve on the plane z=0 gives distances of 0 and 0, so it
					// is rejected.
					if (bIsLinearBeg && !bIsLinearEnd) {
						if (Math.Abs (endPlane.DistanceTo (beginCurve.Value.PointAtStart)) < RhinoDoc.ActiveDoc.ModelAbsoluteTolerance
							&& Math.Abs (endPlane.DistanceTo (beginCurve.Value.PointAtEnd)) < RhinoDoc.ActiveDoc.ModelAbsoluteTolerance) {
							throw new Exception (Resources.Resources.RuledShellComponent_SolveInstance_Invalid_First_Curve_value__The_First_Curve_is_linear_and_is_in_the_plane_of_the_Second_Curve);
						}
					} else if (!bIsLinearBeg && bIsLinearEnd) {
						if (Math.Abs (begPlane.DistanceTo (endCurve.Value.PointAtStart)) < RhinoDoc.ActiveDoc.ModelAbsoluteTolerance
							&& Math.Abs (begPlane.DistanceTo (endCurve.Value.PointAtEnd)) < RhinoDoc.ActiveDoc.ModelAbsoluteTolerance) {
							throw new Exception (Resources.Resources.RuledShellComponent_SolveInstance_Invalid_Second_Curve_value__The_Second_Curve_is_linear_and_is_in_the_plane_of_the_First_Curve);
						}
					} else if (begPlane.Normal.IsParallelTo (endPlane.Normal, RhinoDoc.ActiveDoc.ModelAngleToleranceRadians) != 0
							   && Math.Abs (begPlane.DistanceTo (endPlane.Origin)) < RhinoDoc.ActiveDoc.ModelAbsoluteTolerance) {
						// This branch is reached when both curves are linear or neither is.
						// IsParallelTo returns nonzero for parallel or antiparallel normals, and
						// an origin within tolerance of the first plane then means the two planes
						// coincide.
						throw new Exception (Resources.Resources.RuledShellComponent_SolveInstance_Invalid_Second_Curve_value__The_plane_of_the_Second_Curve_must_differ_from_the_plane_of_First_Curve_);
					}

					shell.Value.Transformation = new TransContainer ();
					shell.Value.BegPoly = begPoly;
					shell.Value.EndPoly = endPoly;
					// Both Rhino planes are converted to the ARCHICAD plane form before they are
					// stored on the shell.
					shell.Value.BegPlane = Utility.Rhino2ACPlane (begPlane);
					shell.Value.EndPlane = Utility.Rhino2ACPlane (endPlane);

					AC_RuledShellSettings settings = null;
					// Settings are copied field by field only when the optional input supplies
					// them.
					if (DA.GetData (3, ref settings)) {
						shell.Value.IsSmoothMethod = settings.Value.IsSmoothMethod;
						shell.Value.Flipped = settings.Value.Flipped;
						shell.Value.Thickness = settings.Value.Thickness;
						shell.Value.Composite = settings.Value.Composite;
						shell.Value.BuildingMaterial = settings.Value.BuildingMaterial;
						shell.Value.Layer = settings.Value.Layer;
						shell.Value.Favorite = settings.Value.Favorite;
						shell.Value.StructureType = settings.Value.StructureType;
						shell.Value.PropertySettings = settings.Value.PropertySettings;
					}

					DA.SetData (0, shell);
				} else {
					DA.SetData (0, null);
				}
			} catch (Exception ex) {
				// The message is the exception's own text, which for the checks above is a
				// resource string that names the faulty curve.
				AddRuntimeMessage (GH_RuntimeMessageLevel.Error, ex.Message);
				DA.SetData (0, null);
			}
		}

		protected override string HtmlHelp_Source ()
		{
			var f = new Grasshopper.GUI.HTML.GH_HtmlFormatter (this);
			// Two warning remarks are added, and the result is appended after the base help HTML.
			f.AddRemark (Resources.Resources.RuledShellComponent_HtmlHelp_Source_,
						 Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Rhino, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Warning);
			f.AddRemark (Resources.Resources.RuledShellComponent_HtmlHelp_Source_A_Shell_generated_from_the_Shell_Ruled_component_will_be_distorted_if_either_of_the_input_curves_intersects_the_plane_of_the_other_one__Avoid_this_by_carefully_defining_the_shape_and_location_of_the_input_curves_,
						 Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Rhino, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Warning);
			return base.HtmlHelp_Source () + f.HtmlFormat ();
		}

		public override bool Write (GH_IO.Serialization.GH_IWriter writer)
		{
			// The version entry is written before base.Write runs.
			writer.SetVersion ("AC_RuledShellComponent", mVersion);
			return base.Write (writer);
		}

		public override bool Read (GH_IO.Serialization.GH_IReader reader)
		{
			try {
				// Only a NullReferenceException from this lookup is tolerated, so loading goes on
				// into base.Read; any other exception is rethrown.
				var v = reader.GetVersion ("AC_RuledShellComponent");
				int major = v.major;
			} catch (Exception ex) {
				Type exType = ex.GetType ();
				if (exType != typeof (NullReferenceException)) {
					throw;
				}
			}

			return base.Read (reader);
		}
	}
}
