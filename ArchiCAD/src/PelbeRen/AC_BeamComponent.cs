/*
 * Grasshopper component that turns an axis curve and optional beam settings into ARCHICAD beams.
 * SolveInstance splits the curve into line and arc segments and creates one AC_Beam per segment.
 * It fills points, arc angle and slant angle from the geometry, then copies dimensions, profile,
 * material, layer and other settings when a settings input is given. Any exception in a solve is
 * reported as an error and sets the output to null, so one bad segment discards every beam from
 * that curve. Read and Write only add a component version key around the base class data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Grasshopper.Kernel;
using Rhino.Geometry;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel.Types;
using Rhino;

using GrassHopperConnection;

using PointManaged =  GrassHopperConnection.PointManaged;

namespace PelbeRen
{
    public sealed class AC_BeamComponent : AC_Component
    {
        protected override Bitmap Icon { get { return Resources.Resources.Beam; } }

        /// <summary>
        /// The GUID identifies this component in saved Grasshopper definitions and must stay fixed.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{77B6911B-F6BF-46FE-98D5-65552295C609}");

        /// <summary>
        /// Written by Write; Read accepts any major version without decoding further data.
        /// </summary>
        private readonly GH_Version mVersion = new GH_Version(1, 0, 0);

        public AC_BeamComponent()
            : base(Resources.Resources.AC_Beam_ToString_Beam, Resources.Resources.AC_Beam_ToString_Beam, Resources.Resources.AC_BeamComponent_AC_BeamComponent_Create_an_ARCHICAD_Beam_defined_by_a_curve_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design)
        {
            Grasshopper.Instances.ComponentServer.AddCategoryIcon("ARCHICAD", Resources.Resources.ACSmallIcon);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
		{
			try
			{
				List<AC_Beam> outData = new List<AC_Beam>();
				// The base class runs first and owns the inputs before index 1; this method reads
				// the curve at 1 and the settings at 2.
				base.SolveInstance(DA);

				GH_Curve inCurve = null;
				DA.GetData(1, ref inCurve);

				AC_BeamSettings inSettings = null;
				DA.GetData(2, ref inSettings);			

				if (inCurve != null)
				{
					var crvs = Utility.Geometry.SplitCurveToLinesAndArcs(inCurve.Value);
					for (int i = 0; i < crvs.Count; i++)
					{
						// Each beam carries this component's instance GUID and an index continuing
						// from the items already in output 0, so segments get consecutive indices.
						var tempBeam = new AC_Beam(new BeamManaged(InstanceGuid.ToString(), string.Empty, Params.Output[0].VolatileDataCount + i));

						if (crvs[i].IsLinear())
						{
							tempBeam.Value.StartPoint = Utility.Geometry.Point_ToAC(Utility.Geometry.Convert_ToAC(crvs[i].PointAtStart));
							tempBeam.Value.EndPoint = Utility.Geometry.Point_ToAC(Utility.Geometry.Convert_ToAC(crvs[i].PointAtEnd));
							// A straight segment's midpoint is the average of its converted end
							// points.
							tempBeam.Value.MidPoint = new PointManaged((tempBeam.Value.StartPoint.x + tempBeam.Value.EndPoint.x)/2, (tempBeam.Value.StartPoint.y + tempBeam.Value.EndPoint.y)/2, (tempBeam.Value.StartPoint.z + tempBeam.Value.EndPoint.z) / 2);
							tempBeam.Value.ArcAngle = 0;
							// Slant is asin(rise / chord length). For example, (0,0,0) to (3,0,4)
							// gives asin(4/5) ≈ 53.1°, inside the accepted range; anything steeper
							// than ±89° stops the whole solve.
							var asinSlAngle = Math.Asin((crvs[i].PointAtEnd.Z - crvs[i].PointAtStart.Z) / crvs[i].PointAtStart.DistanceTo(crvs[i].PointAtEnd));
							if ((Rhino.RhinoMath.ToDegrees(asinSlAngle) < -89) || (Rhino.RhinoMath.ToDegrees(asinSlAngle) > 89))
							{
								throw new Exception(Resources.Resources.AC_BeamComponent_SolveInstance_Invalid_Inside_Slant_Angle_value__It_must_be_in_range___89__89__);
							}
							tempBeam.Value.SlantAngle = asinSlAngle;
						}

						if (crvs[i].IsArc())
						{
							Rhino.Geometry.Plane pl;
							crvs[i].TryGetPlane(out pl, Rhino.RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);

							// IsParallelTo returns 0 unless the plane normal is parallel or
							// antiparallel to Z within the angle tolerance, so arcs must lie in a
							// horizontal plane.
							if (pl.Normal.IsParallelTo(Rhino.Geometry.Vector3d.ZAxis, Rhino.RhinoDoc.ActiveDoc.ModelAngleToleranceRadians) == 0)
							{
								throw new Exception(Resources.Resources.AC_BeamComponent_SolveInstance_Non_linear_curve_segments_need_to_be_on_the_XY_plane_);
							}

							Rhino.Geometry.Arc arc;
							if (crvs[i].TryGetArc(out arc))
							{
								tempBeam.Value.StartPoint = Utility.Geometry.Point_ToAC(Utility.Geometry.Convert_ToAC(arc.StartPoint));
								tempBeam.Value.MidPoint = Utility.Geometry.Point_ToAC(Utility.Geometry.Convert_ToAC(arc.MidPoint));
								tempBeam.Value.EndPoint = Utility.Geometry.Point_ToAC(Utility.Geometry.Convert_ToAC(arc.EndPoint));
								tempBeam.Value.ArcAngle = arc.Angle;
								// As for lines, the slant comes from the chord between the
								// segment's two ends.
								var asinSlAngle = Math.Asin((crvs[i].PointAtEnd.Z - crvs[i].PointAtStart.Z) / crvs[i].PointAtStart.DistanceTo(crvs[i].PointAtEnd));
								if ((Rhino.RhinoMath.ToDegrees(asinSlAngle) < -89) || (Rhino.RhinoMath.ToDegrees(asinSlAngle) > 89))
								{
									throw new Exception(Resources.Resources.AC_BeamComponent_SolveInstance_Invalid_Inside_Slant_Angle_value__It_must_be_in_range___89__89__);
								}
								tempBeam.Value.SlantAngle = asinSlAngle;

								// When InvertArc reports true, only start and end are swapped;
								// MidPoint and ArcAngle stay as taken from the arc.
								if (Utility.Geometry.InvertArc(arc))
								{
									PointManaged baseStart = tempBeam.Value.StartPoint;
									tempBeam.Value.StartPoint = tempBeam.Value.EndPoint;
									tempBeam.Value.EndPoint = baseStart;
								}
							}
						}

						// Without settings, dimensions and all other settings keep whatever the
						// BeamManaged constructor gives them.
						if (inSettings != null)
						{
							tempBeam.Value.Height = inSettings.Value.Height;
							tempBeam.Value.Width = inSettings.Value.Width;
							tempBeam.Value.AxisOffset = inSettings.Value.AxisOffset;
							tempBeam.Value.ProfileRotation = inSettings.Value.ProfileRotation;
							tempBeam.Value.BuildingMaterial = inSettings.Value.BuildingMaterial;
							tempBeam.Value.Profile = inSettings.Value.Profile;
							tempBeam.Value.Layer = inSettings.Value.Layer;
							tempBeam.Value.Favorite = inSettings.Value.Favorite;
							tempBeam.Value.StructureType = inSettings.Value.StructureType;
							tempBeam.Value.PropertySettings = inSettings.Value.PropertySettings;
						}

						outData.Add(tempBeam);
					}

					DA.SetDataList(0, outData);
				}
				else
				{
					DA.SetData(0, null);
				}
			}
			catch (Exception e)
			{
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
				DA.SetData(0, null);
			}
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);
            // These inputs must stay in this order after the base inputs, since SolveInstance
            // reads the curve at index 1 and the settings at index 2.
            pManager.AddCurveParameter(Resources.Resources.AC_BeamComponent_RegisterInputParams_Curve, Resources.Resources.AC_BeamComponent_RegisterInputParams_C, Resources.Resources.AC_BeamComponent_RegisterInputParams_Axis_curve_of_ARCHICAD_Beam, GH_ParamAccess.item);
            pManager.AddParameter(new AC_BeamSettingsParam() { Optional = true }, Resources.Resources.AC_BeamComponent_RegisterInputParams_Beam_Settings, Resources.Resources.AC_BeamComponent_RegisterInputParams_S, Resources.Resources.AC_BeamComponent_RegisterInputParams_Settings_of_ARCHICAD_Beam_, GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new AC_BeamPersistentGeometryParam(), Resources.Resources.AC_Beam_ToString_Beam, Resources.Resources.AC_BeamComponent_RegisterOutputParams_B, Resources.Resources.AC_BeamComponent_RegisterOutputParams_Resulting_ARCHICAD_Beam, GH_ParamAccess.item);
        }

        public override bool Write(GH_IWriter writer)
        {
            writer.SetVersion("AC_BeamComponent", mVersion);

            return base.Write(writer);
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                var version = reader.GetVersion("AC_BeamComponent");

                switch (version.major)
                {
                    case 1:
                        break;
                }
            }
            catch (NullReferenceException)
            {
                // ignore missing data and continue with node
            }

            return base.Read(reader);
        }
    }
}
