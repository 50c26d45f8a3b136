/*
 * Grasshopper component that turns a horizontal reference curve into a list of walls, one per
 * straight or arc segment. SolveInstance validates the curve and reads optional settings, then
 * splits the curve. For each segment it fills the wall's start, middle and end points and arc
 * angle, copies the settings onto it, and outputs the whole list. A missing curve gives a null
 * output, and any exception becomes an error message with a null output. Write and Read store a
 * version under the fixed key WallComponent, which Read reads but does not use.
 */
using System;
using System.Collections.Generic;
using GrassHopperConnection;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Rhino.Geometry;
using GH_IO.Serialization;
using Rhino;
using Grasshopper.Kernel.Types;
using GH_IO.Types;
using Utility;

namespace PelbeRen
{
    public sealed class AC_WallComponent : AC_Component
    {
        protected override System.Drawing.Bitmap Icon { get { return Resources.Resources.Wall; } }
        public override Guid ComponentGuid { get { return new Guid("{88165470-380c-4142-993a-715e8e684dcc}"); } }
        /// <summary>
        /// Version written by Write; Read reads it back but takes no action on it.
        /// </summary>
        readonly GH_Version mVersion = new GH_Version(1, 0, 0);

        public AC_WallComponent() : base(Resources.Resources.AC_Wall_ToString_Wall,
            Resources.Resources.AC_Wall_ToString_Wall,
            Resources.Resources.AC_WallComponent_AC_WallComponent_Create_an_ARCHICAD_Wall_along_a_reference_line_,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Design)
        { }

