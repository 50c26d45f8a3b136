using System;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.Geometry;
using GrassHopperConnection;
using GH_IO.Serialization;
using GH_IO.Types;
using System.Drawing;

namespace PelbeRen
{
    /// <summary>
    /// Extruded shell component.
    /// </summary>
    public sealed class AC_ExtrudedShellComponent : AC_Component
    {
        /// <summary>
        /// The icon of the component.
        /// </summary>
        protected override Bitmap Icon { get { return Resources.Resources.ExShell; } }
        /// <summary>
        /// The GUID of the component, never change unless you really know what you are doing.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{D445C10C-4AE1-493B-9ABC-8A2AEDCB368E}"); } }
        /// <summary>
        /// Version written with this component; Read looks it up but does not branch on it.
        /// </summary>
        private readonly GH_Version mVersion = new GH_Version(1, 0, 0);

        /// <summary>
        /// Initialize the component.
        /// </summary>
        public AC_ExtrudedShellComponent()
            : base(Resources.Resources.AC_ExtrudedShellComponent_AC_ExtrudedShellComponent_Shell_Extruded, Resources.Resources.AC_ExtrudedShellComponent_AC_ExtrudedShellComponent_ShellEx, Resources.Resources.AC_ExtrudedShellComponent_AC_ExtrudedShellComponent_Create_an_ARCHICAD_Extruded_Shell_defined_by_the_extrusion_profile_and_vector_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design)
        { }

        /// <summary>
        /// Register all input params.
        /// </summary>
        /// <param name="pManager">Manages the input parameters of this component. This includes registering, updating, deleting and organizing existing parameters.</param>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // The base class registers its inputs first, so this profile, vector and settings take
            // indices 1, 2 and 3 in SolveInstance.
            base.RegisterInputParams(pManager);
            pManager.AddCurveParameter(Resources.Resources.AC_ExtrudedShellComponent_RegisterInputParams_Profile_Curve, Resources.Resources.AC_ExtrudedShellComponent_RegisterInputParams_C, Resources.Resources.AC_ExtrudedShellComponent_RegisterInputParams_Profile_curve_of_ARCHICAD_Extruded_Shell_, GH_ParamAccess.item);
            pManager.AddVectorParameter(Resources.Resources.AC_ExtrudedShellComponent_RegisterInputParams_Extrusion_Vector, Resources.Resources.AC_ExtrudedShellComponent_RegisterInputParams_V, Resources.Resources.AC_ExtrudedShellComponent_RegisterInputParams_Extrusion_Vector__it_must_be_perpendicular_to_the_plane_of_the_Profile_Curve__, GH_ParamAccess.item);
            pManager.AddParameter(new AC_ExtShellSettingsParam {
                Name = Resources.Resources.AC_ExtrudedShellComponent_RegisterInputParams_Shell_Ext__Settings,
                NickName = Resources.Resources.AC_ExtrudedShellComponent_RegisterInputParams_S,
                Description = Resources.Resources.AC_ExtrudedShellComponent_RegisterInputParams_Settings_of_ARCHICAD_Extruded_Shell_,
                Access = GH_ParamAccess.item,
                Optional = true
            });
                }

