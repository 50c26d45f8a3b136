/*
 * Makes a Grasshopper component on AC_Elem that adds its labels, icon, GUID and a saved version
 * stamp. When it joins a document, inputs 1 to 3 and output 0 take their names and descriptions
 * from resource strings before the base class runs its own AddedToDocument. Write saves mVersion
 * under AC_RuledShellComponent, and Read probes that key, tolerates a NullReferenceException, then
 * hands off to the base class.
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
    public sealed class AC_Shell_Ruled : AC_Elem
    {
        public AC_Shell_Ruled()
        : base(Resources.Resources.AC_Shell_Rul_Comp_Name,
                 Resources.Resources.AC_Shell_Rul_Comp_NickName,
                 Resources.Resources.AC_Shell_Rul_Comp_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Design)
        {

            // Read compares against major 1, which is the version Write stamps here.
            this.mVersion = new GH_Version(1, 0, 0);

        }
        protected override System.Drawing.Bitmap Icon
        {
            get { return Resources.ImageResources.RuledSmall; }



        }
        public override Guid ComponentGuid
        {
            // Documents use this GUID to restore the component, so the value must stay fixed.
            get { return new Guid("{5236C89B-13E0-41AA-88FA-8FDA8594D002}"); }
        }

        public override void AddedToDocument(GH_Document document)
        {
            // First, update input parameters ...
            Params.Input[1].Name = Resources.Resources.AC_Shell_Rul_Comp_IParam1_Name;
            // The full name doubles as the nickname when the canvas shows full names; otherwise
            // the short nickname from resources is used.
            Params.Input[1].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Shell_Rul_Comp_IParam1_Name : Resources.Resources.AC_Shell_Rul_Comp_IParam1_NickName;
            Params.Input[1].Description = Resources.Resources.AC_Shell_Rul_Comp_IParam1_Description;

            Params.Input[2].Name = Resources.Resources.AC_Shell_Rul_Comp_IParam2_Name;
            Params.Input[2].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Shell_Rul_Comp_IParam2_Name : Resources.Resources.AC_Shell_Rul_Comp_IParam2_NickName;
            Params.Input[2].Description = Resources.Resources.AC_Shell_Rul_Comp_IParam2_Description;

            Params.Input[3].Name = Resources.Resources.AC_Shell_Rul_Comp_IParam3_Name;
            // Index 3 must already exist in the input list, or the list indexer throws.
            Params.Input[3].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Shell_Rul_Comp_IParam3_Name : Resources.Resources.AC_Shell_Rul_Comp_IParam3_NickName;
            Params.Input[3].Description = Resources.Resources.AC_Shell_Rul_Comp_IParam3_Description;

            // ... and finally, output parameters.
            Params.Output[0].Name = Resources.Resources.AC_Shell_Rul_Comp_OParam1_Name;
            Params.Output[0].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Shell_Rul_Comp_OParam1_Name : Resources.Resources.AC_Shell_Rul_Comp_OParam1_NickName;
            Params.Output[0].Description = Resources.Resources.AC_Shell_Rul_Comp_OParam1_Description;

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
                // Only the major part of the version is consulted, and the check that uses it does
                // nothing either way.
                GH_Version VersionInForm = reader.GetVersion("AC_RuledShellComponent");

                if (VersionInForm.major == 1)
                {
                    //new Version, so nothing new to add
                }

            }
            catch (Exception ex)
            {
                // The check is an exact type comparison, so derived exceptions are not caught
                // here; only a plain NullReferenceException is taken to mean the entry is missing.
                if (ex.GetType() == typeof(NullReferenceException))
                {
                    //old version, so nothing new to add
                }
                else
                {
                    throw;
                }
            }

            // Reached on every path that did not rethrow, so the base class state is always loaded
            // in those cases.
            return base.Read(reader);
        }

        /// <summary>
        /// Writing the saving elements
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // The key written here must match the one Read probes.
            writer.SetVersion("AC_RuledShellComponent", this.mVersion);
            return base.Write(writer);
        }
    }
}
