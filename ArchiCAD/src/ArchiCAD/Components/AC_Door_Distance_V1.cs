/*
 * Keeps a hidden, deprecated door component loadable in saved Grasshopper documents. It registers
 * a wall input, a number input and an optional door settings input after the AC_Elem base inputs.
 * It declares one door output and writes null to it on every solve. Read and Write wrap the base
 * serialization with a version entry keyed AC_Door.
 */
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using System;
using System.Drawing;

namespace ArchiCAD.Components
{
    [Obsolete]
    public sealed class AC_Door_Distance_V1 : AC_Elem
    {
        /// <summary>
        /// Version that Write stores under the AC_Door key; the constructor fixes it at 1.0.0.
        /// </summary>
        private readonly GH_Version mVersion;

        protected override Bitmap Icon => ImageResources.Door_Distance;

        /// <summary>
        /// Saved documents match this component by its GUID, so the value must not change.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{A9A83DEA-87AA-44E7-80C0-03FAC888B2D6}");
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        public AC_Door_Distance_V1()
            : base(Resources.Resources.AC_Door_Comp_Name1,
                   Resources.Resources.AC_Door_Comp_NickName1,
                   Resources.Resources.AC_Door_Comp_Description1,
                   Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Base inputs come first, so the wall, number and door parameters are appended after
            // them.
            base.RegisterInputParams(pManager);

            pManager.AddParameter(new PersistentParams.AC_Wall
            {
                Name = Resources.Resources.AC_Door_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Door_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Door_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            });
            pManager.AddParameter(new Param_Number
            {
                Name = Resources.Resources.AC_Door_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Door_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Door_Comp_IParam2_Description,
                Access = GH_ParamAccess.item
            });
            // Because this input is optional, the component can run without door settings
            // connected.
            pManager.AddParameter(new Door
            {
                Name = Resources.Resources.AC_Door_Comp_IParam3_Name,
                NickName = Resources.Resources.AC_Door_Comp_IParam3_NickName,
                Description = Resources.Resources.AC_Door_Comp_IParam3_Description,
                Optional = true
            });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new AC_Door
            {
                Name = Resources.Resources.AC_Door_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Door_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Door_Comp_OParam1_Description
            });
        }

        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            // Downstream components get null from output 0 regardless of the wall, number or
            // settings given.
            dataAccess.SetData(0, null);
        }

        /// <summary>
        /// A version entry that cannot be read is tolerated; its value is ignored.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // Only a NullReferenceException from GetVersion is caught. Either way base.Read
                // runs and its result is returned, while any other exception skips the base read.
                GH_Version version = reader.GetVersion("AC_Door");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // Writes the version entry before the base data, under the key that Read looks up.
            writer.SetVersion("AC_Door", mVersion);

            return base.Write(writer);
        }
    }
}
