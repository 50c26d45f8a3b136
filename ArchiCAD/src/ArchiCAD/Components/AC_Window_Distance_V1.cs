/*
 * Defines a hidden, Obsolete Grasshopper component for placing a window at a distance along a wall
 * whose solve step only writes null to its single output. After the AC_Elem base inputs, it
 * registers a wall input, a number input and optional window settings. Its one output is an
 * AC_Window parameter, which keeps saved definitions wired as before. Write stores a version under
 * "AC_Window" ahead of the base state, and Read fetches that key and defers to the base Read
 * whether or not the fetch succeeds.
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
public sealed class AC_Window_Distance_V1 : AC_Elem
    {
        /// <summary>
        /// Always 1.0.0, assigned in the constructor and written by Write.
        /// </summary>
        private readonly GH_Version mVersion;

        protected override Bitmap Icon => ImageResources.Window_Distance;

        /// <summary>
        /// Saved files identify this component by this GUID, so the value must not change.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{2AEA1B20-46AA-4818-B111-864EE71D5C6B}");

        /// <summary>
        /// Hidden removes it from the toolbar, while existing instances still load.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        public AC_Window_Distance_V1() :
            base(Resources.Resources.AC_Window_Comp_Name1, 
                 Resources.Resources.AC_Window_Comp_NickName1,
                 Resources.Resources.AC_Window_Comp_Description1,
                 Resources.Resources.AC_ARCHICAD,
                 Resources.Resources.AC_Design)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);

            // The wall input reuses the same resource strings as the point-based window component.
            pManager.AddParameter(new PersistentParams.AC_Wall
            {
                Name = Resources.Resources.AC_Window_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Window_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Window_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            });

            // A single number per solve, since access is item.
            pManager.AddParameter(new Param_Number
            {
                Name = Resources.Resources.AC_Window_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Window_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Window_Comp_IParam2_Description,
                Access = GH_ParamAccess.item
            });

            // Marked optional, so the component can run without settings being wired in.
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
            // No window is produced: output 0 is set to null on every solve.
            dataAccess.SetData(0, null);
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // A NullReferenceException while reading the version is tolerated, and the base
                // state is then still read.
                reader.GetVersion("AC_Window");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            // Reached when the fetch succeeds; the version value is not kept, so this path matches
            // the catch path.
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The key is shared with Read and differs from the one the point-based window
            // component uses.
            writer.SetVersion("AC_Window", mVersion);

            return base.Write(writer);
        }
    }
}
