/*
 * Grasshopper component that builds a door from a wall and a position number, optionally applies a
 * door settings object, and outputs the wrapped door. Its three own inputs are registered after
 * whatever the base class registers, which is why they are read and renamed at indices 1 to 3.
 * AddedToDocument reapplies names from resources, SolveInstance builds the output, and Write and
 * Read tag the saved state with a version under the "AC_Door" key before handing over to the base
 * class.
 */
using System;
using System.Drawing;
using Grasshopper;
using Grasshopper.Kernel;
using Rhino.Geometry;
using ArchiCAD.Resources;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using ArchiCAD.PersistentParams;

namespace ArchiCAD.Components
{
    public sealed class AC_Door : AC_Elem
    {
        /// <summary>
        /// Version written with the saved state; Read branches only on its major part, and major 1
        /// needs no extra handling.
        /// </summary>
        private readonly GH_Version mVersion;

        // Constructor

        public AC_Door() : base(Resources.Resources.AC_Door_Comp_Name, Resources.Resources.AC_Door_Comp_NickName, Resources.Resources.AC_Door_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        // Data

        protected override Bitmap Icon { get { return ImageResources.Door; } }

        /// <summary>
        /// Grasshopper identifies saved instances of this component by this GUID, so changing it
        /// detaches the component from existing documents.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{A9A83DEA-87AA-44E7-80C0-03FAC888B2D6}"); } }

        // I/O

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Base
            base.RegisterInputParams(pManager);

            // Inputs

            pManager.AddParameter(new AC_Wall { Name = Resources.Resources.AC_Door_Comp_IParam1_Name, NickName = Resources.Resources.AC_Door_Comp_IParam1_NickName, Description = Resources.Resources.AC_Door_Comp_IParam1_Description, Access = GH_ParamAccess.item });
            pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Number { Name = Resources.Resources.AC_Door_Comp_IParam2_Name, NickName = Resources.Resources.AC_Door_Comp_IParam2_NickName, Description = Resources.Resources.AC_Door_Comp_IParam2_Description, Access = GH_ParamAccess.item });
            // Optional, so a missing settings value still lets the solve run, leaving the door's
            // Settings as its constructor set them.
            pManager.AddParameter(new AC_Door_Settings { Name = Resources.Resources.AC_Door_Comp_IParam3_Name, NickName = Resources.Resources.AC_Door_Comp_IParam3_NickName, Description = Resources.Resources.AC_Door_Comp_IParam3_Description, Optional = true });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Outputs
            pManager.AddParameter(new PersistentParams.AC_Door { Name = Resources.Resources.AC_Door_Comp_OParam1_Name, NickName = Resources.Resources.AC_Door_Comp_OParam1_NickName, Description = Resources.Resources.AC_Door_Comp_OParam1_Description });
        }

        // Canvas

        public override void AddedToDocument(GH_Document document)
        {
            // Names are reset on every add so canvas labels follow the current
            // CentralSettings.CanvasFullNames choice: when true, the full name is also shown as
            // the nickname.
            Params.Input[1].Name = Resources.Resources.AC_Door_Comp_IParam1_Name; Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Door_Comp_IParam1_Name : Resources.Resources.AC_Door_Comp_IParam1_NickName; Params.Input[1].Description = Resources.Resources.AC_Door_Comp_IParam1_Description;
            Params.Input[2].Name = Resources.Resources.AC_Door_Comp_IParam2_Name; Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Door_Comp_IParam2_Name : Resources.Resources.AC_Door_Comp_IParam2_NickName; Params.Input[2].Description = Resources.Resources.AC_Door_Comp_IParam2_Description;
            Params.Input[3].Name = Resources.Resources.AC_Door_Comp_IParam3_Name; Params.Input[3].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Door_Comp_IParam3_Name : Resources.Resources.AC_Door_Comp_IParam3_NickName; Params.Input[3].Description = Resources.Resources.AC_Door_Comp_IParam3_Description;

            Params.Output[0].Name = Resources.Resources.AC_Door_Comp_OParam1_Name; Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Door_Comp_OParam1_Name : Resources.Resources.AC_Door_Comp_OParam1_NickName; Params.Output[0].Description = Resources.Resources.AC_Door_Comp_OParam1_Description;

            // The base call comes after the renaming, so whatever it does sees the labels already
            // set.
            base.AddedToDocument(document);
        }

        // Solver

        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {
            try
            {
                // Base
                base.SolveInstance(dataAccess);

                // Inputs
                Types.AC_Wall tWall = null;
                // A missing or invalid wall ends the solve with no output set; the position check
                // below behaves the same way.
                if (!dataAccess.GetData(1, ref tWall) || !tWall.IsValid) return;

                GH_Number tPosition = null;
                if (!dataAccess.GetData(2, ref tPosition) || !tPosition.IsValid) return;

                Base.AC_Door tDoor = new Base.AC_Door(tWall.Value, tPosition.Value);

                Types.AC_Door_Settings tSettings = null;
                // Settings are applied only when the optional input supplied a value.
                if (dataAccess.GetData(3, ref tSettings)) tDoor.Settings = tSettings.Value;

                // Outputs
                dataAccess.SetData(0, new Types.AC_Door(tDoor));
            }
            catch (Exception tException)
            {
                // Any exception from the base solve or from building the door becomes an error
                // message on the component, and the output is explicitly set to null.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, tException.Message);
                dataAccess.SetData(0, null);
            }
        }

        // I/O

        public override bool Write(GH_IWriter writer)
        {
            writer.SetVersion("AC_Door", mVersion);
            return base.Write(writer);
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                GH_Version tReadVersion = new GH_Version();
                // A file without an "AC_Door" version entry skips the version switch and goes
                // straight to the base read.
                if (reader.TryGetVersion("AC_Door", ref tReadVersion))
                {
                    switch (tReadVersion.major)
                    {
                        case 1: { break; }
                    }
                }
            }
            catch (Exception tException)
            { if (tException.GetType() != typeof(System.NullReferenceException)) throw; }
            // A NullReferenceException during the version check is swallowed so the base state
            // still loads; any other exception propagates and base.Read is not reached.
            return base.Read(reader);
        }
    }
}
