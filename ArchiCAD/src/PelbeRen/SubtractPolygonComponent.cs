/*
 * Cuts closed horizontal curves out of the outlines of ARCHICAD slab, plane roof and fill (hatch)
 * elements in a Grasshopper component. For each element it outputs a new element that carries the
 * source settings. SolveInstance first filters the cutting curves. For each input element it then
 * splits the polyline into an outer contour and holes, subtracts every cutter that crosses the
 * outer contour, and keeps cutters lying inside it as holes after merging the ones that overlap.
 * When a subtraction splits the outline, the extra pieces are appended to the same input list and
 * processed later by the same loop, with their holes handed over through a dictionary keyed by
 * list index. Write and Read keep a version tag under a fixed key next to the base component data.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using GrassHopperConnection;

namespace PelbeRen
{
	public class SubtractPolygonComponent : AC_Component
	{
		/// <summary>
		/// Serialization version, set to 1.0.0 in the constructor and written by Write under the
		/// key that Read looks up.
		/// </summary>
		private GH_Version mVersion;

		protected override System.Drawing.Bitmap Icon
		{
			get
			{
				return Resources.Resources.SubtractPolygon;
			}
		}

		/// <summary>
		/// Grasshopper identifies the component in saved definitions by this GUID, so it must stay
		/// constant once files reference it.
		/// </summary>
		public override Guid ComponentGuid
		{
			get
			{
				return new Guid("{11116E75-AF2A-4C27-B933-B66FE1DB98B0}");
			}
		}

		public SubtractPolygonComponent()
			: base(Resources.Resources.SubtractPolygonComponent_SubtractPolygonComponent_Subtract_Polygon, Resources.Resources.SubtractPolygonComponent_SubtractPolygonComponent_SubPoly,
                    Resources.Resources.SubtractPolygonComponent_SubtractPolygonComponent_Subtract_a_plane_shape_from_the_outline_shape_of_ARCHICAD_Slab__Fill__or_Roof_elements,
                    Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Reshape)
		{
			this.mVersion = new GH_Version(1, 0, 0);
		}

		~SubtractPolygonComponent()
		{
		}

		/// <summary>
		/// Registration order fixes the parameter indices: 0 is the Synchronize boolean (item,
		/// default true), 1 the element list and 2 the curve list. SolveInstance reads indices 1
		/// and 2 by number, so reordering these calls changes which data it receives.
		/// </summary>
		protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
		{
            pManager.AddBooleanParameter(Resources.Resources.SubtractPolygonComponent_RegisterInputParams_Synchronize, Resources.Resources.SubtractPolygonComponent_RegisterInputParams_Sy, 
                                                Resources.Resources.SubtractPolygonComponent_RegisterInputParams_, GH_ParamAccess.item, true);
			pManager.AddGeometryParameter(Resources.Resources.SubtractPolygonComponent_RegisterInputParams_Geometry, Resources.Resources.SubtractPolygonComponent_RegisterInputParams_G,
                                                Resources.Resources.SubtractPolygonComponent_RegisterInputParams_ARCHICAD_Geometry_to_subtract_from__minuend_, GH_ParamAccess.list);
            pManager.AddCurveParameter(Resources.Resources.SubtractPolygonComponent_RegisterInputParams_Curve, Resources.Resources.SubtractPolygonComponent_RegisterInputParams_C,
                                                Resources.Resources.SubtractPolygonComponent_RegisterInputParams_Curve_to_subtract__subtrahend_, GH_ParamAccess.list);
		}

		/// <summary>
		/// Single output at index 0, which SolveInstance fills with one new element per processed
		/// input element, split-off pieces included.
		/// </summary>
		protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
		{
			pManager.AddGeometryParameter(Resources.Resources.SubtractPolygonComponent_RegisterInputParams_Geometry, Resources.Resources.SubtractPolygonComponent_RegisterInputParams_G,
                                                Resources.Resources.SubtractPolygonComponent_RegisterOutputParams_Resulting_ARCHICAD_Geometry, GH_ParamAccess.item);
			pManager.Param(0).Optional = true;
		}

		protected override void SolveInstance(IGH_DataAccess DA)
		{
			base.SolveInstance(DA);
            List<IGH_GeometricGoo> result = new List<IGH_GeometricGoo>();
			List<GH_Curve> curveGoos = new List<GH_Curve>();
			// Curve to subtract
			bool hasCurves = DA.GetDataList<GH_Curve>(2, curveGoos);
			// The element list is read into result, which also serves as the work queue: pieces
			// split off later are appended to it, so it grows while the main loop runs.
			bool hasGeometry = DA.GetDataList<IGH_GeometricGoo>(1, result);
			// The Rhino selection is cleared on every solve, even when the early return below is
			// taken.
			Rhino.RhinoDoc.ActiveDoc.Objects.UnselectAll();
			// Without at least one curve and one element, nothing is assigned to the output.
			if (!hasCurves || !hasGeometry)
			{
				return;
			}
			// Only curves that pass every check below enter subtractCurves; a rejected curve adds
			// a warning and is skipped, and null entries are skipped without a message.
			List<Curve> subtractCurves = new List<Curve>();
			for (int i = 0; i < curveGoos.Count; i++)
			{
				if (curveGoos[i] != null)
				{
					Curve curve = curveGoos[i].Value;
					// Planarity and closure are judged with the document's absolute tolerance;
					// only a closed planar curve bounds a region for the region tests later.
					if (curve.IsPlanar(Rhino.RhinoDoc.ActiveDoc.ModelAbsoluteTolerance) && curve.IsClosed)
					{
						Plane plane;
						curve.TryGetPlane(out plane, Rhino.RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);
						Vector3d normal = new Rhino.Geometry.Vector3d(0.0, 0.0, 1.0);
						normal = plane.Normal;
						// IsParallelTo returns 1 for parallel and -1 for antiparallel, so a plane
						// whose normal points up or down counts as horizontal; only 0 (not
						// parallel within the angle tolerance) triggers the warning.
						if (normal.IsParallelTo(new Rhino.Geometry.Vector3d(0.0, 0.0, 1.0), Rhino.RhinoDoc.ActiveDoc.ModelAngleToleranceRadians) != 0)
						{
							subtractCurves.Add(curve);
						}
						else
						{
							AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, Resources.Resources.SubtractPolygonComponent_SolveInstance_Invalid_Curve_value__It_must_be_in_a_horizontal_plane);
						}
					}
					else
					{
						AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, Resources.Resources.SubtractPolygonComponent_SolveInstance_The_selected_curve_is_not_planar_or_it_is_not_closed);
					}
				}
			}
            // index numbers every element created below, pieces and final outputs alike, and is
            // passed into each new element's constructor.
            int index = 0;
            List<IGH_GeometricGoo> outputs = new List<IGH_GeometricGoo>();
            // pieceHoles maps a future position in result to the holes that a split-off piece
            // inherits from its source; an entry is written just before the piece is appended, so
            // its key equals the piece's index.
            Dictionary<int, List<Curve>> pieceHoles = new Dictionary<int, List<Curve>>();
            // result.Count is read again on every iteration, so pieces appended during the loop
            // are handled by later iterations like ordinary inputs.
            for (int kk=0; kk<result.Count; kk++)
			{
				if (result[kk] != null)
				{
                    AC_Slab slab = null;
					AC_PlaneRoof planeRoof = null;
					AC_Hatch hatch = null;
					double z = 0.0;
                    int elemTypeID = -1;
					List<PolyLineManaged> outlines = new List<PolyLineManaged>();
                    PolyLineManaged sourcePolyline = new PolyLineManaged();

                    // The element kind is found by trying slab, then plane roof, then hatch;
                    // elemTypeID records the match and selects the copying branch at the end.
                    slab = result[kk] as AC_Slab;

					if (slab == null)
					{
						planeRoof = (result[kk] as AC_PlaneRoof);
						if (planeRoof == null)
						{
							hatch = (result[kk] as AC_Hatch);
							if (hatch == null)
							{
								// Any other kind of geometry raises an error and is skipped, so
								// that entry yields no output.
								AddRuntimeMessage(GH_RuntimeMessageLevel.Error, Resources.Resources.SubtractPolygonComponent_SolveInstance_Invalid_Geometry_value__It_must_be_ARCHICAD_Slab__Roof__or_Fill_type_data_);
								continue;
							}
                            elemTypeID = (int) API_ElemTypeID.API_HatchID;
                            HatchManaged hatchValue = hatch.Value;
                            sourcePolyline = new PolyLineManaged(hatchValue.Polyline);
						}
						else
						{
                            elemTypeID = (int) API_ElemTypeID.API_RoofID;
                            PlaneRoofManaged planeRoofValue = planeRoof.Value;
                            sourcePolyline = new PolyLineManaged(planeRoofValue.Polyline);
                        }
                    }
					else
					{
                        elemTypeID = (int) API_ElemTypeID.API_SlabID;
                        SlabManaged slabValue = slab.Value;
                        sourcePolyline = new PolyLineManaged(slabValue.Polyline);
                    }
					// Every element is cut by the full set of filtered curves, plus any holes
					// inherited through pieceHoles and its own existing holes added below.
					List<Curve> cuttingCurves = new List<Curve>();
					for (int j = 0; j < subtractCurves.Count; j++)
					{
						cuttingCurves.Add(subtractCurves[j]);
					}
					if (pieceHoles.ContainsKey(kk))
					{
						cuttingCurves.AddRange(pieceHoles[kk]);
					}

					// The element polyline is split into contours: index 0 is used as the outer
					// outline and each later contour as an existing hole. Each hole joins
					// cuttingCurves, so it is classified against the new outline like any cutter.
					List<PolyLineManaged> polylines = PolyLineManaged.ConvertToList(sourcePolyline);
					if (polylines.Count > 1)
					{
						for (int k = 1; k < polylines.Count; k++)
						{
							Curve holeCurve = Utility.CreateCurveFromPolyLine(polylines[k]);
							cuttingCurves.Add(holeCurve);
						}
					}
					// The outline starts as the outer contour and is replaced each time a crossing
					// cutter is subtracted.
					Curve outline = Utility.CreateCurveFromPolyLine(polylines[0]);

                    // Hole z coordinate is same as slab, hatch or plane roof from which the intersecting points are calculated and hole is cut
                    z = polylines[0].vertices[0].z;

					// Each cutter is classified against the current outline on the world XY plane.
					// A cutter that reaches break is removed and the enumerator restarted from the
					// beginning, because a List enumerator fails once its list changes. A cutter
					// inside the outline reaches continue and stays as a hole. The restart also
					// re-checks kept holes against the reduced outline.
					for (List<Curve>.Enumerator enumerator = cuttingCurves.GetEnumerator(); enumerator.MoveNext(); )
					{
						Curve cuttingCurve = enumerator.Current;
						switch (Curve.PlanarClosedCurveRelationship(outline, cuttingCurve, Plane.WorldXY, 0.0))
						{
							// Disjoint cutters, and below, cutters that enclose the whole outline,
							// are dropped without changing the outline.
							case RegionContainment.Disjoint:
							break;
							case RegionContainment.MutualIntersection:
							{
								// Both curves are projected to world XY before the boolean
								// difference, so cutters at another height still cut. The result
								// lies at z 0, which is why slab pieces and slab outputs get the
								// source height written back.
								Curve projectedOutline = Curve.ProjectToPlane(outline, Plane.WorldXY);
								Curve projectedCutter = Curve.ProjectToPlane(cuttingCurve, Plane.WorldXY);
								Curve[] differences = Curve.CreateBooleanDifference(projectedOutline, projectedCutter);
								// Example: outline square 0..10 and a strip x 4..6, y -1..11 give
								// two differences, 0..4 and 6..10. The first returned becomes the
								// outline and the other becomes a new element. An empty difference
								// leaves the outline unchanged, but the cutter is still removed.
								if (differences.Length > 0)
								{
									outline = differences[0];
									if (differences.Length > 1)
									{
										// The existing holes of the source are kept for the extra
										// pieces only, since cuttingCurves for this element was
										// filled before the loop.
										List<Curve> pieceCutters = new List<Curve>();
										if (polylines.Count > 1)
										{
											for (int l = 1; l < polylines.Count; l++)
											{
												Curve innerCurve = Utility.CreateCurveFromPolyLine(polylines[l]);
												pieceCutters.Add(innerCurve);
											}
										}
										if (pieceHoles.ContainsKey(kk))
										{
											pieceCutters.AddRange(pieceHoles[kk]);
										}
										// Every extra piece gets the same pieceCutters list as its
										// holes and is appended to result. A later iteration cuts
										// it again with all filtered curves and turns it into an
										// output.
										for (int m = 1; m < differences.Length; m++)
										{
											PolyLineManaged piecePolyline = Utility.CreatePolyLineFromCurve(differences[m], true);
											// result.Count here is the index that the piece
											// receives from the Add in its branch below.
											pieceHoles[result.Count] = pieceCutters;
											// Each continue moves on to the next piece. Pieces
											// copy the source element's settings field by field,
											// and only the slab branch flattens the piece's
											// vertices and arc points to the source height z.
											switch (elemTypeID)
                                            {
                                                case (int) API_ElemTypeID.API_SlabID:
												    for (int vertex = 0; vertex < piecePolyline.nVertices; vertex++)
												    {
													    piecePolyline.vertices[vertex].z = z;
												    }
												    for (int arc = 0; arc < piecePolyline.nPolyArcs; arc++)
												    {
													    piecePolyline.polyArcs[arc].startPoint.z = z;
													    piecePolyline.polyArcs[arc].midPoint.z = z;
													    piecePolyline.polyArcs[arc].endPoint.z = z;
												    }
												    // The new element is built from the component's
												    // InstanceGuid, an empty string and the shared
												    // index, which is post-incremented.
												    SlabManaged pieceSlab = new SlabManaged(InstanceGuid.ToString(), "", index++);
                                                    pieceSlab.Polyline = piecePolyline;
                                                    SlabManaged sourceSlab = slab.Value;
													pieceSlab.EdgeAngle = sourceSlab.EdgeAngle;
													pieceSlab.Thickness = sourceSlab.Thickness;
													pieceSlab.ReferencePlane = sourceSlab.ReferencePlane;
													pieceSlab.Composite = sourceSlab.Composite;
													pieceSlab.BuildingMaterial = sourceSlab.BuildingMaterial;
													pieceSlab.Layer = sourceSlab.Layer;
													pieceSlab.Favorite = sourceSlab.Favorite;
													pieceSlab.StructureType = sourceSlab.StructureType;
													AC_Slab pieceSlabGoo = new AC_Slab(pieceSlab);
													result.Add(pieceSlabGoo);
												continue;
                                                case (int)API_ElemTypeID.API_RoofID:
                                                    PlaneRoofManaged sourceRoof = planeRoof.Value;
                                                    PlaneRoofManaged pieceRoof = new PlaneRoofManaged(InstanceGuid.ToString(), "", index++);
													pieceRoof.PivotLineStartPoint = sourceRoof.PivotLineStartPoint;
													pieceRoof.PivotLineEndPoint = sourceRoof.PivotLineEndPoint;
													pieceRoof.PosSign = sourceRoof.PosSign;
													pieceRoof.Angle = sourceRoof.Angle;
													pieceRoof.Polyline = piecePolyline;
													pieceRoof.EdgeAngle = sourceRoof.EdgeAngle;
													pieceRoof.Flipped = sourceRoof.Flipped;
													pieceRoof.Thickness = sourceRoof.Thickness;
													pieceRoof.Composite = sourceRoof.Composite;
													pieceRoof.BuildingMaterial = sourceRoof.BuildingMaterial;
													pieceRoof.Layer = sourceRoof.Layer;
													pieceRoof.Favorite = sourceRoof.Favorite;
													pieceRoof.StructureType = sourceRoof.StructureType;
													AC_PlaneRoof pieceRoofGoo = new AC_PlaneRoof(pieceRoof);
													result.Add(pieceRoofGoo);
													continue;
                                                case (int)API_ElemTypeID.API_HatchID:
                                                    HatchManaged sourceHatch = hatch.Value;
                                                    HatchManaged pieceHatch = new HatchManaged(InstanceGuid.ToString(), "", index++);

                                                    pieceHatch.Polyline = piecePolyline;
                                                    pieceHatch.ViewPoint = sourceHatch.ViewPoint;

                                                    pieceHatch.FillType = sourceHatch.FillType;
                                                    pieceHatch.Determination = sourceHatch.Determination;
                                                    pieceHatch.ShowOutline = sourceHatch.ShowOutline;
                                                    pieceHatch.ShowAreaText = sourceHatch.ShowAreaText;
                                                    pieceHatch.FillPattern = sourceHatch.FillPattern;
                                                    pieceHatch.BuildingMaterial = sourceHatch.BuildingMaterial;
                                                    pieceHatch.OutlinePen = sourceHatch.OutlinePen;
                                                    pieceHatch.ForegroundPen = sourceHatch.ForegroundPen;
                                                    pieceHatch.BackgroundPen = sourceHatch.BackgroundPen;
                                                    pieceHatch.Layer = sourceHatch.Layer;
                                                    pieceHatch.Favorite = sourceHatch.Favorite;
                                                    pieceHatch.StructureType = sourceHatch.StructureType;

                                                    AC_Hatch pieceHatchGoo = new AC_Hatch(pieceHatch);
                                                    result.Add(pieceHatchGoo);
                                                    continue;
											}
                                        }
									}
								}
							}
							// break drops the subtracted cutter from the list, so it is not also
							// emitted as a hole.
							break;
							case RegionContainment.AInsideB:
							break;
							case RegionContainment.BInsideA:
							// A cutter inside the outline is kept: continue skips the removal and
							// moves to the next curve.
							continue;
						}
						cuttingCurves.Remove(enumerator.Current);
						enumerator = cuttingCurves.GetEnumerator();
					}
					// outlines holds the outer contour first, then one contour per merged group of
					// remaining holes; ConvertFromList below joins them into one polyline.
					outlines.Add(Utility.CreatePolyLineFromCurve(outline, true));
					// merged flags holes already absorbed into an earlier group, so each remaining
					// hole is emitted at most once.
					int[] merged = new int[cuttingCurves.Count];
					for (int n = 0; n < cuttingCurves.Count; n++)
					{
						merged[n] = 0;
					}
					// Example: holes 2..4 by 2..4 and 3..5 by 2..4 intersect, so they are unioned
					// into 2..5 by 2..4 and the second is flagged, giving one contour. A hole
					// lying inside the growing group is flagged and dropped. A disjoint hole is
					// left for its own group.
					for (int first = 0; first < cuttingCurves.Count; first++)
					{
						if (merged[first] == 0)
						{
							Curve united = cuttingCurves[first];
							for (int second = first + 1; second < cuttingCurves.Count; second++)
							{
								if (merged[second] == 0)
								{
									Curve other = cuttingCurves[second];
									// Each later hole is compared once, in list order, against the
									// group as grown so far.
									RegionContainment relationship = Curve.PlanarClosedCurveRelationship(united, other, Plane.WorldXY, 0.0);
									switch (relationship)
                                    {
                                        case RegionContainment.Disjoint:
                                            break;
                                        case RegionContainment.MutualIntersection:
                                        case RegionContainment.AInsideB:
                                            {
                                                if (relationship == RegionContainment.MutualIntersection)
                                                {
                                                    List<Curve> pair = new List<Curve>();
                                                    pair.Add(Curve.ProjectToPlane(united, Plane.WorldXY));
                                                    pair.Add(Curve.ProjectToPlane(other, Plane.WorldXY));
                                                    // The union uses XY projections for the same height
                                                    // reason as the difference above. If it yields
                                                    // nothing, the group keeps its previous shape, but
                                                    // the other hole is still flagged.
                                                    Curve[] union = Curve.CreateBooleanUnion(pair);
                                                    if (union.Length > 0)
                                                    {
                                                        united = union[0];
                                                    }
                                                }
                                                else
                                                {
                                                    // AInsideB means the group lies inside the other
                                                    // hole, so the larger hole replaces it.
                                                    united = other;
                                                }
                                                merged[second] = 1;
                                                break;
                                            }
                                        case RegionContainment.BInsideA:
                                            {
                                                merged[second] = 1;
                                                break;
                                            }
                                        default:
                                            continue;
                                    }
                                }
							}
							outlines.Add(Utility.CreatePolyLineFromCurve(united, true));
							merged[first] = 1;
						}
					}
					// The merged contours become the element's single polyline, with the outer
					// contour first, the same order ConvertToList was read in above.
					PolyLineManaged resultPolyline = new PolyLineManaged(PolyLineManaged.ConvertFromList(outlines));
                    // Each element yields one output that takes the final polyline and copies the
                    // source settings. Only the slab branch resets heights to z, and index keeps
                    // counting on from the pieces made above.
                    switch (elemTypeID)
                    {
                        case (int)API_ElemTypeID.API_SlabID:
                            {
                                for (int vertex = 0; vertex < resultPolyline.nVertices; vertex++)
                                {
                                    resultPolyline.vertices[vertex].z = z;
                                }
                                for (int arc = 0; arc < resultPolyline.nPolyArcs; arc++)
                                {
                                    resultPolyline.polyArcs[arc].startPoint.z = z;
                                    resultPolyline.polyArcs[arc].midPoint.z = z;
                                    resultPolyline.polyArcs[arc].endPoint.z = z;
                                }
                                SlabManaged newSlab = new SlabManaged(InstanceGuid.ToString(), string.Empty, index++);
                                newSlab.Polyline = resultPolyline;
                                SlabManaged sourceSlab = slab.Value;
                                newSlab.EdgeAngle = sourceSlab.EdgeAngle;
                                newSlab.Thickness = sourceSlab.Thickness;
                                newSlab.ReferencePlane = sourceSlab.ReferencePlane;
                                newSlab.Composite = sourceSlab.Composite;
                                newSlab.BuildingMaterial = sourceSlab.BuildingMaterial;
                                newSlab.Layer = sourceSlab.Layer;
                                newSlab.Favorite = sourceSlab.Favorite;
                                newSlab.StructureType = sourceSlab.StructureType;

                                AC_Slab ac_Slab = new AC_Slab(newSlab);
                                outputs.Add(ac_Slab);

                                break;
                            }
                        case (int)API_ElemTypeID.API_RoofID:
                            {
                                PlaneRoofManaged sourceRoof = planeRoof.Value;
                                PlaneRoofManaged newRoof = new PlaneRoofManaged(InstanceGuid.ToString(), "", index++);

                                newRoof.PivotLineStartPoint = sourceRoof.PivotLineStartPoint;
                                newRoof.PivotLineEndPoint = sourceRoof.PivotLineEndPoint;
                                newRoof.PosSign = sourceRoof.PosSign;
                                newRoof.Angle = sourceRoof.Angle;
                                newRoof.Polyline = resultPolyline;
                                newRoof.EdgeAngle = sourceRoof.EdgeAngle;
                                newRoof.Flipped = sourceRoof.Flipped;
                                newRoof.Thickness = sourceRoof.Thickness;
                                newRoof.Composite = sourceRoof.Composite;
                                newRoof.BuildingMaterial = sourceRoof.BuildingMaterial;
                                newRoof.Layer = sourceRoof.Layer;
                                newRoof.Favorite = sourceRoof.Favorite;
                                newRoof.StructureType = sourceRoof.StructureType;

                                AC_PlaneRoof ac_PlaneRoof = new AC_PlaneRoof(newRoof);
                                outputs.Add(ac_PlaneRoof);
                                break;
                            }
                        case (int)API_ElemTypeID.API_HatchID:
                            {
                                HatchManaged sourceHatch = hatch.Value;
                                HatchManaged newHatch = new HatchManaged(InstanceGuid.ToString(), string.Empty, index++);
                                newHatch.Polyline = resultPolyline;
                                newHatch.ViewPoint = sourceHatch.ViewPoint;
                                newHatch.FillType = sourceHatch.FillType;
                                newHatch.Determination = sourceHatch.Determination;
                                newHatch.ShowOutline = sourceHatch.ShowOutline;
                                newHatch.ShowAreaText = sourceHatch.ShowAreaText;
                                newHatch.FillPattern = sourceHatch.FillPattern;
                                newHatch.BuildingMaterial = sourceHatch.BuildingMaterial;
                                newHatch.OutlinePen = sourceHatch.OutlinePen;
                                newHatch.ForegroundPen = sourceHatch.ForegroundPen;
                                newHatch.BackgroundPen = sourceHatch.BackgroundPen;
                                newHatch.Layer = sourceHatch.Layer;
                                newHatch.Favorite = sourceHatch.Favorite;
                                newHatch.StructureType = sourceHatch.StructureType;

                                AC_Hatch ac_Hatch2 = new AC_Hatch(newHatch);
                                outputs.Add(ac_Hatch2);
                                break;
                            }
                        default:
                            break;
                    }
                }
			}
			// The whole list is assigned to output 0; when every entry was skipped, it is empty.
			DA.SetDataList(0, outputs);
		}

		/// <summary>
		/// Help text is the base help followed by remarks taken from resources.
		/// </summary>
		protected override string HtmlHelp_Source()
		{
			GH_HtmlFormatter formatter = new GH_HtmlFormatter(this);
            formatter.AddRemark(Resources.Resources.SubtractPolygonComponent_HtmlHelp_Source_Subtract_Polygon_component_is_used_to_cut_a_hole_of_any_shape_into_an_existing_Fill__Slab_or_Roof_element_,
                                        GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Gray);
            formatter.AddRemark(Resources.Resources.SubtractPolygonComponent_HtmlHelp_Source_Input_parameter_Geometry_only_accepts_ARCHICAD_Fill__ARCHICAD_Slab_or_ARCHICAD_Roof_type_data_,
                                        GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Gray);
            formatter.AddRemark(Resources.Resources.SubtractPolygonComponent_HtmlHelp_Source_Input_parameter_Curve_defines_the_contour_of_the_hole_as_projected_to_the_horizontal_plane_,
                                        GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Gray);
            formatter.AddRemark(Resources.Resources.SubtractPolygonComponent_HtmlHelp_Source_Input_parameter_Curve_only_accepts_closed_curves_that_lie_in_a_horizontal_plane__XY_plane_or_parallel__,
                                        GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Gray);
            formatter.AddRemark(Resources.Resources.SubtractPolygonComponent_HtmlHelp_Source_If_you_input_a_Curve_that_falls_outside_of_the_element_in_which_the_hole_is_to_be_cut__then_the_Subtract_Polygon_component_will_result_in_another_copy_of_the_element_to_be_cut__in_unchanged_form__no_hole__,
                                        GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Gray);
            formatter.AddRemark(Resources.Resources.SubtractPolygonComponent_HtmlHelp_Source_, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Gray);
			return base.HtmlHelp_Source() + formatter.HtmlFormat();
		}

		/// <summary>
		/// The version is stored under the key that Read queries, before the base data is written.
		/// </summary>
		public override bool Write(GH_IWriter writer)
		{
			writer.SetVersion("AC_SubtractComponent", this.mVersion);
			return base.Write(writer);
		}

		public override bool Read(GH_IReader reader)
		{
			try
			{
				GH_Version version = default(GH_Version);
				reader.TryGetVersion("AC_SubtractComponent", ref version);
			}
			catch (Exception ex)
			{
				// A NullReferenceException from the version lookup is tolerated; any other
				// exception propagates, so base.Read is not reached.
				if (ex.GetType() != typeof(NullReferenceException))
				{
					throw;
				}
			}
			return base.Read(reader);
		}
	}
}
