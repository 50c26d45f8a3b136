/*
 * Wraps an ARCHICAD wall record (WallManaged) as a Grasshopper geometric goo, builds its preview
 * solids, and saves or restores it through the GH_IO reader and writer. CalculatePreview converts
 * the wall's start, end and mid points into Grasshopper units. It then builds a cross-section or
 * plan outline, turns it to the wall's direction, sweeps it along a line or an arc, and adds each
 * capped brep to the inherited mPreviewBreps list. Write always stores the points, arc angle and
 * inverted flag, stores the nullable sizes only when set, and writes three sub-records as chunks.
 * Read restores the same keys and leaves absent optional values null.
 */
using System;
using System.Collections.Generic;
using Rhino;
using Rhino.Collections;
using Rhino.Geometry;
using Rhino.Geometry.Intersect;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;

using GrassHopperConnection;

using PelbeRen.ArchiCADAttributes;
using Utility;
using PelbeRen.Resources;

namespace PelbeRen
{
	/// <summary>
	/// The wall record is held by the base class and reached as m_value or Value; all three
	/// constructors defer to the base.
	/// </summary>
	public sealed class AC_Wall : AC_GeometricGoo<WallManaged>
	{
		#region Constructors
		public AC_Wall()
		{
		}

		public AC_Wall(WallManaged elem)
			: base(elem)
		{
		}

		public AC_Wall(AC_Wall source)
			: base(source)
		{
		}
		#endregion

		#region Overrides

