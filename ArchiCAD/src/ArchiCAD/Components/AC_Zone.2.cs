/*
 * Defines the zone element component under the design subcategory and relabels its parameters from
 * zone resource strings whenever the component is added to a document. The relabelling covers
 * inputs 1 to 3 and output 0, and input 0 keeps its existing labels. Write stores mVersion under
 * the zone key before the AC_Elem state, and Read reads that key back in the same order.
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
    public sealed class AC_Zone : AC_Elem
    {
        public AC_Zone()
            : base(Resources.Resources.AC_Zone_Comp_Name,
                     Resources.Resources.AC_Zone_Comp_NickName,
                     Resources.Resources.AC_Zone_Comp_Description,
                     Resources.Resources.AC_ARCHICAD,
                     Resources.Resources.AC_Design)
        { mVersion = new GH_Version(1, 0, 0); }

        protected override Bitmap Icon
        { get { return ImageResources.Zone; } }

        /// <summary>
        /// Saved documents find zone components by this value, so it must stay unchanged.
        /// </summary>
        public override Guid ComponentGuid
        { get { return new Guid("{40848857-B1A5-4EC6-95E5-6F6A487CED90}"); } }

        /// <summary>
        /// The inputs must reach index 3 and the outputs index 0; otherwise these assignments throw
        /// before the base handler runs.
        /// </summary>
        public override void AddedToDocument(Grasshopper.Kernel.GH_Document document)
        {
            Params.Input[1].Name = $"{Resources.Resources.AC_Zone_Comp_IParam1_Name}";
            // When CanvasFullNames is true, the nickname equals the full name, so input 1 shows
            // the same text twice. When it is false, it gets the short nickname resource. The
            // setting is read only when this method runs.
            Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Zone_Comp_IParam1_Name : Resources.Resources.AC_Zone_Comp_IParam1_NickName;
            Params.Input[1].Description = $"{Resources.Resources.AC_Zone_Comp_IParam1_Description}";
            Params.Input[2].Name = $"{Resources.Resources.AC_Zone_Comp_IParam2_Name}";
            Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Zone_Comp_IParam2_Name : Resources.Resources.AC_Zone_Comp_IParam2_NickName;
            Params.Input[2].Description = $"{Resources.Resources.AC_Zone_Comp_IParam2_Description}";
            Params.Input[3].Name = $"{Resources.Resources.AC_Zone_Comp_IParam3_Name}";
            // Input 3 is set the same way as inputs 1 and 2.
            Params.Input[3].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Zone_Comp_IParam3_Name : Resources.Resources.AC_Zone_Comp_IParam3_NickName;
            Params.Input[3].Description = $"{Resources.Resources.AC_Zone_Comp_IParam3_Description}";
            Params.Output[0].Name = $"{Resources.Resources.AC_Zone_Comp_OParam1_Name}";
            Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Zone_Comp_OParam1_Name : Resources.Resources.AC_Zone_Comp_OParam1_NickName;
            Params.Output[0].Description = $"{Resources.Resources.AC_Zone_Comp_OParam1_Description}";

            // The base handler runs after every label above has been assigned.
            base.AddedToDocument(document);
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                switch (reader.GetVersion("AC_ZoneComponent").major)
                {
                    default:
                        break;
                }
            }
            catch (Exception error)
            {
                // The test matches the exact runtime type. A null reference here is swallowed,
                // while any other exception is rethrown with its stack trace.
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
            writer.SetVersion("AC_ZoneComponent",mVersion);
            return base.Write(writer);
        }
    }
}
