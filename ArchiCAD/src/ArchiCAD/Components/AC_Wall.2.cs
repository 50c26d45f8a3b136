/*
 * Defines the wall element component and relabels its parameters from wall resource strings
 * whenever the component is added to a document. The relabelling covers inputs 1 and 2 and output
 * 0, and input 0 keeps the labels it already had. The version is stored and read back under the
 * wall key before the AC_Elem base state, so the key strings in Write and Read must stay equal.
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
    public sealed class AC_Wall : AC_Elem
    {
        public AC_Wall()
            : base(Resources.Resources.AC_Wall_Comp_Name,
                     Resources.Resources.AC_Wall_Comp_NickName,
                     Resources.Resources.AC_Wall_Comp_Description,
                     Resources.Resources.AC_ARCHICAD,
                     Resources.Resources.AC_Design)
        { mVersion = new GH_Version(1, 0, 0); }

        protected override Bitmap Icon
        { get { return ImageResources.Wall; } }

        /// <summary>
        /// The identifier is written in lowercase here, but Guid parsing ignores case. Saved
        /// documents match walls by this fixed value.
        /// </summary>
        public override Guid ComponentGuid
        { get { return new Guid("{88165470-380c-4142-993a-715e8e684dcc}"); } }

        /// <summary>
        /// The input list must reach index 2 and the output list index 0; a shorter list makes
        /// these assignments throw before the base call.
        /// </summary>
        public override void AddedToDocument(Grasshopper.Kernel.GH_Document document)
        {
            Params.Input[1].Name = $"{Resources.Resources.AC_Wall_Comp_IParam1_Name}";
            // When CanvasFullNames is true, input 1's nickname is set to its full name. When it is
            // false, the nickname gets the shorter nickname resource. The setting is read only at
            // the moment this method runs.
            Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Wall_Comp_IParam1_Name : Resources.Resources.AC_Wall_Comp_IParam1_NickName;
            Params.Input[1].Description = $"{Resources.Resources.AC_Wall_Comp_IParam1_Description}";
            Params.Input[2].Name = $"{Resources.Resources.AC_Wall_Comp_IParam2_Name}";
            Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Wall_Comp_IParam2_Name : Resources.Resources.AC_Wall_Comp_IParam2_NickName;
            Params.Input[2].Description = $"{Resources.Resources.AC_Wall_Comp_IParam2_Description}";
            Params.Output[0].Name = $"{Resources.Resources.AC_Wall_Comp_OParam1_Name}";
            Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Wall_Comp_OParam1_Name : Resources.Resources.AC_Wall_Comp_OParam1_NickName;
            Params.Output[0].Description = $"{Resources.Resources.AC_Wall_Comp_OParam1_Description}";

            // The labels are set before this call, so the base handler runs with them already in
            // place.
            base.AddedToDocument(document);
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                switch (reader.GetVersion("WallComponent").major)
                    {
                    default:
                        break;
                    }
            }
            catch (Exception error)
            {
                // An exception of exactly this type is swallowed and loading continues with
                // base.Read; anything else is rethrown.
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
            // The key written here must match the one Read looks up.
            writer.SetVersion("WallComponent", mVersion);
            return base.Write(writer);
        }
    }
}
