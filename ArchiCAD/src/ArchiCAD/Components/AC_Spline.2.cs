/*
 * Defines the spline element component, which is filed under the document subcategory rather than
 * design. Whenever the component is added to a document, it renames three inputs and one output
 * from spline resource strings. Input 0 is not relabelled here. Saving and loading go through a
 * version entry under the spline key before the AC_Elem base reader or writer. Both directions
 * must use the same key text.
 */
using System;
using System.Drawing;
using Grasshopper;
using Grasshopper.Kernel;
using Rhino;
using Rhino.Geometry;
using ArchiCAD.Resources;
using GH_IO.Types;

namespace ArchiCAD.Components
{
    // ##### GEN of Type AC_Elem #########################################################
    public sealed class AC_Spline : AC_Elem
    {
        /// <summary>
        /// The fifth argument places this component in the document subcategory, unlike the wall,
        /// slab and zone components, which use design.
        /// </summary>
        public AC_Spline()
            : base(Resources.Resources.AC_Spline_Comp_Name,
                     Resources.Resources.AC_Spline_Comp_NickName,
                     Resources.Resources.AC_Spline_Comp_Description,
                     Resources.Resources.AC_ARCHICAD,
                     Resources.Resources.AC_Document)
        { mVersion = new GH_Version(1, 0, 0); }

        protected override Bitmap Icon
        { get { return ImageResources.Spline; } }

        /// <summary>
        /// This fixed identifier is how saved documents find spline components again, so it must
        /// stay unchanged.
        /// </summary>
        public override Guid ComponentGuid
        { get { return new Guid("{081D7A94-4815-4A80-8409-408E5EFEF181}"); } }

        /// <summary>
        /// The inputs must reach index 3 and the outputs index 0, or these assignments throw before
        /// the base handler runs. Input 0 keeps its existing labels.
        /// </summary>
        public override void AddedToDocument(Grasshopper.Kernel.GH_Document document)
        {
            Params.Input[1].Name = $"{Resources.Resources.AC_Spline_Comp_IParam1_Name}";
            // The nickname follows CanvasFullNames each time this runs. For example, when the
            // setting is true, input 1's nickname equals its full name; when it is false, it gets
            // the shorter nickname resource.
            Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Spline_Comp_IParam1_Name : Resources.Resources.AC_Spline_Comp_IParam1_NickName;
            Params.Input[1].Description = $"{Resources.Resources.AC_Spline_Comp_IParam1_Description}";
            Params.Input[2].Name = $"{Resources.Resources.AC_Spline_Comp_IParam2_Name}";
            Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Spline_Comp_IParam2_Name : Resources.Resources.AC_Spline_Comp_IParam2_NickName;
            Params.Input[2].Description = $"{Resources.Resources.AC_Spline_Comp_IParam2_Description}";
            Params.Input[3].Name = $"{Resources.Resources.AC_Spline_Comp_IParam3_Name}";
            // Input 3 gets the same treatment as inputs 1 and 2.
            Params.Input[3].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Spline_Comp_IParam3_Name : Resources.Resources.AC_Spline_Comp_IParam3_NickName;
            Params.Input[3].Description = $"{Resources.Resources.AC_Spline_Comp_IParam3_Description}";
            Params.Output[0].Name = $"{Resources.Resources.AC_Spline_Comp_OParam1_Name}";
            Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Spline_Comp_OParam1_Name : Resources.Resources.AC_Spline_Comp_OParam1_NickName;
            Params.Output[0].Description = $"{Resources.Resources.AC_Spline_Comp_OParam1_Description}";

            // The base handler is called last, after every label has been assigned.
            base.AddedToDocument(document);
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                switch (reader.GetVersion("AC_SplineComponent").major)
                {
                    default:
                        break;
                }
            }
            catch (Exception error)
            {
                // Only an exception whose exact type is NullReferenceException is ignored here;
                // other exceptions are rethrown.
                if (error.GetType() == typeof(NullReferenceException))
                {
                }
                else
                    throw;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            writer.SetVersion("AC_SplineComponent",mVersion);
            return base.Write(writer);
        }
    }
}