        /// <summary>
        /// Returns true or throws, never false. Unlike the slab check, closure and
        /// self-intersection are not tested; only planarity and a plane normal along +Z or -Z are
        /// required.
        /// </summary>
        bool ValidateCurve(Curve curve)
        {
            if (curve.IsPlanar(RhinoDoc.ActiveDoc.ModelAbsoluteTolerance))
            {
                Plane plane;
                curve.TryGetPlane(out plane, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);
                if (plane.Normal.IsParallelTo(Vector3d.ZAxis, RhinoDoc.ActiveDoc.ModelAngleToleranceRadians) != 0) { return true; }
            }
            throw new Exception(Resources.Resources.AC_WallComponent_ValidateCurve_Invalid_Curve_value__Reference_Curve_must_be_in_a_horizontal_plane_);
        }
        
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Base inputs come first, so SolveInstance reads the curve at index 1 and the settings
            // at index 2.
            base.RegisterInputParams(pManager);
            pManager.AddCurveParameter(Resources.Resources.AC_WallComponent_RegisterInputParams_Curve,
                Resources.Resources.AC_WallComponent_RegisterInputParams_C, Resources.Resources.AC_WallComponent_RegisterInputParams_Reference_line_or_curve_of_ARCHICAD_Wall__Must_be_in_a_horizontal_plane_, GH_ParamAccess.item);
            pManager.AddParameter(new AC_WallSettingsParam()
            {
                Name = Resources.Resources.AC_WallComponent_RegisterInputParams_Wall_Settings,
                NickName = Resources.Resources.AC_WallComponent_RegisterInputParams_S,
                Description = Resources.Resources.AC_WallComponent_RegisterInputParams_Settings_of_ARCHICAD_Wall_,
                Access = GH_ParamAccess.item,
                Optional = true,
            });
        }
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new AC_WallPersistentGeometryParam(), Resources.Resources.AC_Wall_ToString_Wall,
                Resources.Resources.AC_WallComponent_RegisterOutputParams_W,
                Resources.Resources.AC_WallComponent_RegisterOutputParams_Resulting_ARCHICAD_Wall, GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            try
            {
                List<AC_Wall> ac_walls = new List<AC_Wall>();
                base.SolveInstance(DA);
                GH_Curve curveVal = null; ;
                if (DA.GetData(1, ref curveVal))
                {
                    // The return value is not needed: a failing curve throws into the catch below,
                    // so no walls are output.
                    ValidateCurve(curveVal.Value);
                }
                AC_WallSettings settings = null;
                // settings stays null when the optional input is empty, and the walls then keep
                // their WallManaged defaults.
                DA.GetData(2, ref settings);

                if (curveVal != null)
                {
                    // Each segment returned by SplitCurveToLinesAndArcs becomes its own wall.
                    List<Curve> arcs_lines = curveVal.Value.SplitCurveToLinesAndArcs();
                    for (int i = 0; i < arcs_lines.Count; i++)
                    {
                        // The third argument is the output's current item count plus the segment
                        // index, so walls from one run get consecutive numbers. With an empty
                        // output and three segments, they get 0, 1 and 2.
                        AC_Wall ac_wall = new AC_Wall(new GrassHopperConnection.WallManaged(this.InstanceGuid.ToString(), string.Empty, Params.Output[0].VolatileDataCount + i));
                        if (arcs_lines[i].IsLinear())
                        {
                            ac_wall.Value.StartPoint = arcs_lines[i].PointAtStart.Convert_ToAC().Point_ToAC();
                            ac_wall.Value.EndPoint = arcs_lines[i].PointAtEnd.Convert_ToAC().Point_ToAC();
                            // A straight wall's middle point is the average of its ends: start
                            // (0,0,0) and end (4,2,0) give (2,1,0). Its ArcAngle is set to 0.
                            ac_wall.Value.MidPoint = new GrassHopperConnection.PointManaged((ac_wall.Value.StartPoint.x + ac_wall.Value.EndPoint.x) / 2,
                                (ac_wall.Value.StartPoint.y + ac_wall.Value.EndPoint.y) / 2,
                                (ac_wall.Value.StartPoint.z + ac_wall.Value.EndPoint.z) / 2);
                            ac_wall.Value.ArcAngle = 0;
                        }
                        if (arcs_lines[i].IsArc())
                        {
                            Arc arc;
                            if (arcs_lines[i].TryGetArc(out arc))
                            {
                                ac_wall.Value.StartPoint = arc.StartPoint.Convert_ToAC().Point_ToAC();
                                ac_wall.Value.MidPoint = arc.MidPoint.Convert_ToAC().Point_ToAC();
                                ac_wall.Value.EndPoint = arc.EndPoint.Convert_ToAC().Point_ToAC();
                                // arc.Angle is the arc's sweep angle in radians.
                                ac_wall.Value.ArcAngle = arc.Angle;
                            }
                            // When InvertArc returns true, the stored start and end are swapped
                            // and Inverted is set to record the swap.
                            if(arc.InvertArc())
                            {
                                PointManaged p = ac_wall.Value.StartPoint;
                                ac_wall.Value.StartPoint = ac_wall.Value.EndPoint;
                                ac_wall.Value.EndPoint = p;
                                ac_wall.Value.Inverted = true;
                            }
                        }

                        // The same settings values are assigned to every wall made from this
                        // curve.
                        if (settings != null)
                        {
                            ac_wall.Value.WallType = settings.Value.WallType;
                            ac_wall.Value.ProfileType = settings.Value.ProfileType;
                            ac_wall.Value.Height = settings.Value.Height;
                            ac_wall.Value.Thickness = settings.Value.Thickness;
                            ac_wall.Value.ThicknessTrapezoid = settings.Value.ThicknessTrapezoid;
                            ac_wall.Value.OutsideSlantAngle = settings.Value.OutsideSlantAngle;
                            ac_wall.Value.InsideSlantAngle = settings.Value.InsideSlantAngle;
                            ac_wall.Value.Composite = settings.Value.Composite;
                            ac_wall.Value.Profile = settings.Value.Profile;
                            ac_wall.Value.BuildingMaterial = settings.Value.BuildingMaterial;
                            ac_wall.Value.StructureType = settings.Value.StructureType;
                            ac_wall.Value.Layer = settings.Value.Layer;
                            ac_wall.Value.Favorite = settings.Value.Favorite;
                            ac_wall.Value.PropertySettings = settings.Value.PropertySettings;
                        }
                        ac_walls.Add(ac_wall);
                    }
                    // All segment walls go out together as one list on output 0.
                    DA.SetDataList(0, ac_walls);
                }
                else
                {
                    DA.SetData(0, null);
                }
            }
            catch (Exception ex)
            {
                this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
                DA.SetData(0, null);
            }
        }

        public override bool Write(GH_IWriter writer)
        {
            // The key is the literal WallComponent, not the type name, and Read must look up that
            // same key.
            writer.SetVersion("WallComponent", mVersion);
            return base.Write(writer);
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // Files lacking this version chunk raise NullReferenceException, which the catch
                // swallows so that base.Read still runs.
                GH_Version read_version = reader.GetVersion("WallComponent");
                int version_major = read_version.major;
                //Version is not used in this version
            }
            catch (Exception e)
            {
                //If the reader is not at the correct chunk or we reached the last chunk, NullReferenceException is thrown, and we just ignore it.
                //This means that the program is still trying to read but have reached the end of the chunk hierarchy.
                if (e.GetType() != typeof(NullReferenceException)) { throw; }
            }
            return base.Read(reader);
        }
    }
}
