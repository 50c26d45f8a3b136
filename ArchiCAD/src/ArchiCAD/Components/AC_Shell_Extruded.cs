/*
 * Makes a Grasshopper component on AC_Elem that adds its own labels, icon, GUID and a saved
 * version stamp. When it is added to a document, AddedToDocument renames inputs 1 to 3 and output
 * 0 from resource strings before calling the base class, so the base class works with those
 * labels. Saving writes mVersion under AC_ExtrudedShellComponent; loading probes that same key and
 * then lets the base class read the rest.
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
    public sealed class AC_Shell_Extruded : AC_Elem
    {

        public AC_Shell_Extruded()
        : base(Resources.Resources.AC_Shell_Ext_Comp_Name,
                 Resources.Resources.AC_Shell_Ext_Comp_NickName,
                 Resources.Resources.AC_Shell_Ext_Comp_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Design)
        {

            // Stamped as 1.0.0 by Write, which is the major value Read tests for.
            this.mVersion = new GH_Version(1, 0, 0);




        }
        protected override System.Drawing.Bitmap Icon
        {
            get { return Resources.ImageResources.ExShell; }



        }
        public override Guid ComponentGuid
        {
            // Saved documents match their objects to this class by this GUID, so it must not
            // change.
            get { return new Guid("{D445C10C-4AE1-493B-9ABC-8A2AEDCB368E}"); }
        }

        public override void AddedToDocument(GH_Document document)
        {
            // First, update input parameters ...
            Params.Input[1].Name = Resources.Resources.AC_Shell_Ext_Comp_IParam1_Name;
            // Chooses the full name as the nickname when the canvas shows full names, and the
            // short resource nickname otherwise. Input index 0 is not touched here.
            Params.Input[1].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Shell_Ext_Comp_IParam1_Name : Resources.Resources.AC_Shell_Ext_Comp_IParam1_NickName;
            Params.Input[1].Description = Resources.Resources.AC_Shell_Ext_Comp_IParam1_Description;

            Params.Input[2].Name = Resources.Resources.AC_Shell_Ext_Comp_IParam2_Name;
            Params.Input[2].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Shell_Ext_Comp_IParam2_Name : Resources.Resources.AC_Shell_Ext_Comp_IParam2_NickName;
            Params.Input[2].Description = Resources.Resources.AC_Shell_Ext_Comp_IParam2_Description;


            Params.Input[3].Name = Resources.Resources.AC_Shell_Ext_Comp_IParam3_Name;
            // Index 3 must exist in the input list when this runs, or the list indexer throws.
            Params.Input[3].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Shell_Ext_Comp_IParam3_Name : Resources.Resources.AC_Shell_Ext_Comp_IParam3_NickName;
            Params.Input[3].Description = Resources.Resources.AC_Shell_Ext_Comp_IParam3_Description;

            // ... and finally, output parameters.
            Params.Output[0].Name = Resources.Resources.AC_Shell_Ext_Comp_OParam1_Name;
            Params.Output[0].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Shell_Ext_Comp_OParam1_Name : Resources.Resources.AC_Shell_Ext_Comp_OParam1_NickName;
            Params.Output[0].Description = Resources.Resources.AC_Shell_Ext_Comp_OParam1_Description;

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
                // Only the major number is inspected, and the check that uses it is empty, so the
                // value does not change what happens next.
                GH_Version VersionInForm = reader.GetVersion("AC_ExtrudedShellComponent");

                if (VersionInForm.major == 1)
                {
                    //new Version, so nothing new to add
                }

            }
            catch (Exception ex)
            {
                // Only a NullReferenceException of exactly that type is taken to mean an older
                // file without the version entry; any other exception leaves the method.
                if (ex.GetType() == typeof(NullReferenceException))
                {
                    //old version, so nothing new to add
                }
                else
                {
                    throw;
                }
            }

            // Runs after every handled probe, so the base class always gets to read its state
            // unless an exception was rethrown.
            return base.Read(reader);
        }

        /// <summary>
        /// Writing the saving elements
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // The key must equal the one Read looks up, or saved stamps would never be found.
            writer.SetVersion("AC_ExtrudedShellComponent", this.mVersion);
            return base.Write(writer);
        }

    }
}