		/// <summary>
		/// Returns true when at least one brep is in mPreviewBreps. Composite walls that carry a
		/// profile sweep each hatch sub-polygon separately; every other wall, including a composite
		/// wall with no profile, builds one section in the else branch.
		/// </summary>
		protected override bool CalculatePreview()
		{
			WallManaged wallElem = m_value;
			PointManaged pt1;
			UnitConverter.ConvertFromAC2GrassHopper(wallElem.StartPoint, out pt1);
			PointManaged pt2;
			UnitConverter.ConvertFromAC2GrassHopper(wallElem.EndPoint, out pt2);
			PointManaged ptMiddle;
			UnitConverter.ConvertFromAC2GrassHopper(wallElem.MidPoint, out ptMiddle);

			if (wallElem.StructureType == ModelElemStructureType.Composite && wallElem.Profile != null)
			{
				for (int iHatch = 0; iHatch < wallElem.Profile.HatchPolys.Count; iHatch++)
				{
					// Each hatch polygon can hold several sub-polygons; ConvertToList yields one
					// list entry per sub-polygon, indexed below up to nSubPolys.
					PolyLineManaged lineHatch = new PolyLineManaged(wallElem.Profile.HatchPolys[iHatch]);
					List<PolyLineManaged> polyLines = PolyLineManaged.ConvertToList(lineHatch);

					for (int iSubPoly = 0; iSubPoly < lineHatch.nSubPolys; iSubPoly++)
					{
						Curve curveFrom = Geometry.CreateCurve(polyLines[iSubPoly]);

						// The profile is moved from the origin to the wall start, then turned
						// about pt1 by 90° about Y, 90° about X and 180° about Z, in that order;
						// rotations do not commute, so reordering them changes the section's
						// orientation.
						Transform translate = Rhino.Geometry.Transform.Translation(new Vector3d(new Point3d(pt1.x, pt1.y, pt1.z)));
						curveFrom.Transform(translate);
						curveFrom.Rotate(Math.PI / 2, new Vector3d(0, 1, 0), new Point3d(pt1.x, pt1.y, pt1.z));
						curveFrom.Rotate(Math.PI / 2, new Vector3d(1, 0, 0), new Point3d(pt1.x, pt1.y, pt1.z));
						curveFrom.Rotate(Math.PI, new Vector3d(0, 0, 1), new Point3d(pt1.x, pt1.y, pt1.z));

						Curve curvePath;
						// An arc angle below the document's angle tolerance counts as a straight
						// wall; otherwise the wall follows an arc through its start, mid and end
						// points.
						if (Math.Abs(wallElem.ArcAngle) < RhinoDoc.ActiveDoc.ModelAngleToleranceRadians)
						{
							Vector3d vecRotate = new Vector3d(pt2.x - pt1.x, pt2.y - pt1.y, 0);
							Vector3d vecXAxis = new Vector3d(1, 0, 0);
							// VectorAngle gives only 0 to π, so a negative dy turns it into the
							// full-turn angle: a wall along (0,-1) gives π/2, which becomes 3π/2.
							double fAngle = Vector3d.VectorAngle(vecRotate, vecXAxis);
							if ((pt2.y - pt1.y) < 0)
								fAngle = 2 * Math.PI - fAngle;
							curveFrom.Rotate(fAngle, new Vector3d(0, 0, 1), new Point3d(pt1.x, pt1.y, pt1.z));

							curvePath = new LineCurve(new Point3d(pt1.x, pt1.y, pt1.z), new Point3d(pt2.x, pt2.y, pt2.z));
						}
						else
						{
							Point3d ptFrom = new Point3d(pt1.x, pt1.y, pt1.z);
							Point3d ptTo = new Point3d(pt2.x, pt2.y, pt2.z);
							Point3d ptThrough = new Point3d(ptMiddle.x, ptMiddle.y, ptMiddle.z);
							Arc arc = new Arc(ptFrom, ptThrough, ptTo);

							// For arcs, the profile is aimed along the arc's tangent at the start.
							// The quadrant is chosen from the tangent's dy.
							Vector3d vecRotate = arc.TangentAt(0);
							Vector3d vecXAxis = new Vector3d(1, 0, 0);
							double fAngle = Vector3d.VectorAngle(vecRotate, vecXAxis);
							if (vecRotate.Y < 0)
								fAngle = 2 * Math.PI - fAngle;
							curveFrom.Rotate(fAngle, new Vector3d(0, 0, 1), new Point3d(pt1.x, pt1.y, pt1.z));

							curvePath = new ArcCurve(arc);
						}

						// Each sub-polygon adds its own brep, so one composite wall can yield
						// several solids; a failed sweep or cap is skipped and the loop continues.
						if (curveFrom != null && curvePath.IsValid)
						{
							// Only the first brep returned by the sweep is kept.
							Brep[] breps = Brep.CreateFromSweep(curvePath, curveFrom, false, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);
							if (breps != null && breps.Length > 0)
							{
								Brep brep = breps[0].CapPlanarHoles(RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);
								if (brep != null)
								{
									mPreviewBreps.Add(brep);
								}
							}
					
						}
					}
				}
			}
			else
			{
				double arcAngle = wallElem.ArcAngle;
				// A null height or thickness falls back to 0 through GetValueOrDefault.
				double height = UnitConverter.ConvertFromAC2GrassHopper(wallElem.Height.GetValueOrDefault());
				double fDistance = 0;
				double thickness = 0;
				double alpha, beta, lentgh1, length2;
				double thickness_middle = 0;
				Point3dList pointList;

				// Slant angles apply only to non-composite slanted walls; every other wall gets
				// π/2, a vertical face, and a missing angle on a slanted wall also defaults to
				// π/2.
				double fAngleBeta = ((wallElem.StructureType != ModelElemStructureType.Composite) && (wallElem.WallType == (int)AC_WallType.AC_Slanted)) ? wallElem.OutsideSlantAngle.GetValueOrDefault(Math.PI / 2) : Math.PI / 2;
				double fAngleAlpha = ((wallElem.StructureType != ModelElemStructureType.Composite) && (wallElem.WallType == (int)AC_WallType.AC_Slanted)) ? wallElem.InsideSlantAngle.GetValueOrDefault(Math.PI / 2) : Math.PI / 2;

				// A slanted composite wall takes its thickness from Utility.GetCompoziteThickness
				// over the composite instead of the Thickness field.
				if (wallElem.WallType == (int)AC_WallType.AC_Slanted && wallElem.StructureType == ModelElemStructureType.Composite && wallElem.Composite != null)
				{
					thickness = UnitConverter.ConvertFromAC2GrassHopper(Utility.GetCompoziteThickness(wallElem.Composite));
				}
				else
				{
					thickness = UnitConverter.ConvertFromAC2GrassHopper(wallElem.Thickness.GetValueOrDefault());
				}

				// thickness_middle stays 0 unless the wall is trapezoid; it sets the outline's
				// width at the far end.
				if (wallElem.WallType == (int)AC_WallType.AC_Trapezoid)
					thickness_middle = UnitConverter.ConvertFromAC2GrassHopper(wallElem.ThicknessTrapezoid.GetValueOrDefault());

				// Slanted walls get a vertical cross-section in the plane x = pt1.x, centred on
				// pt1.y. length2 is the outside face's lean over the height (cot β · h), and
				// lentgh1 adds the inside face's lean taken from π − α. Example: height 3 with
				// both angles π/2 gives length2 = lentgh1 = 0, a plain rectangle; an outside angle
				// of π/4 gives length2 = 3 and lentgh1 = 3, shifting only the outer top corner 3
				// towards −y.
				if (wallElem.WallType == (int)AC_WallType.AC_Slanted)
				{
					alpha = Math.Sin(fAngleBeta);
					beta = Math.Cos(fAngleBeta);
					length2 = (beta * height) / alpha;
					fAngleAlpha = Math.PI - fAngleAlpha;
					alpha = Math.Sin(fAngleAlpha);
					beta = Math.Cos(fAngleAlpha);
					lentgh1 = (beta * height) / alpha;
					lentgh1 = lentgh1 + length2;
					pointList = new Point3dList(5);
					pointList.Add(pt1.x, pt1.y - thickness / 2, pt1.z);
					pointList.Add(pt1.x, pt1.y - thickness / 2 - length2, pt1.z + height);
					pointList.Add(pt1.x, pt1.y + thickness / 2 - length2 + lentgh1, pt1.z + height);
					pointList.Add(pt1.x, pt1.y + thickness / 2, pt1.z);
					pointList.Add(pt1.x, pt1.y - thickness / 2, pt1.z);
				}
				else
				{
					// Other walls get a flat plan outline at z = pt1.z. It runs fDistance, the
					// start-to-end chord, along +Y from pt1, with width thickness at the start and
					// thickness_middle at the far end, both on the −X side; the fifth point closes
					// it.
					var startPoint = new Point3d(pt1.x, pt1.y, pt1.z);
					fDistance = startPoint.DistanceTo(new Point3d(pt2.x, pt2.y, pt2.z));
					pointList = new Point3dList(5);
					pointList.Add(pt1.x, pt1.y, pt1.z);
					pointList.Add(pt1.x, pt1.y + fDistance, pt1.z);
					pointList.Add(pt1.x - thickness_middle, pt1.y + fDistance, pt1.z);
					pointList.Add(pt1.x - thickness, pt1.y, pt1.z);
					pointList.Add(pt1.x, pt1.y, pt1.z);
				}

				PolylineCurve curveFrom = new PolylineCurve(pointList);
				// When the slant lengths make the top corners swap sides, the section crosses
				// itself; only slanted walls act on the result.
				var intersections = Intersection.CurveSelf(curveFrom, 0d);
				if (wallElem.WallType == (int)AC_WallType.AC_Slanted && intersections.Count > 0)
				{
					// The crossing point becomes the apex of a triangle of height h, and
					// fAngleAlpha already holds π − α here. dY shifts the triangle so its base
					// midpoint lands on pt1.y. Example: apex y 5, length_top 1 and length_bottom 1
					// give topY 5, and with pt1.y 0 a shift of 5, so the base spans −1 to 1.
					var intPouint = intersections[0].PointA;
					Point3dList points = new Point3dList(4);

					alpha = Math.Tan(fAngleAlpha);
					double length_top = height / alpha;
					alpha = Math.Tan(fAngleBeta);
					double length_bottom = height / alpha;
					double topY = ((intPouint.Y + length_top + ((intPouint.Y - length_bottom))) / 2);
					double dY = topY - pt1.y;

					points.Add(intPouint.X, intPouint.Y - dY, pt1.z + height);
					points.Add(intPouint.X, intPouint.Y + length_top - dY, pt1.z);
					points.Add(intPouint.X, intPouint.Y - length_bottom - dY, pt1.z);
					points.Add(intPouint.X, intPouint.Y - dY, pt1.z + height);

					curveFrom = new PolylineCurve(points);
				}

				Curve curvePath;
				if (Math.Abs(arcAngle) < RhinoDoc.ActiveDoc.ModelAngleToleranceRadians)
				{
					// A slanted wall rotates its section into the wall direction and sweeps it
					// along the wall line. Other straight walls rotate their flat plan outline and
					// extrude it upward by height.
					if (wallElem.WallType == (int)AC_WallType.AC_Slanted)
					{
						// The section lies in the plane x = pt1.x, facing +X. Rotating it by the
						// wall's angle from +X, made a full 0..2π turn through the sign of dy,
						// sets it across the wall before the sweep along the start-to-end line.
						Vector3d vecRotate = new Vector3d(pt2.x - pt1.x, pt2.y - pt1.y, 0);
						Vector3d vecXAxis = new Vector3d(1, 0, 0);
						double fAngle = Vector3d.VectorAngle(vecRotate, vecXAxis);
						if ((pt2.y - pt1.y) < 0)
							fAngle = 2 * Math.PI - fAngle;

						curveFrom.Rotate(fAngle, new Vector3d(0, 0, 1), new Point3d(pt1.x, pt1.y, pt1.z));

						//line along witch to sweep
						curvePath = new LineCurve(new Point3d(pt1.x, pt1.y, pt1.z), new Point3d(pt2.x, pt2.y, pt2.z));
					}
					else
					{
						// The plan outline runs along +Y, so it is turned by minus its angle from
						// +Y, and a negative dx makes that angle 2π − θ. Example: a wall along +X
						// gives π/2 and rotates by −π/2, mapping +Y to +X; a wall along −X gives
						// 3π/2. The outline is then swept straight up by height.
						Vector3d vecRotate = new Vector3d(pt2.x - pt1.x, pt2.y - pt1.y, 0);
						Vector3d vecYAxis = new Vector3d(0, 1, 0);
						double fAngle = Vector3d.VectorAngle(vecRotate, vecYAxis);
						if ((pt2.x - pt1.x) < 0)
							fAngle = 2 * Math.PI - fAngle;

						curveFrom.Rotate(-fAngle, new Vector3d(0, 0, 1), new Point3d(pt1.x, pt1.y, pt1.z));
						curvePath = new LineCurve(new Point3d(pt1.x, pt1.y, pt1.z), new Point3d(pt1.x, pt1.y, pt1.z + height));
					}

				}
				else
				{
					Point3d ptFrom = new Point3d(pt1.x, pt1.y, pt1.z);
					Point3d ptTo = new Point3d(pt2.x, pt2.y, pt2.z);
					Point3d ptThrough = new Point3d(ptMiddle.x, ptMiddle.y, ptMiddle.z);
					Arc arc = new Arc(ptFrom, ptThrough, ptTo);

					// Curved walls, slanted or not, orient the section by the arc's start tangent
					// and sweep it along the arc through the mid point.
					Vector3d vecRotate = arc.TangentAt(0);
					Vector3d vecXAxis = new Vector3d(1, 0, 0);
					double fAngle = Vector3d.VectorAngle(vecRotate, vecXAxis);
					if (vecRotate.Y < 0)
						fAngle = 2 * Math.PI - fAngle;
					curveFrom.Rotate(fAngle, new Vector3d(0, 0, 1), new Point3d(pt1.x, pt1.y, pt1.z));

					curvePath = new ArcCurve(arc);
				}

				// As in the composite branch, only the first sweep result is kept and capped;
				// nothing is added if either curve is invalid.
				if (curveFrom.IsValid && curvePath.IsValid)
				{
					Brep[] breps = Brep.CreateFromSweep(curvePath, curveFrom, false, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);
					if (breps != null && breps.Length > 0)
					{
						Brep brep = breps[0].CapPlanarHoles(RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);
						if (brep != null)
						{
							mPreviewBreps.Add(brep);
						}
					}

				}
			}

			return mPreviewBreps.Count > 0;
		}

