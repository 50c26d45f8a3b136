/*
 * Makes a Grasshopper component on top of AC_Elem that adds only its own labels, icon, identity
 * and a saved version stamp; it does no solving of its own here. When the component is placed in a
 * document, AddedToDocument renames inputs 1 to 3 and output 0 from resource strings, then passes
 * control to the base class. Write stores mVersion under the key AC_PolylineComponent and Read
 * looks up that same key before delegating, so the two key strings must stay identical.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using System.Net.Http;
using Newtonsoft.Json;
using GH_IO.Types;
using GH_IO.Serialization;

namespace ArchiCAD.Components
{
    public sealed class AC_Polyline : AC_Elem
    {
        public AC_Polyline()
          : base(Resources.Resources.AC_Polyline_Comp_Name,
                 Resources.Resources.AC_Polyline_Comp_NickName,
                 Resources.Resources.AC_Polyline_Comp_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Document)
        {
            // Version 1.0.0 is the value Write stamps into saved documents under this component's
            // key.
            this.mVersion = new GH_Version(1, 0, 0);
        }
        protected override System.Drawing.Bitmap Icon
        {
            get { return Resources.ImageResources.Curve2D; }



        }
        public override Guid ComponentGuid
        {
            // The GUID identifies this component type in saved documents, so changing it would
            // stop existing documents from matching their objects to this class.
            get { return new Guid("{B71DC107-4BE8-4A96-86D8-A656C502F71C}"); }
        }


        public override void AddedToDocument(GH_Document document)
        {
            // First, update input parameters ...
            Params.Input[1].Name = Resources.Resources.AC_Polyline_Comp_IParam1_Name;
            // When the canvas is set to show full names, the nickname is set to the full name, so
            // both labels read the same; otherwise the short resource nickname is used. The index
            // must already exist in the input list, or the list indexer throws.
            Params.Input[1].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Polyline_Comp_IParam1_Name : Resources.Resources.AC_Polyline_Comp_IParam1_NickName;
            Params.Input[1].Description = Resources.Resources.AC_Polyline_Comp_IParam1_Description;

            Params.Input[2].Name = Resources.Resources.AC_Polyline_Comp_IParam2_Name;
            Params.Input[2].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Polyline_Comp_IParam2_Name : Resources.Resources.AC_Polyline_Comp_IParam2_NickName;
            Params.Input[2].Description = Resources.Resources.AC_Polyline_Comp_IParam2_Description;
            Params.Input[3].Name = Resources.Resources.AC_Polyline_Comp_IParam3_Name;
            Params.Input[3].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Polyline_Comp_IParam3_Name : Resources.Resources.AC_Polyline_Comp_IParam3_NickName;
            Params.Input[3].Description = Resources.Resources.AC_Polyline_Comp_IParam3_Description;

            // ... and finally, output parameters.
            Params.Output[0].Name = Resources.Resources.AC_Polyline_Comp_OParam1_Name;
            Params.Output[0].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Polyline_Comp_OParam1_Name : Resources.Resources.AC_Polyline_Comp_OParam1_NickName;
            Params.Output[0].Description = Resources.Resources.AC_Polyline_Comp_OParam1_Description;

            // Then call the baseclass method.
            base.AddedToDocument(document);
        }

        /// <summary>
        /// Reading the new elements (to maintain the backwards compatibility)
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The version read here is used only by the major check below, and that check does
                // nothing.
                GH_Version VersionInForm = reader.GetVersion("AC_PolylineComponent");

                if (VersionInForm.major == 1)
                {
                    //new Version, so nothing new to add
                }

            }
            catch (Exception ex)
            {
                // The type test is exact, so only a NullReferenceException itself is absorbed as
                // an older file without the entry. Subclasses and every other exception are
                // rethrown by the bare throw, which keeps their stack trace.
                if (ex.GetType() == typeof(NullReferenceException))
                {
                    //old version, so nothing new to add
                }
                else
                {
                    throw;
                }
            }
            // Runs whenever the version probe did not rethrow, so the base class reads its own
            // state whether or not a version entry was present.
            return base.Read(reader);
        }

        /// <summary>
        /// Writing the saving elements
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // The key must match the one Read looks up, or the stamp is never found again.
            writer.SetVersion("AC_PolylineComponent", this.mVersion);
            return base.Write(writer);
        }

    }





}
