/*
 * Grows the contour of ARCHICAD slab, plane roof and fill elements by closed horizontal curves,
 * and outputs new elements of the same kind that carry the merged contour. SolveInstance checks
 * the curves, flattens them to the world XY plane and unions them into outer regions and holes,
 * which it ranks through a parent-index array. Each input element's contour is then split into an
 * outer ring and holes. The holes are trimmed or dropped against the addition, and the outer ring
 * is unioned with each addition region that crosses it. The result is turned back into a polyline
 * and copied, with the source element's other settings, into a fresh element, while Write and Read
 * store and probe a version tag around the base serialization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using System.Windows.Forms;
using System.Drawing;
using GH_IO;
using GH_IO.Serialization;
using GH_IO.Types;

using GrassHopperConnection;

namespace PelbeRen
{
    public class AddPolygonComponent : AC_Component
    {
        /// <summary>
        /// Version that Write stores under the same key Read probes; the constructor sets it to
        /// 1.0.0.
        /// </summary>
        GH_Version mVersion;
        protected override System.Drawing.Bitmap Icon
        {
            get { return Resources.Resources.AddPolygon; }
        }

        public override Guid ComponentGuid
        {
            // Fixed identity of the component type, which Grasshopper uses to match saved
            // definitions, so it must stay the same for existing files to load this component.
            get { return new Guid("{8123AC73-2B7E-47B0-B53C-B6F403E70393}"); }
        }

        /// <summary>
        /// Passes resource strings for the component's labels and placement to the base component.
        /// </summary>
        public AddPolygonComponent()

            : base(Resources.Resources.AddPolygonComponent_AddPolygonComponent_Add_Polygon, Resources.Resources.AddPolygonComponent_AddPolygonComponent_AddPoly, Resources.Resources.AddPolygonComponent_AddPolygonComponent_Add_a_plane_shape_to_the_outline_shape_of_ARCHICAD_Slab__Fill__or_Roof_elements_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Reshape)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        ~AddPolygonComponent()
        {
        }


        //COMMAND INPUT
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // SolveInstance reads these parameters by index (1 for geometry, 2 for curves), so
            // their order here must not change; the boolean at index 0 defaults to true.
            pManager.AddBooleanParameter(Resources.Resources.AddPolygonComponent_RegisterInputParams_Synchronize, Resources.Resources.AddPolygonComponent_RegisterInputParams_Sy, Resources.Resources.AddPolygonComponent_RegisterInputParams_, GH_ParamAccess.item, true);
            pManager.AddGeometryParameter(Resources.Resources.AddPolygonComponent_RegisterInputParams_Geometry, Resources.Resources.AddPolygonComponent_RegisterInputParams_G, Resources.Resources.AddPolygonComponent_RegisterInputParams_ARCHICAD_Geometry_the_outline_of_which_is_to_be_extended_, GH_ParamAccess.list);
            pManager.AddCurveParameter(Resources.Resources.AddPolygonComponent_RegisterInputParams_Curve, Resources.Resources.AddPolygonComponent_RegisterInputParams_C, Resources.Resources.AddPolygonComponent_RegisterInputParams_Curve_to_add_to_the_original_outline_of_ARCHICAD_Geometry_, GH_ParamAccess.list);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            // Single output at index 0, filled by SetDataList at the end of SolveInstance.
            pManager.AddGeometryParameter(Resources.Resources.AddPolygonComponent_RegisterInputParams_Geometry, Resources.Resources.AddPolygonComponent_RegisterInputParams_G, Resources.Resources.AddPolygonComponent_RegisterOutputParams_Resulting_ARCHICAD_Geometry, GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // The base solve runs first, so whatever it does also happens when this method returns
            // early below.
            base.SolveInstance(DA);

            List<IGH_GeometricGoo> geometries = new List<IGH_GeometricGoo>();
            List<GH_Curve> curves = new List<GH_Curve>();
            bool c = DA.GetDataList(2, curves);
            bool g = DA.GetDataList(1, geometries);

            // Clears the Rhino selection on every solve, including solves that end early.
            Rhino.RhinoDoc.ActiveDoc.Objects.UnselectAll();

            // Curves are read before geometries, and both reads must succeed; otherwise the method
            // returns before any output is set.
            if (!c || !g)
                return;

            List<Rhino.Geometry.Curve> baseCurves2D = new List<Rhino.Geometry.Curve>();

            // Keeps only non-null curves that are planar and closed within the document's absolute
            // tolerance and whose plane normal is parallel to world Z; each rejected curve adds an
            // error message but does not stop the solve.
            for (int i = 0; i < curves.Count; i++)
            {
                if (curves[i] != null)
                {
                    Rhino.Geometry.Curve curCurve = curves[i].Value;

                    if (curCurve.IsPlanar(Rhino.RhinoDoc.ActiveDoc.ModelAbsoluteTolerance) && curCurve.IsClosed)
                    {
                        Rhino.Geometry.Plane plane = new Rhino.Geometry.Plane();
                        curCurve.TryGetPlane(out plane, Rhino.RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);
                        Rhino.Geometry.Vector3d hPlaneVec = new Rhino.Geometry.Vector3d();
                        hPlaneVec = new Rhino.Geometry.Vector3d(0, 0, 1);
                        hPlaneVec = plane.Normal;


                        // IsParallelTo returns 1 for parallel, -1 for antiparallel and 0
                        // otherwise, so curves whose normal points down are accepted too.
                        if (hPlaneVec.IsParallelTo(new Rhino.Geometry.Vector3d(0, 0, 1), Rhino.RhinoDoc.ActiveDoc.ModelAngleToleranceRadians) != 0)
                        {
                            baseCurves2D.Add(curCurve);
                        }
                        else
                        {
                            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, Resources.Resources.AddPolygonComponent_SolveInstance_Invalid_Curve_value__It_must_be_in_a_horizontal_plane);
                        }
                    }
                    else
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, Resources.Resources.AddPolygonComponent_SolveInstance_The_selected_curve_is_not_planar_or_it_is_not_closed);
                    }
                }

            }

            List<Rhino.Geometry.Curve> baseCurves = new List<Rhino.Geometry.Curve>();
            List<Rhino.Geometry.Curve> baseCurves2DProj = new List<Rhino.Geometry.Curve>();

            // Horizontal curves may sit at any height; projecting them to world XY puts them and
            // the element contours (projected the same way below) on one plane for the region
            // tests.
            for (int i = 0; i < baseCurves2D.Count; i++)
            {
                baseCurves2DProj.Add(Rhino.Geometry.Curve.ProjectToPlane(baseCurves2D[i], Rhino.Geometry.Plane.WorldXY));
            }

            // Several curves are merged by boolean union, so overlapping additions become one
            // region, and a ring-shaped result yields an outer boundary plus inner boundaries; a
            // lone curve is taken as projected.
            if (baseCurves2D.Count > 1)
            {

                Rhino.Geometry.Curve[] unioncurves = Rhino.Geometry.Curve.CreateBooleanUnion(baseCurves2DProj);

                for (int i = 0; i < unioncurves.Length; i++)
                {
                    baseCurves.Add(unioncurves[i]);
                }
            }

            if (baseCurves2D.Count == 1)
            {
                baseCurves.Add(Rhino.Geometry.Curve.ProjectToPlane(baseCurves2D[0], Rhino.Geometry.Plane.WorldXY));
            }




            // Parent index for each base curve: 0 marks an outer region, while k+1 means the curve
            // lies inside base curve k and so bounds a hole of that region. Example: a union that
            // yields an outer square at index 0 and an inner square at index 1 gives {0, 1}.
            int[] bcurvehier;

            if (baseCurves.Count > 0)
            {

                bcurvehier = new int[baseCurves.Count];

                for (int i = 0; i < baseCurves.Count; i++)
                {
                    bcurvehier[i] = 0;
                }


                for (int i = 0; i < baseCurves.Count; i++)
                {
                    for (int j = 0; j < baseCurves.Count; j++)
                    {
                        if (j != i)
                        {
                            // The break records only the first container found, so with nested
                            // holes the stored parent depends on list order.
                            if (Rhino.Geometry.Curve.PlanarClosedCurveRelationship(baseCurves[i], baseCurves[j], Rhino.Geometry.Plane.WorldXY, 0) == Rhino.Geometry.RegionContainment.AInsideB)
                            {
                                bcurvehier[i] = j + 1;
                                break;
                            }

                        }
                    }
                }
            }
            else
            {
                // No valid addition curve is left, so the method returns without setting the
                // output.
                return;
            }

            // Counter shared by all elements of one solve; each new element takes the next value,
            // starting at 0.
            int outputitailor = 0;
            List<IGH_GeometricGoo> results = new List<IGH_GeometricGoo>();
            for (int i = 0; i < geometries.Count; i++)
            {
                if (geometries[i] != null)
                {
                    AC_Slab obj3d = null;
                    AC_PlaneRoof obj3d1 = null;
                    AC_Hatch hatch = null;
                    double baseheight = 0;
                    List<PolyLineManaged> polyListACplane = new List<PolyLineManaged>();

                    int typecode;
                    PolyLineManaged curPolylineACplane = new PolyLineManaged();
                    // Tries slab, then plane roof, then fill (hatch). The first cast that succeeds
                    // fixes typecode and decides which of the three locals is non-null, and the
                    // final switch relies on that. Any other type is reported and skipped without
                    // producing an output.
                    obj3d = geometries[i] as AC_Slab;
                    if (obj3d == null)
                    {
                        obj3d1 = geometries[i] as AC_PlaneRoof;
                        if (obj3d1 == null)
                        {
                            hatch = geometries[i] as AC_Hatch;
                            if (hatch == null)
                            {
                                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, Resources.Resources.AddPolygonComponent_SolveInstance_Invalid_Geometry_value__It_must_be_ARCHICAD_Slab__Roof__or_Fill_type_data_);
                                continue;
                            }
                            else
                            {
                                typecode = (int)API_ElemTypeID.API_HatchID;
                                HatchManaged CurObj = hatch.Value;
                                curPolylineACplane = new PolyLineManaged(CurObj.Polyline);
                            }
                        }
                        else
                        {

                            typecode = (int)API_ElemTypeID.API_RoofID;
                            PlaneRoofManaged CurObj = obj3d1.Value;
                            curPolylineACplane = new PolyLineManaged(CurObj.Polyline);
                        }
                    }
                    else
                    {
                        typecode = (int)API_ElemTypeID.API_SlabID;
                        SlabManaged CurObj = obj3d.Value;
                        curPolylineACplane = new PolyLineManaged(CurObj.Polyline);
                    }


                    List<Rhino.Geometry.Curve> curves2DA = new List<Rhino.Geometry.Curve>();
                    // The contour is split into separate closed polylines; the code treats entry 0
                    // as the outer boundary and every later entry as a hole.
                    List<PolyLineManaged> polyListAC = PolyLineManaged.ConvertToList(curPolylineACplane);

                    // Keeps the height of the element's first vertex so the slab contour,
                    // flattened to z = 0 by the projections, can be lifted back later; this
                    // indexing assumes at least one polyline with at least one vertex.
                    baseheight = polyListAC[0].vertices[0].z;
                    for (int j = 0; j < polyListAC.Count; j++)
                    {
                        Rhino.Geometry.Curve curvetoAdd = Rhino.Geometry.Curve.ProjectToPlane(Utility.CreateCurveFromPolyLine(polyListAC[j]), Rhino.Geometry.Plane.WorldXY);

                        curves2DA.Add(curvetoAdd);
                    }



                    // Rebuilds the element's holes by testing each hole against every base curve.
                    // Against a hole of the addition (parent > 0), a hole lying inside it is kept
                    // whole and a crossing hole is cut down to the overlap. Against an outer
                    // addition region, a crossing hole keeps only the part outside the addition,
                    // and a hole fully inside is marked used but not re-added, so the addition
                    // fills it. A hole that no base curve affects is kept as it is.
                    List<Rhino.Geometry.Curve> outputs = new List<Rhino.Geometry.Curve>();
                    for (int j = 1; j < curves2DA.Count; j++)
                    {
                        bool isused = false;
                        for (int k = 0; k < baseCurves.Count; k++)
                        {
                            if (bcurvehier[k] > 0)
                            {
                                switch (Rhino.Geometry.Curve.PlanarClosedCurveRelationship(baseCurves[k], curves2DA[j], Rhino.Geometry.Plane.WorldXY, 0.0))
                                {
                                    // B is the element hole and A is the addition's hole: the
                                    // element hole lies wholly in the area the addition leaves
                                    // open, so it survives unchanged.
                                    case Rhino.Geometry.RegionContainment.BInsideA:
                                        {
                                            outputs.Add(curves2DA[j]);
                                            isused = true;
                                            break;
                                        }
                                    case Rhino.Geometry.RegionContainment.MutualIntersection:
                                        {
                                            // The overlap of the two holes is the part of the
                                            // element hole that the addition leaves uncovered.
                                            Rhino.Geometry.Curve[] split = Rhino.Geometry.Curve.CreateBooleanIntersection(baseCurves[k], curves2DA[j]);
                                            if (split.Length > 0)
                                            {
                                                for (int l = 0; l < split.Length; l++)
                                                {
                                                    outputs.Add(split[l]);
                                                }
                                            }
                                            isused = true;
                                            break;
                                        }
                                }
                            }
                            else
                            {
                                {
                                    if (Rhino.Geometry.Curve.PlanarClosedCurveRelationship(baseCurves[k], curves2DA[j], Rhino.Geometry.Plane.WorldXY, 0.0) == Rhino.Geometry.RegionContainment.MutualIntersection)
                                    {
                                        // The difference, hole minus addition, keeps the part of
                                        // the hole the addition does not cover; it may come back
                                        // in several pieces.
                                        Rhino.Geometry.Curve[] split = Rhino.Geometry.Curve.CreateBooleanDifference(curves2DA[j], baseCurves[k]);
                                        if (split.Length > 0)
                                        {
                                            for (int l = 0; l < split.Length; l++)
                                            {
                                                outputs.Add(split[l]);
                                            }
                                        }
                                        isused = true;
                                    }
                                }
                                // A hole entirely inside an outer addition region is consumed:
                                // isused stops the fallback add below, so the hole disappears from
                                // the result.
                                if (Rhino.Geometry.Curve.PlanarClosedCurveRelationship(baseCurves[k], curves2DA[j], Rhino.Geometry.Plane.WorldXY, 0.0) == Rhino.Geometry.RegionContainment.BInsideA)
                                {
                                    isused = true;
                                }
                            }
                        }
                        if (!isused)
                        {
                            outputs.Add(curves2DA[j]);
                        }
                    }

                    // firstcurve collects the new outer boundary: each crossing outer addition
                    // below is unioned onto it, while the containment tests still use the original
                    // contour curves2DA[0].
                    Rhino.Geometry.Curve firstcurve = curves2DA[0];


                    for (int j = 0; j < baseCurves.Count; j++)
                    {
                        // Only outer addition regions that cross the element's original outline
                        // are merged; a region that is disjoint from it, lies fully inside it or
                        // fully encloses it leaves the outline untouched.
                        if (bcurvehier[j] == 0)
                        {
                            if (Rhino.Geometry.Curve.PlanarClosedCurveRelationship(baseCurves[j], curves2DA[0], Rhino.Geometry.Plane.WorldXY, 0.0) == Rhino.Geometry.RegionContainment.MutualIntersection)
                            {
                                List<Rhino.Geometry.Curve> inputstounion = new List<Rhino.Geometry.Curve>();
                                // The intersection only gates the union: when the two overlap, the
                                // addition and the current outer boundary are collected to be
                                // joined.
                                Rhino.Geometry.Curve[] intsect = Rhino.Geometry.Curve.CreateBooleanIntersection(curves2DA[0], baseCurves[j]);

                                if (intsect.Length > 0)
                                {
                                    inputstounion.Add(baseCurves[j]);
                                    inputstounion.Add(firstcurve);
                                }

                                Rhino.Geometry.Curve[] jointed = Rhino.Geometry.Curve.CreateBooleanUnion(inputstounion);

                                if (jointed.Length > 0)
                                {

                                    // A union can return several curves, for example when an
                                    // addition bridges the opening of a U-shaped outline and
                                    // encloses a void. Curves lying inside another returned curve
                                    // are recorded as holes, and the one inside no other becomes
                                    // the new outer boundary.
                                    if (jointed.Length > 1)
                                    {
                                        for (int k = 0; k < jointed.Length; k++)
                                        {
                                            bool isout = true;
                                            for (int l = 0; l < jointed.Length; l++)
                                            {
                                                if (k != l)
                                                {
                                                    if (Rhino.Geometry.Curve.PlanarClosedCurveRelationship(jointed[l], jointed[k], Rhino.Geometry.Plane.WorldXY, 0.0) == Rhino.Geometry.RegionContainment.BInsideA)
                                                    {
                                                        isout = false;
                                                        //output
                                                        outputs.Add(jointed[k]);
                                                    }
                                                }
                                            }

                                            if (isout)// the one on the outside
                                            {
                                                firstcurve = jointed[k];
                                            }
                                        }
                                    }
                                    else
                                    {
                                        firstcurve = jointed[0];
                                    }

                                    // Carries over the holes of the merged addition region j
                                    // (parent index j+1). A hole clear of the original outline is
                                    // kept whole, a hole crossing it keeps only the part outside
                                    // the old outline, and a hole lying inside the old outline is
                                    // dropped because the old element already covers that area.
                                    for (int k = 0; k < baseCurves.Count; k++)
                                    {
                                        if (bcurvehier[k] == j + 1)
                                        {
                                            if (Rhino.Geometry.Curve.PlanarClosedCurveRelationship(baseCurves[k], curves2DA[0], Rhino.Geometry.Plane.WorldXY, 0.0) == Rhino.Geometry.RegionContainment.Disjoint)
                                            {
                                                outputs.Add(baseCurves[k]);
                                            }
                                            if (Rhino.Geometry.Curve.PlanarClosedCurveRelationship(baseCurves[k], curves2DA[0], Rhino.Geometry.Plane.WorldXY, 0.0) == Rhino.Geometry.RegionContainment.MutualIntersection)
                                            {
                                                Rhino.Geometry.Curve[] split = Rhino.Geometry.Curve.CreateBooleanDifference(baseCurves[k], curves2DA[0]);
                                                if (split.Length > 0)
                                                {
                                                    for (int l = 0; l < split.Length; l++)
                                                    {
                                                        outputs.Add(split[l]);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The new contour list puts the outer boundary first and the holes after it,
                    // the same order that was read from ConvertToList, before it is merged back
                    // into one polyline.
                    List<PolyLineManaged> polylinelistac = new List<PolyLineManaged>();
                    polylinelistac.Add(Utility.CreatePolyLineFromCurve(firstcurve, true));

                    for (int i2 = 0; i2 < outputs.Count; i2++)
                    {
                        polylinelistac.Add(Utility.CreatePolyLineFromCurve(outputs[i2], true));
                    }

                    PolyLineManaged newCurPolylineACplane = new PolyLineManaged(PolyLineManaged.ConvertFromList(polylinelistac));

                    // typecode was set by the cast that succeeded, so in each case the matching
                    // local (obj3d, obj3d1 or hatch) is non-null.
                    switch ((API_ElemTypeID)typecode)
                    {
                        case API_ElemTypeID.API_SlabID:
                            {
                                // Only the slab case writes the stored base height back into every
                                // vertex and into each arc's start, mid and end points; for
                                // example, a slab whose first vertex sat at z = 3.0 gets z = 3.0
                                // on every new point. The roof and fill cases use the contour as
                                // the XY projections produced it.
                                for (int j = 0; j < newCurPolylineACplane.nVertices; j++)
                                {
                                    newCurPolylineACplane.vertices[j].z = baseheight;
                                }

                                for (int j = 0; j < newCurPolylineACplane.nPolyArcs; j++)
                                {
                                    newCurPolylineACplane.polyArcs[j].startPoint.z = baseheight;
                                    newCurPolylineACplane.polyArcs[j].midPoint.z = baseheight;
                                    newCurPolylineACplane.polyArcs[j].endPoint.z = baseheight;
                                }
                                // The counter is advanced inside the constructor argument, so
                                // each element receives its own index.
                                SlabManaged newObj3d = new SlabManaged(InstanceGuid.ToString(), "", outputitailor++);
                                newObj3d.Polyline = newCurPolylineACplane;
                                // Every other setting is copied from the source slab, so the
                                // result differs from the input only in its outline and its
                                // constructor arguments.
                                SlabManaged CurObj3d = obj3d.Value;

                                newObj3d.EdgeAngle = CurObj3d.EdgeAngle;
                                newObj3d.Thickness = CurObj3d.Thickness;
                                newObj3d.ReferencePlane = CurObj3d.ReferencePlane;
                                newObj3d.Composite = CurObj3d.Composite;
                                newObj3d.BuildingMaterial = CurObj3d.BuildingMaterial;
                                newObj3d.Layer = CurObj3d.Layer;
                                newObj3d.Favorite = CurObj3d.Favorite;
                                newObj3d.StructureType = CurObj3d.StructureType;

                                AC_Slab output = new AC_Slab(newObj3d);
                                results.Add(output);
                                break;
                            }
                        case API_ElemTypeID.API_RoofID://roof
                            {
                                PlaneRoofManaged CurObj1 = obj3d1.Value;
                                // The roof's pivot line, sign, angle and other settings are copied
                                // unchanged; only the polyline is new, and the counter advances as
                                // in the slab case.
                                PlaneRoofManaged newObj1 = new PlaneRoofManaged(InstanceGuid.ToString(), "", outputitailor++);
                                newObj1.PivotLineStartPoint = CurObj1.PivotLineStartPoint;
                                newObj1.PivotLineEndPoint = CurObj1.PivotLineEndPoint;
                                newObj1.PosSign = CurObj1.PosSign;
                                newObj1.Angle = CurObj1.Angle;
                                newObj1.Polyline = newCurPolylineACplane;
                                newObj1.EdgeAngle = CurObj1.EdgeAngle;
                                newObj1.Flipped = CurObj1.Flipped;
                                newObj1.Thickness = CurObj1.Thickness;
                                newObj1.Composite = CurObj1.Composite;
                                newObj1.BuildingMaterial = CurObj1.BuildingMaterial;
                                newObj1.Layer = CurObj1.Layer;
                                newObj1.Favorite = CurObj1.Favorite;
                                newObj1.StructureType = CurObj1.StructureType;
                                AC_PlaneRoof output1 = new AC_PlaneRoof(newObj1);
                                results.Add(output1);
                                break;
                            }

                        case API_ElemTypeID.API_HatchID://hatch
                            {
                                HatchManaged CurObj1 = hatch.Value;
                                // The fill's display settings, pattern and pens are copied from
                                // the source fill, and the counter advances as in the other cases.
                                HatchManaged newObj1 = new HatchManaged(InstanceGuid.ToString(), "", outputitailor++);
                                newObj1.Polyline = newCurPolylineACplane;

                                newObj1.ViewPoint = CurObj1.ViewPoint;
                                newObj1.FillType = CurObj1.FillType;
                                newObj1.Determination = CurObj1.Determination;
                                newObj1.ShowOutline = CurObj1.ShowOutline;
                                newObj1.ShowAreaText = CurObj1.ShowAreaText;

                                newObj1.FillPattern = CurObj1.FillPattern;
                                newObj1.BuildingMaterial = CurObj1.BuildingMaterial;

                                newObj1.OutlinePen = CurObj1.OutlinePen;
                                newObj1.ForegroundPen = CurObj1.ForegroundPen;
                                newObj1.BackgroundPen = CurObj1.BackgroundPen;

                                newObj1.Layer = CurObj1.Layer;
                                newObj1.Favorite = CurObj1.Favorite;
                                newObj1.StructureType = CurObj1.StructureType;

                                AC_Hatch output1 = new AC_Hatch(newObj1);
                                results.Add(output1);
                                break;
                            }
                    }
                }
            }
            // Results hold one element for each accepted geometry, in input order.
            DA.SetDataList(0, results);
        }

        protected override string HtmlHelp_Source()
        {
            // Builds the help page from localized remarks and appends it to the base help HTML.
            var SourceCode = new Grasshopper.GUI.HTML.GH_HtmlFormatter(this);
            SourceCode.AddRemark(Resources.Resources.AddPolygonComponent_HtmlHelp_Source_Add_Polygon_component_is_used_to_modify__add_to__the_contour_of_an_existing_Fill__Slab_or_Roof_element_, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Title, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Medium);
            SourceCode.AddRemark(Resources.Resources.AddPolygonComponent_HtmlHelp_Source_Input_parameter_Geometry_only_accepts_ARCHICAD_Fill__ARCHICAD_Slab_or_ARCHICAD_Roof_type_data_, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Title, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Medium);
            SourceCode.AddRemark(Resources.Resources.AddPolygonComponent_HtmlHelp_Source_Input_parameter_Curve_defines_the_contour_of_the_addition_as_projected_to_the_horizontal_plane_, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Title, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Medium);
            SourceCode.AddRemark(Resources.Resources.AddPolygonComponent_HtmlHelp_Source_Input_parameter_Curve_only_accepts_closed_curves_that_lie_in_a_horizontal_plane__XY_plane_or_parallel__, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Title, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Medium);
            SourceCode.AddRemark(Resources.Resources.AddPolygonComponent_HtmlHelp_Source_If_you_input_a_Curve_that_falls_outside_or_entirely_inside_of_the_element_that_is_to_be_extended__then_the_Add_Polygon_component_will_result_in_another_copy_of_the_element__in_unchanged_form__no_change_in_outline__, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Title, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Medium);
            SourceCode.AddRemark(Resources.Resources.AddPolygonComponent_HtmlHelp_Source_, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Title, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Medium);
            return base.HtmlHelp_Source() + SourceCode.HtmlFormat();
        }

        //READ WRITE SERIALIZATON
        public override bool Write(GH_IWriter writer)
        {
            // The version is stored under a fixed key before the base writes its own data, and
            // Read looks up the same key.
            writer.SetVersion("AC_AddComponent", mVersion);
            bool result = base.Write(writer);
            return result;
        }

        public override bool Read(GH_IReader reader)
        {
            // The version probe is wrapped so that a NullReferenceException while reading it is
            // swallowed and loading continues; every other exception is rethrown.
            try
            {
                GH_Version v = new GH_Version();
                if (reader.TryGetVersion("AC_AddComponent", ref v))
                {
                    int version = v.major;
                }

            }
            catch (System.Exception ex)
            {
                if (ex.GetType() != typeof(System.NullReferenceException))
                {
                    throw;
                }
            }

            // The base state is read whether or not the version tag was found.
            bool result = base.Read(reader);
            return result;
        }
    }

}
