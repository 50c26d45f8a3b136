/*
 * Builds an ARCHICAD Mesh element from an optional boundary curve, an optional list of points and
 * optional mesh settings, and outputs it through an AC_MeshPersistentGeometryParam. SolveInstance
 * creates the AC_Mesh first and then runs the base solve. It adds the boundary's polyline
 * vertices, then each input point whose XY position falls inside or on that boundary. It requires
 * at least three points before copying the settings onto the mesh. Any exception thrown along the
 * way becomes an error message with a null output. Write and Read store and fetch a version entry
 * under the key "MeshComponent" before delegating to the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Rhino.Geometry;
using Rhino;
using Rhino.Geometry.Collections;
using GH_IO.Types;

namespace PelbeRen
{
    public sealed class MeshComponent : AC_Component
    {
        /// <summary>
        /// Gets the button icon for this Create AC_Mesh component
        /// </summary>
        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return Resources.Resources.Mesh;
            }
        }

        /// <summary>
        /// Gets the component's unique ID
        /// </summary>
        public override Guid ComponentGuid
        {
            get
            {
                return new Guid("{EA9050BB-AC8E-44A1-8DA6-3E4777CB98B3}");
            }
        }

        /// <summary>
        /// Version tag that Write stores under "MeshComponent" in the serialized file.
        /// </summary>
        private readonly GH_Version mVersion = new GH_Version(1, 0, 0);

        /// <summary>
        /// Initializes the Create AC_Mesh component
        /// </summary>
        public MeshComponent()
            : base(Resources.Resources.AC_Mesh_ToString_Mesh,
                   Resources.Resources.AC_Mesh_ToString_Mesh,
                   Resources.Resources.MeshComponent_MeshComponent_Create_an_ARCHICAD_Mesh_defined_by_a_set_of_points_,
                   Resources.Resources.AC_ARCHICAD,
                   Resources.Resources.AC_Design)
        {
        }

        /// <summary>
        /// Never returns false: it either returns true or throws, so callers that test the result
        /// only ever see true. The self-intersection test runs first, with zero tolerance, before
        /// the planarity, closedness and orientation checks.
        /// </summary>
        private bool ValidateCurve(Curve curve)
        {
            if (Rhino.Geometry.Intersect.Intersection.CurveSelf(curve, 0).Count > 0)
            {
                throw new Exception(Resources.Resources.AC_SlabComponent_ValidateCurve_Invalid_Curve_value__Outline_Curve_is_self_intersecting_);
            }
            if (curve.IsPlanar(RhinoDoc.ActiveDoc.ModelAbsoluteTolerance) && curve.IsClosed == true)
            {
                Plane plane;
                curve.TryGetPlane(out plane, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);
                // IsParallelTo returns 1 for parallel and -1 for antiparallel, so testing for
                // non-zero also accepts a horizontal curve whose plane normal points down.
                if (plane.Normal.IsParallelTo(Vector3d.ZAxis, RhinoDoc.ActiveDoc.ModelAngleToleranceRadians) != 0)
                {
                    return true;
                }
            }

            throw new Exception(Resources.Resources.AC_SlabComponent_ValidateCurve_Invalid_Curve_value__It_must_be_in_a_horizontal_plane_and_closed_);
        }

        /// <summary>
        /// Creates the input parameters and binds them to the Mesh properties
        /// </summary>
        /// <param name="pManager"></param>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // SolveInstance reads points, settings and boundary at indices 1, 2 and 3, so the base
            // class must add exactly one input ahead of them, and this registration order must
            // stay as it is.
            base.RegisterInputParams(pManager);

            pManager.AddPointParameter(Resources.Resources.MeshComponent_RegisterInputParams_Points, Resources.Resources.AC_Profile_P, Resources.Resources.MeshComponent_RegisterInputParams_Set_of_points_defining_the_surface_of_the_ARCHICAD_Mesh_, GH_ParamAccess.list);
            pManager[1].Optional = true;
            pManager.AddParameter(new AC_MeshSettingsParam() { Name = Resources.Resources.MeshComponent_RegisterInputParams_Mesh_Settings, NickName = Resources.Resources.MeshComponent_RegisterInputParams_S, Description = Resources.Resources.MeshComponent_RegisterInputParams_Settings_of_ARCHICAD_Mesh_, Optional = true });
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Curve() { Name = Resources.Resources.MeshComponent_RegisterInputParams_Boundary, NickName = Resources.Resources.MeshComponent_RegisterInputParams_B, Description = Resources.Resources.MeshComponent_RegisterInputParams_Boundary_Description, Optional = true });
        }

        /// <summary>
        /// Creates the ouput parameters and binds them to the Mesh properties
        /// </summary>
        /// <param name="pManager"></param>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // A single item output at index 0, which SolveInstance sets to the mesh or to null.
            pManager.AddParameter(new AC_MeshPersistentGeometryParam(), Resources.Resources.AC_Mesh_ToString_Mesh, Resources.Resources.MeshComponent_RegisterOutputParams_M, Resources.Resources.MeshComponent_RegisterOutputParams_Resulting_ARCHICAD_Mesh, GH_ParamAccess.item);
        }

        /// <summary>
        /// Builds the AC_Mesh and sets the AC_Mesh as a data output
        /// </summary>
        /// <param name="DA"></param>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            try
            {
                // The managed mesh is keyed by this component's instance GUID and the current
                // RunCount, so each solve iteration gets its own entry.
                AC_Mesh AC_Mesh = new AC_Mesh(new GrassHopperConnection.MeshManaged(this.InstanceGuid.ToString(), string.Empty, RunCount));

                base.SolveInstance(DA);
                
                GH_Curve boundary = null;
                Curve curve = null;
                // An invalid boundary makes ValidateCurve throw, which skips straight to the catch
                // block. A valid one is copied as a polyline, and its projection onto world XY is
                // kept for the point containment test below.
                if (DA.GetData(3, ref boundary))
                {
                    if (this.ValidateCurve(boundary.Value))
                    {
                        AC_Mesh.Value.Boundary = Utility.Geometry.CreatePolyline(boundary.Value);
                    }

                    curve = Rhino.Geometry.Curve.ProjectToPlane((Curve)boundary.Value, Rhino.Geometry.Plane.WorldXY);
                    // Boundary vertices are added before any input points, so they always come
                    // first in Points.
                    for (int i = 0; i < AC_Mesh.Value.Boundary.vertices.Count; i++)
                    {
                        AC_Mesh.Value.Points.Add(AC_Mesh.Value.Boundary.vertices[i]);
                    }
                }

                var points = new List<Grasshopper.Kernel.Types.GH_Point>();
                // Null points are skipped. With a boundary, each point is tested at its XY
                // position with Z set to 0, and only points inside or on the curve are kept. For
                // example, with a square boundary from 0 to 10, the point (5,5,3) is kept with Z 3
                // and (15,5,3) is dropped.
                if (DA.GetDataList(1, points))
                {
                    foreach (var gh_point in points)
                    {
                        if (gh_point == null)
                        {
                            continue;
                        }
                        else if (curve != null && curve.Contains(new Rhino.Geometry.Point3d(gh_point.Value.X, gh_point.Value.Y, 0), Plane.WorldXY, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance) != Rhino.Geometry.PointContainment.Coincident &&
                                 curve.Contains(new Rhino.Geometry.Point3d(gh_point.Value.X, gh_point.Value.Y, 0), Plane.WorldXY, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance) != Rhino.Geometry.PointContainment.Inside)
                        {
                            continue;
                        }

                        AC_Mesh.Value.Points.Add(Utility.Geometry.Convert_ToAC(Utility.Geometry.Point_ToAC(gh_point.Value)));
                    }
                }

                // With one or two points the exception ends in an Error message and a null output.
                // With no points at all, only a Remark is added and the output is left unset.
                if (AC_Mesh.Value.Points.Count < 3)
                {
                    if (AC_Mesh.Value.Points.Count > 0)
                    {
                        throw new Exception(Resources.Resources.MeshComponent_SolveInstance_Invalid_Points_value__The_collection_must_contain_3_or_more_3D_point_coordinates_);
                    }
                    else
                    {
                        this.AddRuntimeMessage(GH_RuntimeMessageLevel.Remark, Resources.Resources.MeshComponent_SolveInstance_Points_or_Boundary_failed_to_collect_data);
                    }
                    return;
                }

                AC_MeshSettings AC_MeshSettings = null;
                // Without a settings input, these seven properties keep whatever values the new
                // AC_Mesh started with.
                if (DA.GetData(2, ref AC_MeshSettings))
                {
                    AC_Mesh.Value.Height = AC_MeshSettings.Value.Height;
                    AC_Mesh.Value.Structure = AC_MeshSettings.Value.Structure;
                    AC_Mesh.Value.BuildingMaterial = AC_MeshSettings.Value.BuildingMaterial;
                    AC_Mesh.Value.Layer = AC_MeshSettings.Value.Layer;
                    AC_Mesh.Value.Favorite = AC_MeshSettings.Value.Favorite;
                    AC_Mesh.Value.StructureType = AC_MeshSettings.Value.StructureType;
                    AC_Mesh.Value.PropertySettings = AC_MeshSettings.Value.PropertySettings;
                }


                DA.SetData(0, AC_Mesh);
            }
            catch (Exception ex)
            {
                // Any failure above, including ValidateCurve's exceptions and the too-few-points
                // check, ends here with the message shown and a null output.
                this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
                DA.SetData(0, null);
            }
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The version entry is written before the base data, under the same key that Read
            // looks up.
            writer.SetVersion("MeshComponent", mVersion);
            return base.Write(writer);
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // A NullReferenceException from this lookup is swallowed, so base.Read still runs
                // for files that lack the entry.
                GH_Version version = reader.GetVersion("MeshComponent");
                int major = version.major;
            }
            catch (NullReferenceException)
            {
            }
            return base.Read(reader);
        }
    }
}
