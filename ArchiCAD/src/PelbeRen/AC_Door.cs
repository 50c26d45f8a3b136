/*
 * Wraps an ArchiCAD door record (DoorManaged) as Grasshopper geometric data and builds its preview
 * solid. CalculatePreview first finds the host wall by the door's OwnerGuid and OwnerIndex,
 * searching the wall components and wall parameters on the active canvas. It then places the
 * opening along that wall's reference line and sweeps a cross-section profile along the opening,
 * adding the capped Brep to mPreviewBreps. Straight and arc walls take separate branches, and a
 * slanted composite-profile wall tilts the profile. Read and Write persist the position, anchor
 * and sill fields under AC_Door keys before deferring to the base class.
 */
using System;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper;
using Grasshopper.GUI.HTML;

using Rhino;
using Rhino.Geometry;
using Rhino.Collections;

using GrassHopperConnection;

namespace PelbeRen
{
	/// <summary>
	/// ARCHICAD Door type (usable as a Grasshopper Data)
	/// </summary>
	public sealed class AC_Door : AC_GDLGoo<DoorManaged>
	{

		#region Constructors
		/// <summary>
		/// Instantiates AC_Door type with the given data
		/// </summary>
		public AC_Door ()
			: base ()
		{

		}

		
		/// <summary>
		/// Instantiates AC_Door type with the given data
		/// </summary>
		/// <param name="elem"></param>
		public AC_Door (DoorManaged elem)
			: base (elem)
		{

		}

		/// <summary>
		/// Copy constructor. Instantiates AC_Door type from current source
		/// </summary>
		public AC_Door (AC_Door source)
			: base (source)
		{

		}

		#endregion

