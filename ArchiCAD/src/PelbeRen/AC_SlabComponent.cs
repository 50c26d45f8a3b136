/*
 * Grasshopper component that turns a closed, horizontal outline curve without self-intersections,
 * plus optional slab settings, into one slab on its output. SolveInstance creates the slab and
 * lets the base class run. It then validates the curve, converts it to a polyline, and copies the
 * settings fields onto the slab. Any exception becomes an error message and a null output. Write
 * and Read add a version chunk keyed by the class name, which is read back but not acted on.
 */
using System;
using Rhino;
using Rhino.Geometry;
using Rhino.Geometry.Intersect;
using Grasshopper.Kernel;
using GrassHopperConnection;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Utility;
using Grasshopper.GUI.Canvas;
using System.Drawing;
using Rhino.Input.Custom;
using GH_IO.Serialization;
using GH_IO.Types;

namespace PelbeRen
{
    public sealed class AC_SlabComponent : AC_Component
    {
        protected override System.Drawing.Bitmap Icon { get { return Resources.Resources.Slab; } }
        /// <summary>
        /// Saved definitions find this component by this GUID, so it must stay fixed.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{A217DC63-7561-4E37-AA75-1430010B58AD}"); } }
        readonly GH_Version mVersion = new GH_Version(1, 0, 0);

        public AC_SlabComponent() : base(Resources.Resources.AC_Slab_ToString_Slab,
            Resources.Resources.AC_Slab_ToString_Slab,
            Resources.Resources.AC_SlabComponent_AC_SlabComponent_Construct_a_Slab_based_on_its_parameters_,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Design)
        { }
        /// <summary>
        /// Never returns false: it returns true or throws, and SolveInstance turns the exception
        /// into an error message. Self-intersection is tested with zero tolerance. IsParallelTo
        /// gives 1 or -1 for a normal along +Z or -Z and 0 otherwise, so either orientation of the
        /// outline passes.
        /// </summary>
        bool ValidateCurve(Curve curve)
        {
            if (Intersection.CurveSelf(curve, 0.0).Count > 0) { throw new Exception(Resources.Resources.AC_SlabComponent_ValidateCurve_Invalid_Curve_value__Outline_Curve_is_self_intersecting_); }
            if (curve.IsPlanar(RhinoDoc.ActiveDoc.ModelAbsoluteTolerance) && curve.IsClosed)
            {
                Plane plane;
                curve.TryGetPlane(out plane, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);
                if (plane.Normal.IsParallelTo(Vector3d.ZAxis, RhinoDoc.ActiveDoc.ModelAngleToleranceRadians) != 0) { return true; }
            }
            throw new Exception(Resources.Resources.AC_SlabComponent_ValidateCurve_Invalid_Curve_value__It_must_be_in_a_horizontal_plane_and_closed_);
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Base inputs are registered first, which is why SolveInstance reads the curve at
            // index 1 and the settings at index 2.
            base.RegisterInputParams(pManager);
            pManager.AddCurveParameter(Resources.Resources.AC_SlabComponent_RegisterInputParams_Curve, Resources.Resources.AC_SlabComponent_RegisterInputParams_C, Resources.Resources.AC_SlabComponent_RegisterInputParams_Outline_Curve_of_ARCHICAD_Slab, GH_ParamAccess.item);
            pManager.AddParameter(new AC_SlabSettingsParam()
            {
                Name = Resources.Resources.AC_SlabComponent_RegisterInputParams_Slab_Settings,
                NickName = Resources.Resources.AC_SlabComponent_RegisterInputParams_S,
                Description = Resources.Resources.AC_SlabComponent_RegisterInputParams_Settings_of_ARCHICAD_Slab_,
                Optional = true
            });
        }
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new AC_SlabPersistentGeometryParam(), Resources.Resources.AC_Slab_ToString_Slab,
                Resources.Resources.AC_SlabComponent_RegisterInputParams_S,
                Resources.Resources.AC_SlabComponent_RegisterOutputParams_Resulting_ARCHICAD_Slab, GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            try
            {
                // The slab is built from this component's instance GUID and RunCount before
                // base.SolveInstance runs.
                AC_Slab ac_slab = new AC_Slab(new SlabManaged(InstanceGuid.ToString(), string.Empty, RunCount));
                base.SolveInstance(DA);

                GH_Curve curveVal = null; ;
                if (DA.GetData(1, ref curveVal))
                {
                    if (ValidateCurve(curveVal.Value))
                    {
                        ac_slab.Value.Polyline = Utility.Geometry.CreatePolyline(curveVal.Value);
                    }

                    AC_SlabSettings settings = null;
                    // Settings are optional. Without them the slab keeps the defaults SlabManaged
                    // starts with; with them, each listed field is overwritten, nulls included.
                    if (DA.GetData(2, ref settings))
                    {
                        ac_slab.Value.EdgeAngle = settings.Value.EdgeAngle;
                        ac_slab.Value.Thickness = settings.Value.Thickness;
                        ac_slab.Value.ReferencePlane = settings.Value.ReferencePlane;
                        ac_slab.Value.Composite = settings.Value.Composite;
                        ac_slab.Value.BuildingMaterial = settings.Value.BuildingMaterial;
                        ac_slab.Value.Layer = settings.Value.Layer;
                        ac_slab.Value.Favorite = settings.Value.Favorite;
                        ac_slab.Value.StructureType = settings.Value.StructureType;
                        ac_slab.Value.PropertySettings = settings.Value.PropertySettings;
                    }
                    DA.SetData(0, ac_slab);
                }
                else
                {
                    // A missing curve yields a null output rather than an error.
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
            writer.SetVersion(GetType().Name, mVersion);
            return base.Write(writer);
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // Files lacking this version chunk raise NullReferenceException, which the catch
                // swallows so that base.Read still runs.
                GH_Version read_version = reader.GetVersion(GetType().Name);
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