        /// <summary>
        /// Register all output params.
        /// </summary>
        /// <param name="pManager">Manages the output parameters of this component. This includes registering, updating, deleting and organizing existing parameters.</param>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new AC_ShellPersistentGeometryParam(), Resources.Resources.AC_ExtrudedShellComponent_RegisterOutputParams_Shell, Resources.Resources.AC_ExtrudedShellComponent_RegisterInputParams_S, Resources.Resources.AC_ExtrudedShellComponent_RegisterOutputParams_Resulting_ARCHICAD_Shell, GH_ParamAccess.item);
        }

        #region IGH_SolutionComponent Members

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        /// <param name="DA">The DA object can be used to retrieve data from input parameters and 
        /// to store data in output parameters.</param>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            try
            {
                // A fresh element per run, keyed by the instance GUID and run count, so separate
                // solutions do not share one element.
                AC_ExtrudedShell aResult = new AC_ExtrudedShell(new ExtrudedShellManaged(InstanceGuid.ToString(), String.Empty, RunCount));
                // Base handling of input 0 happens after the element is created and before the
                // shell inputs are read.
                base.SolveInstance(DA);
                GH_Curve aProfile = null;
                GH_Vector aVector = null;
                if (DA.GetData(1, ref aProfile) && DA.GetData(2, ref aVector))
                {
                    // A vector shorter than model tolerance gives no direction or length and is
                    // rejected as an error.
                    if (aVector.Value.Length < RhinoDoc.ActiveDoc.ModelAbsoluteTolerance)
                    {
                        throw new Exception(Resources.Resources.AC_ExtrudedShellComponent_SolveInstance_Invalid_Vector_value__The_given_Vector_is_NullVector);
                    }
                    // The profile is converted against the reversed vector because the preview
                    // sweeps along negative local Z; only the vector's length becomes the
                    // extrusion length.
                    Vector3d aMinusVector = -aVector.Value;
                    double aExtrusionLength = UnitConverter.ConvertFromGrassHopper2AC(aMinusVector.Length);
                    Curve aProfileCurve = aProfile.Value;
                    Plane aBasePlane = Plane.Unset;
                    PolyLine2DManaged aPolyline;
                    string aCreateCurveResult = Utility.ConvertCurve(aProfileCurve, aMinusVector, ref aBasePlane, out aPolyline);
                    // Any result other than the OK resource string is the error message itself and
                    // is surfaced as a runtime error.
                    if (aCreateCurveResult != Resources.Resources.Utility_ConvertCurve_OK)
                    {
                        throw new Exception(aCreateCurveResult);
                    }
                    aResult.Value.ExtrusionLength = aExtrusionLength;
                    // The shape direction is always the X axis here, so the preview needs no
                    // profile rotation.
                    aResult.Value.ShapeDirection = new Point2DManaged(1.0, 0.0);
                    aResult.Value.Transformation = Utility.Rhino2ACPlane(aBasePlane);
                    aResult.Value.Polyline = aPolyline;
                    AC_ExtShellSettings aShellSetting = null;
                    // Without settings every optional field stays unset and the preview treats it
                    // as zero or false.
                    if (DA.GetData(3, ref aShellSetting))
                    {
                        aResult.Value.Flipped = aShellSetting.Value.Flipped;
                        aResult.Value.Thickness = aShellSetting.Value.Thickness;
                        aResult.Value.Composite = aShellSetting.Value.Composite;
                        aResult.Value.BuildingMaterial = aShellSetting.Value.BuildingMaterial;
                        aResult.Value.DistortionAng = aShellSetting.Value.DistortionAng;
                        aResult.Value.BegPlaneTilt = aShellSetting.Value.BegPlaneTilt;
                        aResult.Value.EndPlaneTilt = aShellSetting.Value.EndPlaneTilt;
                        aResult.Value.Layer = aShellSetting.Value.Layer;
                        aResult.Value.Favorite = aShellSetting.Value.Favorite;
                        aResult.Value.StructureType = aShellSetting.Value.StructureType;
                        aResult.Value.PropertySettings = aShellSetting.Value.PropertySettings;
                    }
                    DA.SetData(0, aResult);
                }
                else
                {
                    // Missing profile or vector yields a null output rather than an error.
                    DA.SetData(0, null);
                }
            }
            catch (Exception ex)
            {
                // Every failure becomes an error message on the component with a null output, so
                // one bad input does not stop the rest of the definition.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
                DA.SetData(0, null);
            }
        }

        /// <summary>
        /// Write the contents of this shape to a GH_IWriter object.
        /// </summary>
        /// <param name="writer">GH_IWriter is responsible for writing data to a GH_IO type chunk.</param>
        /// <returns>Returns true on success.</returns>
        public override bool Write(GH_IWriter writer)
        {
            writer.SetVersion("AC_ExtrudedShellComponent", mVersion);
            return base.Write(writer);
        }


        /// <summary>
        /// Read serialized shape data from a GH_IReader object input and assign it to a new instance of this component.
        /// </summary>
        /// <param name="reader">GH_IReader is responsible for reading data from a GH_IO type chunk.</param>
        /// <returns>Returns true on success.</returns>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                GH_Version aGHVersion = reader.GetVersion("AC_ExtrudedShellComponent");
            }
            catch (Exception ex)
            {
                // As in the shell reader, only a NullReferenceException from a missing version
                // entry is ignored, so older files without it still load.
                if (ex.GetType() == typeof(NullReferenceException))
                {
                }
                else
                {
                    throw;
                }
            }
            return base.Read(reader);
        }
        #endregion IGH_SolutionComponent Members
    }
}