		/// <summary>
		/// Returns false, leaving no preview, when no host wall is found or the door size can't be
		/// converted. Throws when the anchor or the wall's structure type is outside the handled
		/// cases.
		/// </summary>
		protected override bool CalculatePreview ()
		{
			DoorManaged doorManaged = m_value;

			WallManaged wall = null;

			// Searches every object on the active canvas, and the first wall component or wall
			// parameter that yields data for this door's owner wins. With no canvas or document,
			// the wall stays null.
			if (Instances.ActiveCanvas != null && Instances.ActiveCanvas.Document != null) {
				foreach (IGH_DocumentObject obj in Instances.ActiveCanvas.Document.Objects) {
					if (obj is AC_WallComponent) {
						AC_WallComponent component = obj as AC_WallComponent;

						IAC_GeometricGoo wallComponentGoo = ArchiCADObjectManager.Instance.GetArchiCADDataType (doorManaged.OwnerGuid, doorManaged.OwnerIndex, component);
						if (wallComponentGoo != null) {
							wall = wallComponentGoo.Element as WallManaged;
							break;
						}
					}

					if (obj is AC_WallPersistentGeometryParam) {
						AC_WallPersistentGeometryParam param = obj as AC_WallPersistentGeometryParam;

						IAC_GeometricGoo wallParamGoo = ArchiCADObjectManager.Instance.GetArchiCADDataType (doorManaged.OwnerGuid, doorManaged.OwnerIndex, param);
						if (wallParamGoo != null) {
							wall = wallParamGoo.Element as WallManaged;
							break;
						}
					}
				}
			}

			if (wall == null)
				return false;


			double width, wallRefTDist, sillHeight = 0, height, wallThickness;
			width = height = 0;
			wallRefTDist = sillHeight = 0;

			// A failed conversion of Width or Height ends the preview with false rather than
			// throwing.
			try {
				width = UnitConverter.ConvertFromAC2GrassHopper (doorManaged.Width);
				height = UnitConverter.ConvertFromAC2GrassHopper (doorManaged.Height);
			} catch (Exception) {
				return false;
			}

			// Turns HPosition into wallRefTDist, the distance from the wall start to the door's
			// starting edge. Anchor 0 means HPosition is the centre, -1 means the far edge and 1
			// the starting edge, so HPosition 3 with width 0.9 gives 2.55, 2.1 and 3. A null or
			// any other anchor throws ArgumentException.
			int? anchorPointType = doorManaged.AnchorPoint;         
			switch (anchorPointType) {
				case (0):
					wallRefTDist = UnitConverter.ConvertFromAC2GrassHopper (doorManaged.HPosition) - width/2;
					break;
				case (-1):
					wallRefTDist = UnitConverter.ConvertFromAC2GrassHopper (doorManaged.HPosition) - width;
					break;
				case (1):
					wallRefTDist = UnitConverter.ConvertFromAC2GrassHopper (doorManaged.HPosition);
					break;
				default:
					throw new ArgumentException ();
			}

			// The defaults describe a vertical wall: slantAngle π/2 makes the cosine terms below
			// effectively zero, so the profile comes out as an upright rectangle.
			double outerThickness, slantAngle;
			outerThickness = 0;
			slantAngle = Math.PI / 2;
            switch (wall.StructureType) {
                case (ModelElemStructureType.StructureType_Basic):
					// The section is made 0.1 thicker than the wall, in ArchiCAD units before
					// conversion, and every branch adds the same margin.
					outerThickness = UnitConverter.ConvertFromAC2GrassHopper(wall.Thickness.GetValueOrDefault() + 0.1);
					break;

				// A composite structure with a composite profile uses the summed composite
				// thickness when it is available. With any other profile it falls through to the
				// plain thickness below.
				case (ModelElemStructureType.StructureType_CompositeStructure):
					if (wall.ProfileType != null && wall.ProfileType == (int) WallPofileType.ProfileType_Composite) {
						if (wall.Composite != null) {
							outerThickness = UnitConverter.ConvertFromAC2GrassHopper(Utility.GetCompoziteThickness(wall.Composite) + 0.1);
						} else {
							outerThickness = UnitConverter.ConvertFromAC2GrassHopper(wall.Thickness.GetValueOrDefault() + 0.1);
						}
						
						// Only a composite-profile wall takes its outside slant angle; a missing
						// angle keeps the vertical default.
						slantAngle = wall.OutsideSlantAngle.GetValueOrDefault(Math.PI / 2);
						break;
					}
					outerThickness = UnitConverter.ConvertFromAC2GrassHopper(wall.Thickness.GetValueOrDefault() + 0.1);
                    break;

				// In this branch the slant is read only for a composite profile, while the
				// thickness always comes from wall.Thickness.
				case (ModelElemStructureType.StructureType_Composite):
					if (wall.ProfileType != null && wall.ProfileType == (int) WallPofileType.ProfileType_Composite) {
						slantAngle = wall.OutsideSlantAngle.GetValueOrDefault(Math.PI / 2);
					}
					outerThickness = UnitConverter.ConvertFromAC2GrassHopper(wall.Thickness.GetValueOrDefault() + 0.1);
					break;

				default:
                    throw new ArgumentOutOfRangeException();
            }

			// Both wall ends are raised by the sill height so the profile starts at the door's
			// bottom, and a missing sill counts as 0.
			PointManaged wallRefStart = new PointManaged(wall.StartPoint.x, wall.StartPoint.y, wall.StartPoint.z + doorManaged.SillHeight.GetValueOrDefault());
			PointManaged wallRefEnd = new PointManaged(wall.EndPoint.x, wall.EndPoint.y, wall.EndPoint.z + doorManaged.SillHeight.GetValueOrDefault());

			UnitConverter.ConvertFromAC2GrassHopper(wallRefStart, out wallRefStart);
			UnitConverter.ConvertFromAC2GrassHopper(wallRefEnd, out wallRefEnd);

			Point3dList referenceProfilePlane = new  Point3dList(5);

			double sinSlantAngle = Math.Sin(slantAngle);
			double cosSlantAngle = Math.Cos(slantAngle);

			// These are the horizontal offsets caused by the slant: tangentHeight is how far the
			// wall face leans over the door height (height·cot slant), and sillHeight2 below is
			// the lean over the sill height. For slant π/2 both are about 0, and for slant π/4
			// with height 2, tangentHeight is 2.
			double tangentHeight = cosSlantAngle * height / sinSlantAngle;

			double sillHeight2 = doorManaged.SillHeight.GetValueOrDefault();

			sillHeight2 = UnitConverter.ConvertFromAC2GrassHopper(sillHeight2);

			sillHeight2 = cosSlantAngle * sillHeight2 / sinSlantAngle;

			PolylineCurve referenceProfile;
			Curve referenceLine;

			// A wall whose ArcAngle is within the document's angle tolerance of zero is treated as
			// straight.
			if (Math.Abs(wall.ArcAngle) < RhinoDoc.ActiveDoc.ModelAngleToleranceRadians)
			{
				PointManaged wallRefDirection;
				double wallRefLength;

				// Straight Wall

				wallRefLength = Math.Sqrt(Math.Pow(wallRefEnd.x - wallRefStart.x, 2) + Math.Pow(wallRefEnd.y - wallRefStart.y, 2));
				
				wallRefDirection = new PointManaged((wallRefEnd.x - wallRefStart.x) / wallRefLength, (wallRefEnd.y - wallRefStart.y) / wallRefLength, 0);
				Vector3d wallRefDirectionVector3d = new Vector3d (wallRefEnd.x - wallRefStart.x, wallRefEnd.y - wallRefStart.y, 0);

				// Moves the start point along the wall to the door's starting edge.
				wallRefStart.x = wallRefStart.x + (wallRefDirection.x * wallRefTDist);
				wallRefStart.y = wallRefStart.y + (wallRefDirection.y * wallRefTDist);

				// This is the wall direction turned clockwise in plan when slantAngle is below π,
				// and counter-clockwise otherwise. It carries the sill-height lean sideways.
				PointManaged wallThicknessDir = (slantAngle < Math.PI) ?
												new PointManaged(wallRefDirection.y, -wallRefDirection.x, wallRefDirection.z) :
												new PointManaged(-wallRefDirection.y, wallRefDirection.x, wallRefDirection.z);

				wallThickness = cosSlantAngle * outerThickness;


				wallRefStart.x = wallRefStart.x + (wallThicknessDir.x * sillHeight2);
				wallRefStart.y = wallRefStart.y + (wallThicknessDir.y * sillHeight2);

				// The five points form a closed cross-section in the YZ plane at the start point,
				// laid out as if the wall ran along +X: bottom-outer, top-outer shifted by
				// tangentHeight, top-inner, bottom-inner, then the first point again. With a
				// vertical slant, outerThickness 0.4 and height 2.1, it is a 0.4 by 2.1 rectangle
				// centred on the start point's Y.
				referenceProfilePlane.Add(wallRefStart.x, wallRefStart.y - outerThickness/2, wallRefStart.z);
				referenceProfilePlane.Add(wallRefStart.x, wallRefStart.y - outerThickness/2 - tangentHeight, wallRefStart.z + height);
				referenceProfilePlane.Add(wallRefStart.x, wallRefStart.y + outerThickness/2 - tangentHeight - cosSlantAngle * wallThickness, wallRefStart.z + height + sinSlantAngle * wallThickness);
				referenceProfilePlane.Add(wallRefStart.x, wallRefStart.y + outerThickness/2 - cosSlantAngle * wallThickness, wallRefStart.z + sinSlantAngle * wallThickness);
				referenceProfilePlane.Add(wallRefStart.x, wallRefStart.y - outerThickness/2, wallRefStart.z);

				referenceProfile = new PolylineCurve (referenceProfilePlane);

				Vector3d xAxis = new Vector3d (1, 0, 0);

				// VectorAngle only gives 0 to π, so a wall running toward negative Y takes 2π
				// minus it to get the full counter-clockwise angle from +X. The profile and the
				// rail are then rotated about the start point to follow the wall.
				double rotationAngle = Vector3d.VectorAngle (wallRefDirectionVector3d, xAxis);

				if (wallRefEnd.y - wallRefStart.y < 0) {
					rotationAngle = 2 * Math.PI - rotationAngle;
				}
				referenceProfile.Rotate (rotationAngle, new Vector3d(0, 0, 1), new Point3d(wallRefStart.x, wallRefStart.y, wallRefStart.z));

				// The rail is a straight segment of the door width, built along +X and rotated the
				// same way as the profile.
				referenceLine = new LineCurve (new Point3d (wallRefStart.x, wallRefStart.y, wallRefStart.z), new Point3d(wallRefStart.x + width, wallRefStart.y, wallRefStart.z));
				referenceLine.Rotate (rotationAngle, new Vector3d(0, 0, 1), new Point3d(wallRefStart.x, wallRefStart.y, wallRefStart.z));
			}
			else
			{
				// Arc Wall
				PointManaged wallMidPoint = new PointManaged(wall.MidPoint.x, wall.MidPoint.y, doorManaged.SillHeight.GetValueOrDefault() + wall.MidPoint.z);
				UnitConverter.ConvertFromAC2GrassHopper(wallMidPoint, out wallMidPoint);

				Point3d cStart = new Point3d(wallRefStart.x, wallRefStart.y, wallRefStart.z);
				Point3d cEnd = new Point3d(wallRefEnd.x, wallRefEnd.y, wallRefEnd.z);
				Point3d cMidPoint = new Point3d(wallMidPoint.x, wallMidPoint.y, wallMidPoint.z);
    			// This arc runs through the wall's start, middle and end points, all raised by the
    			// sill height.
    			Arc curveArc = new Arc(cStart, cMidPoint, cEnd);

				// Arc.TangentAt and PointAt take an angle in radians, so each distance along the
				// wall is divided by the radius. For radius 5, a distance of 2.5 lies 0.5 radians
				// from the arc start.
				Vector3d wallRefDirection = curveArc.TangentAt(wallRefTDist / curveArc.Radius);

				PointManaged wallThicknessDir = (slantAngle < Math.PI) ?
												new PointManaged(wallRefDirection.Y, -wallRefDirection.X, wallRefDirection.Z) :
												new PointManaged(-wallRefDirection.Y, wallRefDirection.X, wallRefDirection.Z);

				// These are the start, middle and end of the opening on the arc, each shifted
				// sideways by the sill lean. A new arc through these three points becomes the
				// sweep rail.
				cStart = new Point3d(curveArc.PointAt (wallRefTDist / curveArc.Radius));
				cMidPoint = new Point3d (curveArc.PointAt ((wallRefTDist + width / 2) / curveArc.Radius));
				cEnd = new Point3d(curveArc.PointAt ((wallRefTDist + width) / curveArc.Radius));

				cStart = new Point3d(cStart.X + wallThicknessDir.x * sillHeight2, cStart.Y + wallThicknessDir.y * sillHeight2, cStart.Z);
				cMidPoint = new Point3d (cMidPoint.X + wallThicknessDir.x * sillHeight2, cMidPoint.Y + wallThicknessDir.y * sillHeight2, cMidPoint.Z);
				cEnd = new Point3d (cEnd.X + wallThicknessDir.x * sillHeight2, cEnd.Y + wallThicknessDir.y * sillHeight2, cEnd.Z);

				wallThickness = cosSlantAngle * outerThickness;

				referenceProfilePlane.Add (cStart.X, cStart.Y - outerThickness/2, cStart.Z);
				referenceProfilePlane.Add (cStart.X, cStart.Y - outerThickness/2 - tangentHeight, cStart.Z + height);
				referenceProfilePlane.Add (cStart.X, cStart.Y + outerThickness/2 - tangentHeight - cosSlantAngle * wallThickness, cStart.Z + height + sinSlantAngle * wallThickness);
				referenceProfilePlane.Add (cStart.X, cStart.Y + outerThickness/2 - cosSlantAngle * wallThickness, cStart.Z + sinSlantAngle * wallThickness);
				referenceProfilePlane.Add (cStart.X, cStart.Y - outerThickness/2, cStart.Z);

				referenceProfile = new PolylineCurve (referenceProfilePlane);

				Vector3d xAxis = new Vector3d (1, 0, 0);

				// Applies the same full-angle correction as the straight case, using the tangent
				// at the opening's start.
				double rotationAngle = Vector3d.VectorAngle (wallRefDirection, xAxis);

				if (wallRefDirection.Y < 0) {
					rotationAngle = 2 * Math.PI - rotationAngle;
				}

				referenceProfile.Rotate (rotationAngle, new Vector3d(0, 0, 1), new Point3d(cStart.X, cStart.Y, cStart.Z));

				curveArc = new Arc(cStart, cMidPoint, cEnd);

           		referenceLine = new ArcCurve(curveArc);
			}

			// Sweeps the profile along the rail as an open surface, caps its planar ends into a
			// solid, and keeps only the first result. Invalid curves or an empty sweep add
			// nothing.
			if (referenceProfile.IsValid && referenceLine.IsValid) {
				Brep[] sweep = Brep.CreateFromSweep(referenceLine, referenceProfile, false, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);
				if (sweep != null && sweep.Length > 0) {
					Brep doorRepresentation = sweep[0].CapPlanarHoles (RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);
					if (doorRepresentation != null)
						mPreviewBreps.Add(doorRepresentation);
				}
			}

			// True when mPreviewBreps holds at least one Brep after this run.
			return mPreviewBreps.Count > 0;
		}

