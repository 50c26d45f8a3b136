/*
 * Holds two Grasshopper roof components built on AC_Elem that differ only in GUID, in the version
 * they stamp (1.0.0 versus 2.0.0) and in the Obsolete mark on the first. Both relabel inputs 1 and
 * 2 and output 0 from the same resource strings when added to a document, and then call the base
 * class. Both write and read their version under the shared key AC_PlaneRoofComponent, so a saved
 * document tells them apart by GUID, not by that key. In both classes, Read only probes the
 * version. It then delegates to the base class unless the probe throws something other than a
 * NullReferenceException.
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
    /// <summary>
    /// The Obsolete attribute makes any code that references this class raise a compiler warning.
    /// The class keeps its own GUID, so documents that already contain it can still be matched to
    /// it.
    /// </summary>
    [Obsolete]
    public sealed class AC_Roof_V1 : AC_Elem
    {
        public AC_Roof_V1()
          : base(Resources.Resources.AC_Roof_Comp_Name,
                 Resources.Resources.AC_Roof_Comp_NickName,
                 Resources.Resources.AC_Roof_Comp_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Design)
        {
            // Major version 1 is the value this older component writes under the key it shares
            // with AC_Roof.
            this.mVersion = new GH_Version(1, 0, 0);
        }
        protected override System.Drawing.Bitmap Icon
        {
            get { return Resources.ImageResources.PlaneRoof; }
        }
        public override Guid ComponentGuid
        {
            // This GUID differs from AC_Roof's GUID. Because the two classes share names, icon and
            // storage key, the GUID is the only thing that tells them apart when a document loads.
            get { return new Guid("{C317D612-354E-48A1-9C70-D0A13F160D9A}"); }
        }


        public override void AddedToDocument(GH_Document document)
        {
            // First, update input parameters ...
            Params.Input[1].Name = Resources.Resources.AC_Roof_Comp_IParam1_Name;
            // Unlike the polyline and shell components, this component relabels only inputs 1 and
            // 2 besides the output.
            Params.Input[1].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Roof_Comp_IParam1_Name : Resources.Resources.AC_Roof_Comp_IParam1_NickName;
            Params.Input[1].Description = Resources.Resources.AC_Roof_Comp_IParam1_Description;

            Params.Input[2].Name = Resources.Resources.AC_Roof_Comp_IParam2_Name;
            Params.Input[2].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Roof_Comp_IParam2_Name : Resources.Resources.AC_Roof_Comp_IParam2_NickName;
            Params.Input[2].Description = Resources.Resources.AC_Roof_Comp_IParam2_Description;

            // ... and finally, output parameters.
            Params.Output[0].Name = Resources.Resources.AC_Roof_Comp_OParam1_Name;
            Params.Output[0].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Roof_Comp_OParam1_Name : Resources.Resources.AC_Roof_Comp_OParam1_NickName;
            Params.Output[0].Description = Resources.Resources.AC_Roof_Comp_OParam1_Description;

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
                // AC_Roof uses the same key. The value read is used only by the major check, which
                // changes nothing either way.
                GH_Version VersionInForm = reader.GetVersion("AC_PlaneRoofComponent");

                if (VersionInForm.major == 1)
                {
                    //new Version, so nothing new to add
                }

            }
            catch (Exception ex)
            {
                // Only an exception whose type is exactly NullReferenceException is taken as an
                // older file lacking the entry; anything else propagates unchanged.
                if (ex.GetType() == typeof(NullReferenceException))
                {
                    //old version, so nothing new to add
                }
                else
                {
                    throw;
                }
            }
            // Reached after any absorbed or successful probe, so the base class state is always
            // read in those cases.
            return base.Read(reader);
        }

        /// <summary>
        /// Writing the saving elements
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // Writes 1.0.0 under the key that AC_Roof also writes to with 2.0.0.
            writer.SetVersion("AC_PlaneRoofComponent", this.mVersion);
            return base.Write(writer);
        }

    }
    /// <summary>
    /// Has the same labels, icon and storage key as AC_Roof_V1 but its own GUID and version 2.0.0.
    /// Documents containing either component therefore map back to the class that wrote them.
    /// </summary>
    public sealed class AC_Roof : AC_Elem
    {
        public AC_Roof()
          : base(Resources.Resources.AC_Roof_Comp_Name,
                 Resources.Resources.AC_Roof_Comp_NickName,
                 Resources.Resources.AC_Roof_Comp_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Design)
        {
            // Version 2.0.0 is stamped on save, so documents written by this class store major 2
            // under the shared key.
            this.mVersion = new GH_Version(2, 0, 0);
        }
        protected override System.Drawing.Bitmap Icon
        {
            get { return Resources.ImageResources.PlaneRoof; }
        }
        public override Guid ComponentGuid
        {
            get { return new Guid("{D430244E-81C6-4407-8388-3F1151AE70E8}"); }
        }


        public override void AddedToDocument(GH_Document document)
        {
            // First, update input parameters ...
            Params.Input[1].Name = Resources.Resources.AC_Roof_Comp_IParam1_Name;
            // Full names replace nicknames when the canvas preference asks for them; otherwise the
            // resource nickname is shown.
            Params.Input[1].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Roof_Comp_IParam1_Name : Resources.Resources.AC_Roof_Comp_IParam1_NickName;
            Params.Input[1].Description = Resources.Resources.AC_Roof_Comp_IParam1_Description;

            Params.Input[2].Name = Resources.Resources.AC_Roof_Comp_IParam2_Name;
            Params.Input[2].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Roof_Comp_IParam2_Name : Resources.Resources.AC_Roof_Comp_IParam2_NickName;
            Params.Input[2].Description = Resources.Resources.AC_Roof_Comp_IParam2_Description;

            // ... and finally, output parameters.
            Params.Output[0].Name = Resources.Resources.AC_Roof_Comp_OParam1_Name;
            Params.Output[0].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Roof_Comp_OParam1_Name : Resources.Resources.AC_Roof_Comp_OParam1_NickName;
            Params.Output[0].Description = Resources.Resources.AC_Roof_Comp_OParam1_Description;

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
                GH_Version VersionInForm = reader.GetVersion("AC_PlaneRoofComponent");

                // A document written by this class stores major 2, so this branch is skipped. The
                // branch is empty, so Read behaves the same whichever major is stored.
                if (VersionInForm.major == 1)
                {
                    //new Version, so nothing new to add
                }

            }
            catch (Exception ex)
            {
                // As in AC_Roof_V1, the exact type match means only a plain NullReferenceException
                // is swallowed.
                if (ex.GetType() == typeof(NullReferenceException))
                {
                    //old version, so nothing new to add
                }
                else
                {
                    throw;
                }
            }
            // Base reading follows the version probe regardless of what the probe found.
            return base.Read(reader);
        }

        /// <summary>
        /// Writing the saving elements
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // Same key as AC_Roof_V1, so a reader cannot tell the two components apart by this
            // entry alone.
            writer.SetVersion("AC_PlaneRoofComponent", this.mVersion);
            return base.Write(writer);
        }

    }





}
