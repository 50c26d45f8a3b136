/*
 * Keeps a hidden, deprecated Grasshopper component loadable in saved documents while it produces
 * no geometry. Its input descriptions speak of extending the outline of an ARCHICAD geometry with
 * a curve. It registers a geometry input and a curve input after the inputs of its AC_Elem base,
 * and reapplies their resource names when the component is added to a document. It writes null to
 * its single output and raises an error each time data is collected. Read and Write wrap the base
 * serialization with a version entry under the key AC_AddPolygonComponent.
 */
using System;
using System.Drawing;
using ArchiCAD.Resources;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

namespace ArchiCAD.Components
{
    [Obsolete]
    public sealed class AC_AddPolygon : AC_Elem
    {
        /// <summary>
        /// Version that Write stores under the AC_AddPolygonComponent key; the constructor fixes it
        /// at 1.0.0 and nothing changes it afterwards.
        /// </summary>
        private readonly GH_Version mVersion;

        protected override Bitmap Icon => ImageResources.AddPolygon;
        /// <summary>
        /// Grasshopper matches saved components by this GUID, so it must stay unchanged for
        /// existing documents to find this component.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{8123AC73-2B7E-47B0-B53C-B6F403E70393}");
        /// <summary>
        /// Hidden exposure keeps the component off the toolbar, while documents that already
        /// contain it still open.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        public AC_AddPolygon()
            : base(Resources.Resources.AddPolygonComponent_AddPolygonComponent_Add_Polygon,
                   Resources.Resources.AddPolygonComponent_AddPolygonComponent_AddPoly,
                   Resources.Resources.AddPolygonComponent_AddPolygonComponent_Add_a_plane_shape_to_the_outline_shape_of_ARCHICAD_Slab__Fill__or_Roof_elements_,
                   Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Reshape)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // The base inputs are registered first, so Geometry and Curve come after them.
            // AddedToDocument relies on this order when it addresses them by index.
            base.RegisterInputParams(pManager);

            pManager.AddParameter(new Param_GenericObject()
            {
                Name = Resources.Resources.AddPolygonComponent_RegisterInputParams_Geometry,
                NickName = Resources.Resources.AddPolygonComponent_RegisterInputParams_G,
                Description = Resources.Resources.AddPolygonComponent_RegisterInputParams_ARCHICAD_Geometry_the_outline_of_which_is_to_be_extended_,
                Access = GH_ParamAccess.item
            });

            pManager.AddParameter(new Param_Curve()
            {
                Name = Resources.Resources.AddPolygonComponent_RegisterInputParams_Curve,
                NickName = Resources.Resources.AddPolygonComponent_RegisterInputParams_C,
                Description = Resources.Resources.AddPolygonComponent_RegisterInputParams_Curve_to_add_to_the_original_outline_of_ARCHICAD_Geometry_,
                Access = GH_ParamAccess.item
            });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new Param_GenericObject()
            {
                Name = Resources.Resources.AddPolygonComponent_RegisterInputParams_Geometry,
                NickName = Resources.Resources.AddPolygonComponent_RegisterInputParams_G,
                Description = Resources.Resources.AddPolygonComponent_RegisterOutputParams_Resulting_ARCHICAD_Geometry,
                Access = GH_ParamAccess.item
            });
        }

        public override void AddedToDocument(GH_Document document)
        {
            // Indices 1 and 2 assume the base registers exactly one input ahead of Geometry and
            // Curve; a different base input count would rename the wrong parameters. Assigning
            // names here replaces whatever the parameters carried when they were restored.
            Params.Input[1].Name = Resources.Resources.AddPolygonComponent_RegisterInputParams_Geometry;
            // When CentralSettings.CanvasFullNames is on, the full Name resource is also used as
            // the nickname instead of the short one.
            Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AddPolygonComponent_RegisterInputParams_Geometry : Resources.Resources.AddPolygonComponent_RegisterInputParams_G;
            Params.Input[1].Description = Resources.Resources.AddPolygonComponent_RegisterInputParams_ARCHICAD_Geometry_the_outline_of_which_is_to_be_extended_;

            Params.Input[2].Name = Resources.Resources.AddPolygonComponent_RegisterInputParams_Curve;
            Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AddPolygonComponent_RegisterInputParams_Curve : Resources.Resources.AddPolygonComponent_RegisterInputParams_C;
            Params.Input[2].Description = Resources.Resources.AddPolygonComponent_RegisterInputParams_Curve_to_add_to_the_original_outline_of_ARCHICAD_Geometry_;

            Params.Output[0].Name = Resources.Resources.AddPolygonComponent_RegisterInputParams_Geometry;
            Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AddPolygonComponent_RegisterInputParams_Geometry : Resources.Resources.AddPolygonComponent_RegisterInputParams_G;
            Params.Output[0].Description = Resources.Resources.AddPolygonComponent_RegisterOutputParams_Resulting_ARCHICAD_Geometry;

            // The base call runs after the renaming, so it sees the updated parameters.
            base.AddedToDocument(document);
        }

        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            // Whatever the inputs, downstream components receive null from output 0.
            dataAccess.SetData(0, null);
        }

        public override void CollectData()
        {
            base.CollectData();
            // Added after base.CollectData, so the obsolete error appears on the component on
            // every collection pass, even when the inputs are valid.
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, Resources.Resources.AC_ReshapeComponent_Obsolete);
        }

        /// <summary>
        /// A missing version entry from older files is tolerated; the version itself is not checked.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            // Only a NullReferenceException from GetVersion is caught, and base.Read runs on both
            // paths. Any other exception leaves the method before the base data is read.
            try
            {
                GH_Version version = reader.GetVersion("AC_AddPolygonComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The version entry is written before the base data, under the same key that Read
            // looks up.
            writer.SetVersion("AC_AddPolygonComponent", mVersion);

            return base.Write(writer);
        }
    }
}
