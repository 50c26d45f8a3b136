using ArchiCAD.Base;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using GH_IO.Types;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ArchiCAD.Components
{
    using Resources = ArchiCAD.Resources.Resources;

    /// <summary>
    /// Component that splits a revolved shell into its profile curve, revolution axis, a brep
    /// preview and its settings. It extends the brep deconstructor and adds the shell surface types
    /// to the base ones.
    /// </summary>
    public sealed class AC_Deconstruct_Shell_Revolved : AC_Deconstruct_Brep
    {
        //component version
        private readonly GH_Version mVersion;

        //component icon
        protected override System.Drawing.Bitmap Icon { get { return ImageResources.RevolvedSmall_deco; } }

        //component guid
        public override System.Guid ComponentGuid { get { return new Guid("{60E9426D-CEBE-451E-AEE0-64610E0EE7ED}"); } }

        //component name apear on menu
        public override string MenuName { get { return Resources.AC_Deconstruct_Shell_Comp_Menu_Name; } }

        //component name apear on selector button
        public override string SelectorName { get { return Resources.AC_Deconstruct_Shell_Comp_Selector_Name; } }

        //component icon apear on selector button
        public override System.Drawing.Bitmap SelectorImage { get { return ImageResources.AC_Deconstruct_Shell_Comp_Selector_Image; } }

        //component constructor
        public AC_Deconstruct_Shell_Revolved() : base(Resources.AC_Deconstruct_Rev_Shell_Comp_Name, Resources.AC_Deconstruct_Rev_Shell_Comp_NickName, Resources.AC_Deconstruct_Rev_Shell_Comp_Description, Resources.AC_ARCHICAD, Resources.AC_Deconstruct) { mVersion = new GH_Version(2, 0, 0); }

        //input parameters manager
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            //add canvas input parameter
            base.RegisterInputParams(pManager);

            //add revolved shell input parameter
            pManager.AddParameter(
              new ArchiCAD.PersistentParams.AC_Shell()
              {
                  Name = Resources.AC_Shell_Rev_Comp_OParam1_Name,
                  NickName = Resources.AC_Shell_Rev_Comp_OParam1_NickName,
                  Description = Resources.AC_Decons_Shell_Rev_Comp_OParam1_Description,
                  Access = GH_ParamAccess.item
              }
            );
        }

        //output parameters manager
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // curve on the edge of surface types PROFIL
            pManager.AddParameter(
              new Param_Curve()
              {
                  Name = Resources.AC_Shell_Rev_Comp_IParam1_Name,
                  NickName = Resources.AC_Shell_Rev_Comp_IParam1_NickName,
                  Description = Resources.AC_Shell_Rev_Comp_IParam1_Description,
                  Access = GH_ParamAccess.item
              }
            );

            // revolution axis output parameter
            pManager.AddParameter(
              new Param_Line()
              {
                  Name = Resources.AC_Shell_Rev_Comp_IParam2_Name,
                  NickName = Resources.AC_Shell_Rev_Comp_IParam2_NickName,
                  Description = Resources.AC_Shell_Rev_Comp_IParam2_Description,
                  Access = GH_ParamAccess.item
              }
            );

            //add brep output parameter
            pManager.AddParameter(
               new Param_Brep()
               {
                   Name = Resources.AC_Decons_Shell_Rev_Comp_OParam3_Name,
                   NickName = Resources.AC_Decons_Shell_Rev_Comp_OParam3_NickName,
                   Description = Resources.AC_Decons_Shell_Rev_Comp_OParam3_Description,
                   Access = GH_ParamAccess.list
               }
            );

            // add settings output parameter
            pManager.AddParameter(
              new ArchiCAD.PersistentParameters.Settings.Shell_Revolved()
              {
                  Name = Resources.AC_Shell_Rev_Comp_IParam3_Name,
                  NickName = Resources.AC_Shell_Rev_Comp_IParam3_NickName,
                  Description = Resources.AC_Shell_Rev_Comp_IParam3_Description,
                  Access = GH_ParamAccess.item,
              }
            );
        }

        //register surface profile type
        protected override void RegisterSurfaceTypes()
        {
            //add brep surface type
            base.RegisterSurfaceTypes();

            // add shell surface type
            RegisterSurfaceType(Resources.SurfaceType_Shell_1);
            // Each shell surface type is registered separately, in order after the base brep
            // types; adding or removing one changes the set of profile types the base class knows
            // about.
            RegisterSurfaceType(Resources.SurfaceType_Shell_2);
            RegisterSurfaceType(Resources.SurfaceType_Shell_3);
            RegisterSurfaceType(Resources.SurfaceType_Shell_4);
            RegisterSurfaceType(Resources.SurfaceType_Shell_5);
            RegisterSurfaceType(Resources.SurfaceType_Shell_6);
            RegisterSurfaceType(Resources.SurfaceType_Shell_7);
            RegisterSurfaceType(Resources.SurfaceType_Shell_8);
            RegisterSurfaceType(Resources.SurfaceType_Shell_9);
            RegisterSurfaceType(Resources.SurfaceType_Shell_10);
            RegisterSurfaceType(Resources.SurfaceType_Shell_11);
            RegisterSurfaceType(Resources.SurfaceType_Shell_12);
            RegisterSurfaceType(Resources.SurfaceType_Shell_13);
            RegisterSurfaceType(Resources.SurfaceType_Shell_14);
            RegisterSurfaceType(Resources.SurfaceType_Shell_15);
            RegisterSurfaceType(Resources.SurfaceType_Shell_16);
            RegisterSurfaceType(Resources.SurfaceType_Shell_17);
            RegisterSurfaceType(Resources.SurfaceType_Shell_18);
            RegisterSurfaceType(Resources.SurfaceType_Shell_19);
        }

        //component main function
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            // call mother function in brep deconstruct
            base.SolveInstanceInternal(dataAccess);

            //retrieve the gooo
            ArchiCAD.Types.AC_Shell goo = null;
            // Input index 0 is read again here after the base solve has already run on the same
            // data access. If the base writes outputs, the calls below then overwrite indices 0 to
            // 3.
            if (!dataAccess.GetData(0, ref goo)) return;

            // is shell deconstructed
            if (!goo.IsDeconstructed) return;

            // check if shell is of good type
            if (goo.Value.ShellType != AC_Shell_Type.Revolved)
                throw new Exception(Resources.AC_Decons_Shell_Comp_Wrongtype_Error);
            // The cast is valid only because the ShellType check above throws for any shell that
            // is not Revolved. A wrong-type shell therefore ends in an exception reported by
            // Grasshopper rather than in empty outputs.
            ArchiCAD.Base.AC_Shell_Revolved shell = (ArchiCAD.Base.AC_Shell_Revolved)goo.Value;

            //recover and send value of components (basic library)
            dataAccess.SetData(
                0,
                shell.Curve
            );

            //recover and send value of components (basic library)
            dataAccess.SetData(
                1,
                shell.RevolutionAxis
            );

            //recover and send value of components (basic library)
            dataAccess.SetDataList(
                2,
                shell.GenerateBrepPreview()
            );

            //recover and send value of components (basic library)
            dataAccess.SetData(
                3,
                shell.Settings
            );
        }

        //read from .gh file
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            // The version key is only probed; after a NullReferenceException the base state still
            // loads.
            try
            {
                //read version
                reader.GetVersion("AC_RevolvedShellDeconstructComponent");
            }
            catch (NullReferenceException e)
            { return base.Read(reader); }

            // Base data comes after the version key, the same order as in Write.
            return base.Read(reader);
        }

        //write in .gh file
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            //write version
            writer.SetVersion("AC_RevolvedShellDeconstructComponent", mVersion);
            // The key string must stay identical to the one in Read.
            return base.Write(writer);
        }
    }
}
