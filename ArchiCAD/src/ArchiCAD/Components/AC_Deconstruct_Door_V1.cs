/*
 * Exposes a hidden, obsolete Grasshopper component that takes one door element and returns its
 * owner wall, horizontal position, insertion point, orientation point, reveal side flag and
 * settings. SolveInstanceInternal reads input 0 and writes outputs 0 to 5 by the position
 * RegisterOutputParams gives each one, so both methods must be changed together. Nothing is
 * written when the input is absent or the door is not deconstructed. Write stamps version 1.0.0
 * under its own key before the base state, and unlike the other deconstruct components Read
 * continues into the base even when that entry cannot be fetched.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using GH_IO.Serialization;
using GH_IO.Types;

using ArchiCAD.Types;
using ArchiCAD.Base;
using ArchiCAD.Resources;
using ArchiCAD.PersistentParams;
using ArchiCAD.PersistentParameters;
using ArchiCAD.PersistentParameters.Settings;

namespace ArchiCAD.Components
{  
    #region Archicad V15

#pragma warning disable CS0612
    [Obsolete]
    public sealed class AC_Deconstruct_Door_V1 : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Only Write uses this; Read reads and drops the stored version.
        /// </summary>
        readonly GH_Version mVersion;
        protected override Bitmap Icon { get { return ImageResources.Door_deco; } }
        /// <summary>
        /// Saved documents bind to this component by the GUID, so it must not change.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{A37C88F6-8969-4AF2-8DD2-C9F9F0491E47}"); } }
        public override GH_Exposure Exposure { get { return GH_Exposure.hidden; } }

        public AC_Deconstruct_Door_V1()
            : base(Resources.Resources.AC_Decons_Door_Comp_Name, Resources.Resources.AC_Decons_Door_Comp_NickName, Resources.Resources.AC_Decons_Door_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);
            // Access is not set here, so the door input keeps the parameter's default access.
            pManager.AddParameter(new PersistentParams.AC_Door { Name = Resources.Resources.AC_Door_Comp_OParam1_Name, NickName = Resources.Resources.AC_Door_Comp_OParam1_NickName, Description = Resources.Resources.AC_Decons_Door_Comp_IParam1_Description });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // The owner wall comes out as a wall element parameter rather than as geometry, at
            // index 0.
            pManager.AddParameter(new PersistentParams.AC_Wall { Name = Resources.Resources.AC_Door_Comp_IParam1_Name, NickName = Resources.Resources.AC_Door_Comp_IParam1_NickName, Description = Resources.Resources.AC_Decons_Door_Comp_OParam1_Description, Access = GH_ParamAccess.item });
            pManager.AddParameter(new Param_Number { Name = Resources.Resources.AC_Door_Comp_IParam2_Name, NickName = Resources.Resources.AC_Door_Comp_IParam2_NickName, Description = Resources.Resources.AC_Door_Comp_IParam2_Description, Access = GH_ParamAccess.item });
            pManager.AddParameter(new Param_Point { Name = Resources.Resources.AC_Door_Comp_IParam4_Name, NickName = Resources.Resources.AC_Door_Comp_IParam4_NickName, Description = Resources.Resources.AC_Decons_Door_Comp_OParam3_Description, Access = GH_ParamAccess.item });
            pManager.AddParameter(new Param_Point { Name = Resources.Resources.AC_Door_Comp_IParam5_Name, NickName = Resources.Resources.AC_Door_Comp_IParam5_NickName, Description = Resources.Resources.AC_Decons_Door_Comp_OParam4_Description, Access = GH_ParamAccess.item });
            // Added through the helper rather than an explicit parameter object; it becomes index
            // 4, which receives RevealSide.
            pManager.AddBooleanParameter(Resources.Resources.AC_Door_Comp_IParam6_Name, Resources.Resources.AC_Door_Comp_IParam6_NickName, Resources.Resources.AC_Decons_Door_Comp_OParam5_Description, GH_ParamAccess.item);
            // Last registered, so settings land at index 5.
            pManager.AddParameter(new Door { Name = Resources.Resources.AC_Door_Comp_IParam3_Name, NickName = Resources.Resources.AC_Door_Comp_IParam3_NickName, Description = Resources.Resources.AC_Door_Comp_IParam3_Description });
        }

        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            Types.AC_Door ac_DoorGoo = null;

            // Missing door data returns early, leaving all six outputs empty.
            if (!dataAccess.GetData(0, ref ac_DoorGoo)) return;

            // Outputs are filled only when the door reports it is deconstructed.
            if (ac_DoorGoo.IsDeconstructed)
            {
                dataAccess.SetData(0, ac_DoorGoo.Value.OwnerWall);
                dataAccess.SetData(1, ac_DoorGoo.Value.HorizontalPosition);
                dataAccess.SetData(2, ac_DoorGoo.Value.InsertionPoint);
                dataAccess.SetData(3, ac_DoorGoo.Value.OrientationPoint);
                dataAccess.SetData(4, ac_DoorGoo.Value.RevealSide);
                dataAccess.SetData(5, ac_DoorGoo.Value.Settings);
            }
        }

        #region Serialisation

        public override bool Read(GH_IReader reader)
        {
            // The version value itself is ignored, and a missing entry is tolerated.
            try { reader.GetVersion("AC_DeconstructDoor"); }
            catch (NullReferenceException) { return base.Read(reader); }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // Key differs from the curtain wall components, so each component type keeps its own
            // version entry.
            writer.SetVersion("AC_DeconstructDoor", mVersion);
            return base.Write(writer);
        }

        #endregion
    }
#pragma warning restore CS0612
    #endregion

}
