/*
 * Defines a hidden, Obsolete Grasshopper component for subtracting a curve from ARCHICAD geometry
 * that reports an error and outputs null instead of computing anything. It registers a
 * generic-object geometry input and a curve input after the AC_Elem base inputs, plus one
 * generic-object geometry output, so existing definitions keep their wiring. AddedToDocument
 * reapplies resource labels to inputs 1 and 2 and output 0 before the base runs. CollectData
 * attaches an Error runtime message after each base data collection, and SolveInstanceInternal
 * then writes null. Write stores a version under "AC_SubtractPolygonComponent", and Read fetches
 * that key before deferring to the base Read.
 */
using System;
using System.Drawing;
using ArchiCAD.Resources;
using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;


namespace ArchiCAD.Components
{
using Resources = ArchiCAD.Resources.Resources;

[Obsolete]
public sealed class AC_SubtractPolygon : AC_Elem
    {
        /// <summary>
        /// Fixed at 1.0.0 in the constructor and written by Write. Nothing in this class reads it
        /// back.
        /// </summary>
        private readonly GH_Version mVersion;

        protected override Bitmap Icon => ImageResources.SubtractPolygon;

        /// <summary>
        /// Saved definitions locate this component type by this GUID, so the value has to stay the
        /// same for them to load.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{11116E75-AF2A-4C27-B933-B66FE1DB98B0}");

        /// <summary>
        /// Hidden keeps it out of the toolbar, while placed instances still deserialize.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        public AC_SubtractPolygon() :
            base(Resources.SubtractPolygonComponent_SubtractPolygonComponent_Subtract_Polygon,
                 Resources.SubtractPolygonComponent_SubtractPolygonComponent_SubPoly,
                 Resources.SubtractPolygonComponent_SubtractPolygonComponent_Subtract_a_plane_shape_from_the_outline_shape_of_ARCHICAD_Slab__Fill__or_Roof_elements,
                 Resources.AC_ARCHICAD,
                 Resources.AC_Reshape)
        {
            mVersion = new GH_Version(1, 0, 0);
        }


        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);

            // A generic-object parameter accepts any value type, so the geometry input does not
            // restrict what kind of ARCHICAD element arrives.
            pManager.AddParameter(new Param_GenericObject
            {
                Name =        Resources.SubtractPolygonComponent_RegisterInputParams_Geometry,
                NickName =    Resources.SubtractPolygonComponent_RegisterInputParams_G,
                Description = Resources.SubtractPolygonComponent_RegisterInputParams_ARCHICAD_Geometry_to_subtract_from__minuend_,
                Access = GH_ParamAccess.item
            });

            // Registered after the geometry input, so it ends up one index above it in
            // Params.Input.
            pManager.AddParameter(new Param_Curve
            {
                Name =        Resources.SubtractPolygonComponent_RegisterInputParams_Curve,
                NickName =    Resources.SubtractPolygonComponent_RegisterInputParams_C,
                Description = Resources.SubtractPolygonComponent_RegisterInputParams_Curve_to_subtract__subtrahend_,
                Access = GH_ParamAccess.item
            });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // The output reuses the input's name and nickname resources and differs only in its
            // description.
            pManager.AddParameter(new Param_GenericObject
            {
                Name =        Resources.SubtractPolygonComponent_RegisterInputParams_Geometry,
                NickName =    Resources.SubtractPolygonComponent_RegisterInputParams_G,
                Description = Resources.SubtractPolygonComponent_RegisterOutputParams_Resulting_ARCHICAD_Geometry,
                Access = GH_ParamAccess.item
            });
        }

        public override void AddedToDocument(GH_Document document)
        {
            // The indices assume the base contributes exactly one input ahead of the geometry and
            // curve inputs.
            Params.Input[1].Name = Resources.SubtractPolygonComponent_RegisterInputParams_Geometry;
            // CanvasFullNames chooses between showing the full name or the short nickname on the
            // canvas.
            Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.SubtractPolygonComponent_RegisterInputParams_Geometry : Resources.SubtractPolygonComponent_RegisterInputParams_G;
            Params.Input[1].Description = Resources.SubtractPolygonComponent_RegisterInputParams_ARCHICAD_Geometry_to_subtract_from__minuend_;

            Params.Input[2].Name = Resources.SubtractPolygonComponent_RegisterInputParams_Curve;
            Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.SubtractPolygonComponent_RegisterInputParams_Curve : Resources.SubtractPolygonComponent_RegisterInputParams_C;
            Params.Input[2].Description = Resources.SubtractPolygonComponent_RegisterInputParams_Curve_to_subtract__subtrahend_;

            Params.Output[0].Name = Resources.SubtractPolygonComponent_RegisterInputParams_Geometry;
            Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.SubtractPolygonComponent_RegisterInputParams_Geometry : Resources.SubtractPolygonComponent_RegisterInputParams_G;
            Params.Output[0].Description = Resources.SubtractPolygonComponent_RegisterOutputParams_Resulting_ARCHICAD_Geometry;

            // The base is called last, after every label has been reset.
            base.AddedToDocument(document);
        }

        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            // Output 0 is always null, so downstream components receive no geometry.
            dataAccess.SetData(0, null);
        }

        public override void CollectData()
        {
            // The base collects input data first, and the error is attached afterward.
            base.CollectData();
            // The error is added on every data collection, so the component always shows the error
            // state when it runs.
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, Resources.AC_ReshapeComponent_Obsolete);
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // A NullReferenceException while fetching the version is tolerated, and the base
                // Read is still reached.
                reader.GetVersion("AC_SubtractPolygonComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            // The fetched version is discarded, so both this path and the catch path read the base
            // state the same way.
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The key written here is the same one Read looks up.
            writer.SetVersion("AC_SubtractPolygonComponent", mVersion);

            return base.Write(writer);
        }
    }
}