		public override IGH_Goo Duplicate()
		{
			return new AC_Wall(this);
		}

		/// <summary>
		/// ToString, TypeDescription and TypeName all return the same resource string.
		/// </summary>
		public override string ToString()
		{
			return Resources.Resources.AC_Wall_ToString_Wall;
		}

		public override string TypeDescription
		{
			get
			{
				return Resources.Resources.AC_Wall_ToString_Wall;
			}
		}

		public override string TypeName
		{
			get
			{
				return Resources.Resources.AC_Wall_ToString_Wall;
			}
		}


		#endregion

		#region I/O
		/// <summary>
		/// Only format major version 1 is read; any other major leaves Value as it was. A
		/// NullReferenceException inside the block is swallowed, and any other exception is
		/// rethrown; base.Read runs whenever nothing was rethrown.
		/// </summary>
		public override bool Read(GH_IReader reader)
		{
			try
			{
			GH_Version version = reader.GetVersion("AC_Wall");
            switch (version.major)
            {
                case 1:
					double height = 0;
					int wallType = 0;
					int profileType = 0;
					double thickness = 0;
					double thicknessTrapezoid = 0;
					double outsideSlantAngle = 0;
					double insideSlantAngle = 0;

					// The three sub-records are read from their own chunks before Value is
					// assigned, so a failure here leaves Value unchanged.
					AC_BuildingMaterial buildingMat = new AC_BuildingMaterial();
					buildingMat.Read(reader.FindChunk("AC_Wall_BuildingMaterial"));
					AC_Composite composite = new AC_Composite();
					composite.Read(reader.FindChunk("AC_Wall_Composite"));
					AC_Profile profile = new AC_Profile();
					profile.Read(reader.FindChunk("AC_Wall_Profile"));

					Value = new WallManaged
					{
						StartPoint = Geometry.Point_ToAC(reader.GetPoint3D("AC_Wall_StartPoint")),
						MidPoint = Geometry.Point_ToAC(reader.GetPoint3D("AC_Wall_MidPoint")),
						EndPoint = Geometry.Point_ToAC(reader.GetPoint3D("AC_Wall_EndPoint")),
						ArcAngle = reader.GetDouble("AC_Wall_ArcAngle"),
						Inverted = reader.GetBoolean("AC_Wall_Inverted"),

						Height = reader.TryGetDouble("AC_Wall_Height", ref height) ? (double?)height : null,
						WallType = reader.TryGetInt32("AC_Wall_WallType", ref wallType) ? (int?)wallType : null,
						ProfileType = reader.TryGetInt32("AC_Wall_ProfileType", ref profileType) ? (int?)profileType : null,
						Thickness = reader.TryGetDouble("AC_Wall_Thickness", ref thickness) ? (double?)thickness : null,
						ThicknessTrapezoid = reader.TryGetDouble("AC_Wall_ThicknessTrapezoid", ref thicknessTrapezoid) ? (double?)thicknessTrapezoid : null,
						OutsideSlantAngle = reader.TryGetDouble("AC_Wall_OutsideSlantAngle", ref outsideSlantAngle) ? (double?)outsideSlantAngle : null,
						InsideSlantAngle = reader.TryGetDouble("AC_Wall_InsideSlantAngle", ref insideSlantAngle) ? (double?)insideSlantAngle : null,

						BuildingMaterial = buildingMat.Value,
						Composite = composite.Value,
						Profile = profile.Value
					};
					
					break;
            }
			}
			catch (Exception e)
			{
				if (e.GetType() == typeof(NullReferenceException))
				{
					//nothing to do
				}
				else
				{
					throw;
				}
			}

			return base.Read(reader);
		}


