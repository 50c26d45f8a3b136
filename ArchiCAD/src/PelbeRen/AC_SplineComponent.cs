/*
 * Grasshopper component that turns a planar Rhino curve, a 2D viewpoint and optional spline
 * settings into an ARCHICAD spline record on its single output. RegisterInputParams adds the
 * curve, viewpoint and settings after the inputs of the AC_Component base, and SolveInstance reads
 * them at indices 1, 2 and 3. SolveInstance fills a fresh AC_Spline step by step and outputs null
 * whenever the curve or viewpoint is missing or any step throws. Write stamps a version that Read
 * checks before handing over to the base.
 */
using System;
using System.Drawing;

using GrassHopperConnection;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.Geometry;
using PelbeRen.Resources;

namespace PelbeRen
{
    public sealed class AC_SplineComponent : AC_Component
    {
        protected override Bitmap Icon => PelbeRen.Resources.Resources.Spline;

        #region IGH_Component Members 

        /// <summary>
        /// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{081D7A94-4815-4A80-8409-408E5EFEF181}");

        public AC_SplineComponent()
          : base(PelbeRen.Resources.Resources.AC_SplineComponent_AC_SplineComponent__2D_Spline,
            PelbeRen.Resources.Resources.AC_Spline_ToString_Spline,
                PelbeRen.Resources.Resources.AC_SplineComponent_AC_SplineComponent_Create_a_planar_spline_in_an_ARCHICAD_project_,
                PelbeRen.Resources.Resources.AC_ARCHICAD, PelbeRen.Resources.Resources.AC_Document)
        {
        }

        

        #endregion IGH_Component Members

        /// <summary>
        /// Version stamped by Write; Read accepts major 1 but does nothing version-specific with
        /// it.
        /// </summary>
        private readonly GH_IO.Types.GH_Version mVersion = new GH_IO.Types.GH_Version(1, 0, 0);

        /// <summary>
        /// Checks planarity within the model absolute tolerance and throws otherwise, so a returned
        /// true only signals success; the exception reaches the catch in SolveInstance.
        /// </summary>
        private bool ValidateCurve(Curve curve)
        {
            if (!curve.IsPlanar(RhinoDoc.ActiveDoc.ModelAbsoluteTolerance))
            {
                throw new Exception(PelbeRen.Resources.Resources.AC_SplineComponent_ValidateCurve_Invalid_Curve_value__It_must_be_in_a_horizontal_plane_);
            }

            return true;
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            // Base inputs are registered first, so the inputs added here follow them in order.
            base.RegisterInputParams(pManager);
            pManager.AddCurveParameter(PelbeRen.Resources.Resources.AC_SplineComponent_RegisterInputParams_Curve,
                PelbeRen.Resources.Resources.AC_SplineComponent_RegisterInputParams_C,
                PelbeRen.Resources.Resources.AC_SplineComponent_RegisterInputParams_Plane_curve_, GH_ParamAccess.item);
            pManager.AddParameter(
                new ViewPointPersistentParameter(),
                PelbeRen.Resources.Resources.AC_SplineComponent_RegisterInputParams__2D_Viewpoint,
                PelbeRen.Resources.Resources.AC_SplineComponent_RegisterInputParams_V,
                PelbeRen.Resources.Resources.AC_SplineComponent_RegisterInputParams_ARCHICAD_2D_Viewpoint_where_the_resulting_curve_will_be_pasted__Floor_Plan___Section___Elevation___Interior_Elevation___etc___,
                GH_ParamAccess.item);
            // Settings are optional; without them the spline keeps whatever values AC_Spline
            // starts with.
            pManager.AddParameter(
                new AC_SplineSettingsParam
                {
                    Name = PelbeRen.Resources.Resources.AC_SplineComponent_RegisterInputParams_Spline_Settings,
                    NickName = PelbeRen.Resources.Resources.AC_SplineComponent_RegisterInputParams_S,
                    Description = PelbeRen.Resources.Resources.AC_SplineComponent_RegisterInputParams_Settings_of_ARCHICAD_Spline_,
                    Access = GH_ParamAccess.item,
                    Optional = true
                }
            );
           
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddParameter(
                new AC_SplinePersistentGeometryParam(), PelbeRen.Resources.Resources.AC_Spline_ToString_Spline,
                PelbeRen.Resources.Resources.AC_SplineComponent_RegisterOutputParams_SL,
                PelbeRen.Resources.Resources.AC_SplineComponent_RegisterOutputParams_Resulting_ARCHICAD_Spline, GH_ParamAccess.item
            );
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            try
            {
                // A new record keyed by this component's instance id and the current run count is
                // built on every solve.
                AC_Spline AC_Spline = new AC_Spline(new SplineInfoManaged(InstanceGuid.ToString(), string.Empty, RunCount));
                base.SolveInstance(DA);

                GH_Curve gHCurve = null;
                // Without a curve the output is set to null.
                if (DA.GetData(1, ref gHCurve))
                {
                    if (ValidateCurve(gHCurve.Value))
                    {
                        // Reached only after the planarity check passed; the Rhino curve is
                        // converted into the record's spline geometry.
                        AC_Spline.Value.Spline = Utility.Geometry.CreateSpline(gHCurve.Value);
                    }
                        
                    ViewPointParameterType navigatorItem = null;
                    // The viewpoint is required: only with it is the spline output, otherwise the
                    // output is null even for a valid curve.
                    if (DA.GetData(2, ref navigatorItem))
                    {
                        AC_Spline.Value.NavigatorItem = navigatorItem.Value;
                        AC_SplineSettings settings = null;
                        // Settings values overwrite the record's closure, Bezier, pen, line,
                        // layer, favorite, structure, category and property fields one by one.
                        if (DA.GetData(3, ref settings))
                        {
                            AC_Spline.Value.IsClosed         = settings.Value.IsClosed;
                            AC_Spline.Value.IsBezier         = settings.Value.IsBezier;
                            AC_Spline.Value.Pen              = settings.Value.Pen;
                            AC_Spline.Value.LineType         = settings.Value.LineType;
                            AC_Spline.Value.Layer            = settings.Value.Layer;
                            AC_Spline.Value.Favorite         = settings.Value.Favorite;
                            AC_Spline.Value.StructureType    = settings.Value.StructureType;
                            AC_Spline.Value.LineCategory     = settings.Value.LineCategory;
                            AC_Spline.Value.PropertySettings = settings.Value.PropertySettings;
                        }
                        DA.SetData(0, AC_Spline);
                    } else
                        DA.SetData(0, null);
                } else
                    DA.SetData(0, null);
            }
            catch (Exception e)
            {
                // Any exception, including the planarity failure, becomes an error message on the
                // component and a null output.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
                DA.SetData(0, null);
            }
            
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // Saves the fixed version under the component's name before the base data.
            writer.SetVersion(nameof(AC_SplineComponent), mVersion);
            return base.Write(writer);
        }

        /// <summary>
        /// Reading the version only checks that it is present; a NullReferenceException falls back
        /// to the base read and any other exception propagates.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                var version = reader.GetVersion(nameof(AC_SplineComponent));
                switch (version.major)
                {
                    case 1:
                        {
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                if (e.GetType() == typeof(NullReferenceException))
                    return base.Read(reader);
                else
                    throw;
            }
            return base.Read(reader);
        }
    }
}
