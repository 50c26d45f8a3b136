/*
 * Defines a Grasshopper slab component on AC_Elem, marked Obsolete, that adds its own labels,
 * icon, GUID and a version stamp. AddedToDocument relabels inputs 1 and 2 and output 0 from
 * resource strings, then calls the base class. Write saves version 1.0.0 under AC_SlabComponent
 * and Read probes that key before the base class reads its state.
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
    /// The Obsolete mark produces compiler warnings wherever code references the class. The class
    /// still carries its GUID, so documents that contain it can still be matched to it.
    /// </summary>
    [Obsolete]
    public sealed class AC_Slab_V1 : AC_Elem
    {
        public AC_Slab_V1()
          : base(Resources.Resources.AC_Slab_Comp_Name,
                 Resources.Resources.AC_Slab_Comp_NickName,
                 Resources.Resources.AC_Slab_Comp_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Design)
        {
            // Version 1.0.0 is what Write stamps under AC_SlabComponent.
            this.mVersion = new GH_Version(1, 0, 0);
        }
        protected override System.Drawing.Bitmap Icon
        {
            get { return Resources.ImageResources.Slab; }
        }
        public override Guid ComponentGuid
        {
            // This GUID is what ties saved instances back to this class, so it must stay
            // unchanged.
            get { return new Guid("{A217DC63-7561-4E37-AA75-1430010B58AD}"); }
        }


        public override void AddedToDocument(GH_Document document)
        {
            // First, update input parameters ...
            Params.Input[1].Name = Resources.Resources.AC_Slab_Comp_IParam1_Name;
            // Follows the canvas full-name preference; only inputs 1 and 2 are relabeled, unlike
            // the three-input shell components.
            Params.Input[1].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Slab_Comp_IParam1_Name : Resources.Resources.AC_Slab_Comp_IParam1_NickName;
            Params.Input[1].Description = Resources.Resources.AC_Slab_Comp_IParam1_Description;

            Params.Input[2].Name = Resources.Resources.AC_Slab_Comp_IParam2_Name;
            Params.Input[2].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Slab_Comp_IParam2_Name : Resources.Resources.AC_Slab_Comp_IParam2_NickName;
            Params.Input[2].Description = Resources.Resources.AC_Slab_Comp_IParam2_Description;

            // ... and finally, output parameters.
            Params.Output[0].Name = Resources.Resources.AC_Slab_Comp_OParam1_Name;
            Params.Output[0].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Slab_Comp_OParam1_Name : Resources.Resources.AC_Slab_Comp_OParam1_NickName;
            Params.Output[0].Description = Resources.Resources.AC_Slab_Comp_OParam1_Description;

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
                // Only the major field is checked, and that check has no effect.
                GH_Version VersionInForm = reader.GetVersion("AC_SlabComponent");

                if (VersionInForm.major == 1)
                {
                    //new Version, so nothing new to add
                }

            }
            catch (Exception ex)
            {
                // A plain NullReferenceException is read as an older file without the entry; any
                // other exception type is rethrown.
                if (ex.GetType() == typeof(NullReferenceException))
                {
                    //old version, so nothing new to add
                }
                else
                {
                    throw;
                }
            }
            // Delegates to the base class after any probe that did not rethrow.
            return base.Read(reader);
        }

        /// <summary>
        /// Writing the saving elements
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // Uses the same key as Read so the stamp can be found on load.
            writer.SetVersion("AC_SlabComponent", this.mVersion);
            return base.Write(writer);
        }

    }

}
