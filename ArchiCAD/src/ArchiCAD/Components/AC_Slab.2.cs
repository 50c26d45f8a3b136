/*
 * Defines the slab element component and relabels its parameters from slab resource strings
 * whenever the component is added to a document. The resource strings cover inputs 1 and 2 and
 * output 0, and input 0 keeps the labels AC_Elem gave it. The version entry is written under the
 * slab key and read back from that key before the base reader or writer runs.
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
    public sealed class AC_Slab : AC_Elem
    {
        public AC_Slab()
            : base(Resources.Resources.AC_Slab_Comp_Name,
                     Resources.Resources.AC_Slab_Comp_NickName,
                     Resources.Resources.AC_Slab_Comp_Description,
                     Resources.Resources.AC_ARCHICAD,
                     Resources.Resources.AC_Design)
        { mVersion = new GH_Version(2, 0, 0); }

        protected override Bitmap Icon
        { get { return ImageResources.Slab; } }

        /// <summary>
        /// Saved documents find slab components by this fixed value, so it must not change.
        /// </summary>
        public override Guid ComponentGuid
        { get { return new Guid("{3D8111F8-C531-4B5E-A4C2-EDA63C127DC6}"); } }

        /// <summary>
        /// Indexes 1 and 2 of the inputs and 0 of the outputs must exist when this runs; otherwise
        /// the indexer throws before the base handler is reached.
        /// </summary>
        public override void AddedToDocument(Grasshopper.Kernel.GH_Document document)
        {
            Params.Input[1].Name = $"{Resources.Resources.AC_Slab_Comp_IParam1_Name}";
            // If CanvasFullNames is true, the nickname gets the full name and both labels show the
            // same text; otherwise it gets the short nickname resource. The setting is read only
            // at the moment this runs.
            Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Slab_Comp_IParam1_Name : Resources.Resources.AC_Slab_Comp_IParam1_NickName;
            Params.Input[1].Description = $"{Resources.Resources.AC_Slab_Comp_IParam1_Description}";
            Params.Input[2].Name = $"{Resources.Resources.AC_Slab_Comp_IParam2_Name}";
            Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Slab_Comp_IParam2_Name : Resources.Resources.AC_Slab_Comp_IParam2_NickName;
            Params.Input[2].Description = $"{Resources.Resources.AC_Slab_Comp_IParam2_Description}";
            Params.Output[0].Name = $"{Resources.Resources.AC_Slab_Comp_OParam1_Name}";
            Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Slab_Comp_OParam1_Name : Resources.Resources.AC_Slab_Comp_OParam1_NickName;
            Params.Output[0].Description = $"{Resources.Resources.AC_Slab_Comp_OParam1_Description}";

            // The labels are assigned before this call, so they are already in place when the base
            // handler runs.
            base.AddedToDocument(document);
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                switch (reader.GetVersion("AC_SlabComponent").major)
                {
                    default:
                        break;
                }
            }
            catch (Exception error)
            {
                // Only an exact NullReferenceException is swallowed; any other exception is
                // rethrown.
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
            writer.SetVersion("AC_SlabComponent",mVersion);
            return base.Write(writer);
        }
    }
}