		/// <summary>
		/// Nothing of the wall is written when Value is null, but base.Write runs either way. The
		/// stored version is the wall value's own, which Read later checks for major 1.
		/// </summary>
		public override bool Write(GH_IWriter writer)
		{
			if (Value != null)
			{
				writer.SetVersion("AC_Wall", new GH_Version(Value.Version.Major, Value.Version.Minor, Value.Version.Revision));

				#region Simple property types
				writer.SetPoint3D("AC_Wall_StartPoint", Geometry.Point_ToGH(Value.StartPoint));
				writer.SetPoint3D("AC_Wall_MidPoint", Geometry.Point_ToGH(Value.MidPoint));
				writer.SetPoint3D("AC_Wall_EndPoint", Geometry.Point_ToGH(Value.EndPoint));
				writer.SetDouble("AC_Wall_ArcAngle", Value.ArcAngle);
				writer.SetBoolean("AC_Wall_Inverted", Value.Inverted);


				// Nullable properties are written only when set, so Read's TryGet calls find them
				// absent and restore null.
				if (Value.WallType.HasValue)
				{
					writer.SetInt32("AC_Wall_WallType", Value.WallType.Value);
				}

				if (Value.ProfileType.HasValue)
				{
					writer.SetInt32("AC_Wall_ProfileType", Value.ProfileType.Value);
				}

				if (Value.Height.HasValue)
				{
					writer.SetDouble("AC_Wall_Height", Value.Height.Value);
				}

				if (Value.Thickness.HasValue)
				{
					writer.SetDouble("AC_Wall_Thickness", Value.Thickness.Value);
				}
				if (Value.ThicknessTrapezoid.HasValue)
				{
					writer.SetDouble("AC_Wall_ThicknessTrapezoid", Value.ThicknessTrapezoid.Value);
				}
				if (Value.OutsideSlantAngle.HasValue)
				{
					writer.SetDouble("AC_Wall_OutsideSlantAngle", Value.OutsideSlantAngle.Value);
				}
				if (Value.InsideSlantAngle.HasValue)
				{
					writer.SetDouble("AC_Wall_InsideSlantAngle", Value.InsideSlantAngle.Value);
				}


				#endregion

				// The three chunks are created whatever the sub-record values are, matching the
				// three FindChunk calls in Read.
				new AC_BuildingMaterial(Value.BuildingMaterial).Write(writer.CreateChunk("AC_Wall_BuildingMaterial"));
				new AC_Composite(Value.Composite).Write(writer.CreateChunk("AC_Wall_Composite"));
				new AC_Profile(Value.Profile).Write(writer.CreateChunk("AC_Wall_Profile"));


			}

			return base.Write(writer);
		}


		/// <summary>
		/// Unlike Duplicate, the copy wraps the result of Value.CloneForTransform() in a new goo.
		/// </summary>
		public override IGH_GeometricGoo DuplicateGeometry()
		{
			return new AC_Wall((WallManaged)Value.CloneForTransform());
		}
		#endregion
	}
}
