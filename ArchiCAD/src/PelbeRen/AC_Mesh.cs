/*
 * Wraps a MeshManaged terrain-like element for Grasshopper, with unit-converted preview geometry
 * and document persistence. CalculatePreview gathers the mesh points and any boundary vertices
 * into one list and flattens them to a fitted plane. It builds side walls, and optionally a bottom
 * cap, between the outline and a copy lowered by the mesh height, then adds a Delaunay
 * triangulated surface mesh. Read and Write store the points as an indexed list, the optional
 * height and structure, a building material chunk, and a boundary flag with its chunk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GH_IO.Serialization;
using GH_IO.Types;
using GrassHopperConnection;
using Grasshopper.Kernel.Geometry;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using Rhino.Geometry.Intersect;
using TriangulationComponents;
using Utility;
using PelbeRen.ArchiCADAttributes;


namespace PelbeRen
{
	public sealed class AC_Mesh : AC_GeometricGoo<MeshManaged>
	{
		public AC_Mesh() {}

		public AC_Mesh(MeshManaged elem) : base(elem) { }

		public AC_Mesh(AC_Mesh source) : base(source) { }

		protected override bool CalculatePreview()
		{
			var mesh = m_value;
			// A missing height counts as zero, and the value is converted to Grasshopper units
			// before it is used as a downward offset.
			var defaultServiceHeight = UnitConverter.ConvertFromAC2GrassHopper(mesh.Height ?? 0);
			var pointsToTriangulate = new List<GH_Point>();
			for (int i = 0; i < mesh.Points.Count; i++)
			{
                Rhino.Geometry.Point3d ghPt;
				UnitConverter.ConvertFromAC2GrassHopper(mesh.Points[i], out ghPt);
				pointsToTriangulate.Add(new GH_Point(ghPt));
			}
			// Boundary vertices are appended after the interior points, so both sets share one
			// index space for the hull lookup and for the mesh vertices below.
			if (mesh.Boundary != null)
			{
			    Rhino.Geometry.Point3d ghPt;
				for (int i = 0; i < mesh.Boundary.vertices.Count; ++i)
				{
					UnitConverter.ConvertFromAC2GrassHopper(mesh.Boundary.vertices[i], out ghPt);
					pointsToTriangulate.Add(new GH_Point(ghPt));
				}
			}

			Plane flattening = Plane.WorldXY;
			Rhino.Geometry.Transform map = Rhino.Geometry.Transform.Unset;
			Rhino.Geometry.Transform unmap = Rhino.Geometry.Transform.Unset;
			Node2List nodes = null;

			// Everything below runs only when the points could be mapped to a plane; otherwise no
			// preview is built and the method returns false unless earlier previews exist.
			if (TwoDUtil.MapPointsToPlane(pointsToTriangulate, ref flattening, ref map, ref unmap, ref nodes))
			{
				NurbsCurve outerProfile = null;
				NurbsCurve innerBoundary = null;

				if (mesh.Boundary == null)
				{
					List<int> convexHull = new List<int>();
					if ((Grasshopper.Kernel.Geometry.ConvexHull.Solver.Compute(nodes, convexHull)))
					{
						for (int i = 0; i <= convexHull.Count - 1; i++)
						{
							// Hull results refer to node positions; replacing each one with the
							// node's tag turns them back into indices into pointsToTriangulate.
							convexHull[i] = nodes.get_Node(convexHull[i]).tag;
						}
						Polyline outline = new Polyline();
						outline.Capacity = convexHull.Count;

						for (int i = 0; i <= convexHull.Count - 1; i++)
						{
							outline.Add(pointsToTriangulate[convexHull[i]].Value);
						}
						// The first point is repeated to close the hull. For example, a triangular
						// hull of 3 points becomes 4 points, ending where it started.
						if (outline.Count > 1)
						{
							outline.Add(outline[0]);
						}
						Polyline bottomOutline = new Polyline(outline);
						// The copy is projected onto z = 0 and then moved down by the height. With
						// a converted height of 2, the bottom profile lies at z = -2, while the
						// inner boundary keeps the original point heights.
						var xform = Rhino.Geometry.Transform.PlanarProjection(Plane.WorldXY);
						bottomOutline.Transform(xform);
						bottomOutline.Transform(Rhino.Geometry.Transform.Translation(new Vector3d(0, 0, -defaultServiceHeight)));
						outerProfile = bottomOutline.ToNurbsCurve();
						innerBoundary = outline.ToNurbsCurve();
					}
				}

				if (mesh.Boundary != null)
				{
					// When a boundary exists it replaces the hull. Both curves start from that
					// boundary, and only the outer copy is lowered by the height.
					innerBoundary = Utility.Geometry.CreateCurve(Value.Boundary).ToNurbsCurve();
					outerProfile = Utility.Geometry.CreateCurve(Value.Boundary).ToNurbsCurve();
					outerProfile.Transform(Rhino.Geometry.Transform.Translation(new Vector3d(0, 0, -defaultServiceHeight)));
				}

				if (outerProfile != null && innerBoundary != null)
				{
					var intersects = Intersection.CurveCurve(outerProfile, innerBoundary, 0, 0);
					// Walls are built only when the two curves meet at fewer than 2 intersection
					// events.
					if (intersects.Count < 2)
					{
						// A null Structure compares as false, so a mesh with no structure value
						// gets no walls. Any positive value adds the ruled side surface.
						if (mesh.Structure > 0)
						{
							var walls = Rhino.Geometry.NurbsSurface.CreateRuledSurface(outerProfile, innerBoundary);
							if (walls != null)
							{
								var brep = Brep.CreateFromSurface(walls);
								if (brep != null)
									mPreviewBreps.Add(brep);
							}
							// Structure 2 also caps the bottom profile with its first planar brep.
							if (mesh.Structure == 2)
							{
								var crvs = Rhino.Geometry.Brep.CreatePlanarBreps(outerProfile);
								if (crvs != null && crvs.Length > 0)
									mPreviewBreps.Add(crvs[0]);
							}
						}
					}
				}

				var triFaces = Grasshopper.Kernel.Geometry.Delaunay.Solver.Solve_Faces(nodes, 0.1);
				if (triFaces != null && triFaces.Count != 0)
				{
					var triMesh = new Mesh();
					// Vertices are set in the order the points were collected, so the triangle
					// indices from the solver address this same list.
					for (int i = 0; i <= pointsToTriangulate.Count - 1; i++)
					{
						triMesh.Vertices.SetVertex(i, pointsToTriangulate[i].Value);
					}
					for (int i = 0; i <= triFaces.Count - 1; i++)
					{
						triMesh.Faces.SetFace(i, triFaces[i].A, triFaces[i].B, triFaces[i].C);
					}
					triMesh.Normals.ComputeNormals();
					mPreviewMeshes.Add(triMesh);
				}
			}

			return mPreviewBreps.Count > 0 || mPreviewMeshes.Count > 0;
		}

		public override IGH_Goo Duplicate()
		{
			return new AC_Mesh(this);
		}

		public override string ToString()
		{
			return Resources.Resources.AC_Mesh_ToString_Mesh;
		}

		public override string TypeDescription
		{
			get { return Resources.Resources.AC_Mesh_ToString_Mesh; }
		}

		public override string TypeName
		{
			get { return Resources.Resources.AC_Mesh_ToString_Mesh; }
		}

		public override bool Read(GH_IReader reader)
		{
			try
			{
				GH_Version version = reader.GetVersion("AC_Mesh");

				int pointCount;

				// ReSharper disable once SwitchStatementMissingSomeCases
				switch (version.major)
				{
					case 1:
						
						double height = 0;
						int structure = 0;
						bool hasBoundary = false;

						AC_BuildingMaterial buildingMaterial = new AC_BuildingMaterial();
						buildingMaterial.Read(reader.FindChunk("AC_Mesh_BuildingMaterial"));

						Value = new MeshManaged();

						// Points are stored as a count followed by indexed "AC_Mesh_Point"
						// entries, matching the loop in Write, and each one is converted back to
						// the ARCHICAD representation.
						pointCount = reader.GetInt32("AC_Mesh_PointsCount");
						for (var i = 0; i < pointCount; i++)
							Value.Points.Add(Geometry.Point_ToAC(reader.GetPoint3D("AC_Mesh_Point", i)));

						Value.Height = reader.TryGetDouble("AC_Mesh_Height", ref height) ? (double?)height : null;
						Value.Structure = reader.TryGetInt32("AC_Mesh_Structure", ref structure) ? (int?)structure : null;

						Value.BuildingMaterial = buildingMaterial.Value;

						// The boundary counts as present only when the flag key exists and is
						// true; otherwise the stored boundary chunk is ignored.
						hasBoundary = (reader.TryGetBoolean("AC_Mesh_HasBoundary", ref hasBoundary)) && hasBoundary;
						if (hasBoundary)
							Value.Boundary = Utility.IO.Read<PolyLineManaged>(reader.FindChunk("AC_Mesh_Boundary"));

						break;

				}
			}
			catch (Exception e)
			{
				// As in the other goo types, only a NullReferenceException is absorbed, and
				// loading then continues with base.Read.
				if (e.GetType() != typeof (NullReferenceException))
					throw;
			}

			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			if (Value != null)
			{
				// The version tag comes from the value's own version, but Read only rebuilds data
				// for major version 1.
				writer.SetVersion("AC_Mesh", new GH_Version(
					Value.Version.Major, Value.Version.Minor, Value.Version.Revision));

				writer.SetInt32("AC_Mesh_PointsCount", Value.Points.Count);
				for (var i = 0; i < Value.Points.Count; i++)
					writer.SetPoint3D("AC_Mesh_Point", i, Geometry.Point_ToGH(Value.Points[i]));

				// ReSharper disable once PossibleInvalidOperationException
				if (Value.Structure != null) writer.SetInt32("AC_Mesh_Structure", (int) Value.Structure);

				// ReSharper disable once PossibleInvalidOperationException
				if (Value.Height != null) writer.SetDouble("AC_Mesh_Height", (double) Value.Height);

				new AC_BuildingMaterial(Value.BuildingMaterial).Write(writer.CreateChunk("AC_Mesh_BuildingMaterial"));

				// The flag is always written, and so is the boundary chunk even when Boundary is
				// null, so Read relies on the flag to decide whether to read the chunk.
				writer.SetBoolean("AC_Mesh_HasBoundary", Value.Boundary != null);
				Utility.IO.Write(writer.CreateChunk("AC_Mesh_Boundary"), Value.Boundary);
			}

			return base.Write(writer);
		}

		public override IGH_GeometricGoo DuplicateGeometry()
		{
			return new AC_Mesh((MeshManaged) Value.CloneForTransform());
		}
	}
}
