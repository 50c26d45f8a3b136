/*
 * Defines a hidden, Obsolete Grasshopper component for placing a window at a point on a wall whose
 * solve step only writes null to its single output. After the AC_Elem base inputs, it registers a
 * wall input, a point input and optional window settings. Its one output is an AC_Window
 * parameter, which keeps existing definitions wired as before. Write stores a version under
 * "AC_Window_Point" before the base state, and Read looks up that key and then defers to the base
 * Read on both outcomes.
 */
using System;
using System.Drawing;
using ArchiCAD.Model.Settings;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;


namespace ArchiCAD.Components
{
[Obsolete]
public sealed class AC_Window_Point_V1 : AC_Elem
    {
        /// <summary>
        /// Set to 1.0.0 in the constructor and only used by Write.
        /// </summary>
        private readonly GH_Version mVersion;

        protected override Bitmap Icon => ImageResources.Window_Point;

        /// <summary>
        /// This GUID ties saved definitions to this class, so it has to stay the same.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{67C0D34A-8A3D-421D-96A7-B65FCD1F9124}");

        /// <summary>
        /// Hidden keeps it out of the toolbar without stopping saved instances from loading.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        public AC_Window_Point_V1() :
            base(Resources.Resources.AC_Window_Comp_Name2,
                 Resources.Resources.AC_Window_Comp_NickName2,
                 Resources.Resources.AC_Window_Comp_Description2,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Design)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);

            pManager.AddParameter(new PersistentParams.AC_Wall
            {
                Name = Resources.Resources.AC_Window_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Window_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Window_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            });

            // The point input uses the IParam4 resources, while the surrounding wall and settings
            // inputs share resources 1 and 3 with the distance-based window component.
            pManager.AddParameter(new Param_Point
            {
                Name = Resources.Resources.AC_Window_Comp_IParam4_Name,
                NickName = Resources.Resources.AC_Window_Comp_IParam4_NickName,
                Description = Resources.Resources.AC_Window_Comp_IParam4_Description,
                Access = GH_ParamAccess.item
            });

            // Optional, so the component can run with no settings wired in.
            pManager.AddParameter(new PersistentParameters.Settings.Window
            {
                Name = Resources.Resources.AC_Window_Comp_IParam3_Name,
                NickName = Resources.Resources.AC_Window_Comp_IParam3_NickName,
                Description = Resources.Resources.AC_Window_Comp_IParam3_Description,
                Optional = true
            });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new AC_Window
            {
                Name = Resources.Resources.AC_Window_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Window_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Window_Comp_OParam1_Description,
                Access = GH_ParamAccess.item
            });
        }

        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            // Output 0 always receives null, so no window reaches downstream components.
            dataAccess.SetData(0, null);
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // Fetching the key is the only validation. A NullReferenceException here is
                // tolerated, and the base data is still read.
                reader.GetVersion("AC_Window_Point");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            // The fetched version is not kept, so this path reads the base state just as the catch
            // path does.
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The key must match the one Read fetches, so the version written here is found again
            // on load.
            writer.SetVersion("AC_Window_Point", mVersion);

            return base.Write(writer);
        }
    }
}