		#region IGH_Goo Overrides

		public override IGH_Goo Duplicate ()
		{
			return new AC_Door (this);
		}


		/// <summary>
		/// ToString, TypeDescription and TypeName all return the same resource string.
		/// </summary>
		public override string ToString ()
		{
			return Resources.Resources.AC_Door_ToString_Door;
		}


		public override string TypeDescription {
			get {
				return Resources.Resources.AC_Door_ToString_Door;
			}
		}


		public override string TypeName {
			get {
				return Resources.Resources.AC_Door_ToString_Door;
			}
		}

		#endregion

		#region IGH_GeometricGoo Overrides

		/// <summary>
		/// Unlike Duplicate, which uses the copy constructor, this builds the new AC_Door around
		/// the DoorManaged returned by CloneForTransform.
		/// </summary>
		public override IGH_GeometricGoo DuplicateGeometry ()
		{
			return new AC_Door ((DoorManaged)Value.CloneForTransform ());
		}

		#endregion

		#region Serialization

		/// <summary>
		/// Only major version 1 rebuilds Value, as a new DoorManaged holding just HPosition,
		/// AnchorPoint and SillHeight. An absent anchor or sill key leaves that field null,
		/// matching Write, which omits null fields. Other versions keep Value as it was. A
		/// NullReferenceException is swallowed and any other exception rethrown, and base.Read then
		/// runs.
		/// </summary>
		public override bool Read (GH_IReader reader)
		{
			try {
				GH_Version version = reader.GetVersion ("AC_Door");
				switch (version.major) {
					case 1:
						int anchor = 0;
						double sill = 0.0;
						Value = new DoorManaged {
							HPosition = reader.GetDouble ("AC_Door_HPos"),
							AnchorPoint = reader.TryGetInt32("AC_Door_AnchorPoint", ref anchor) ? (int?)anchor : null,
							SillHeight = reader.TryGetDouble("AC_Door_SillHeight", ref sill) ? (double?)sill : null,
						};
						break;
				}
			} catch (Exception e) {
				if (e.GetType () != typeof (NullReferenceException))
					throw;
			}

			return base.Read (reader);
		}


		/// <summary>
		/// When Value is null, nothing of the door's own is written. Otherwise the stored version
		/// is the door record's own Version, and the nullable fields are written only when set.
		/// </summary>
		public override bool Write (GH_IWriter writer)
		{
			if (Value != null) {
				writer.SetVersion ("AC_Door", new GH_Version (Value.Version.Major, Value.Version.Minor, Value.Version.Revision));
				writer.SetDouble ("AC_Door_HPos", Value.HPosition);
				if (Value.AnchorPoint != null)
					writer.SetInt32 ("AC_Door_AnchorPoint", (int)Value.AnchorPoint);
				if (Value.SillHeight != null)
					writer.SetDouble ("AC_Door_SillHeight", (double)Value.SillHeight);
			}

			return base.Write (writer);
		}

		#endregion

	}
}
