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
    /// Component that splits an exported morph back into its meshes, a brep preview and its
    /// settings. The output order (mesh list, brep list, settings item) fixes the indices used in
    /// SolveInstanceInternal, so reordering registrations means changing those indices too.
    /// </summary>
    public sealed class AC_Deconstruct_Morph : AC_Deconstruct_Elem
    {
        //version
        private readonly GH_Version mVersion;

        //component icon
        protected override System.Drawing.Bitmap Icon { get { return ImageResources.Morph_deco; } }

        //component guid
        public override System.Guid ComponentGuid { get { return new Guid("{482E438F-1A03-4ED5-A148-910211C737D6}"); } }

        //component constructor
        public AC_Deconstruct_Morph() : base(Resources.AC_Deconstruct_Morph_Comp_Name, Resources.AC_Deconstruct_Morph_Comp_NickName, Resources.AC_Deconstruct_Morph_Comp_Description, Resources.AC_ARCHICAD, Resources.AC_Deconstruct) { mVersion = new GH_Version(2, 0, 0); }

        //input parameters manager
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            //add canvas input parameter
            base.RegisterInputParams(pManager);

            //add morph input parameter
            pManager.AddParameter(
              new ArchiCAD.PersistentParams.AC_Morph()
              {
                  Name = Resources.AC_Morph_Comp_OParam1_Name,
                  NickName = Resources.AC_Morph_Comp_OParam1_NickName,
                  Description = Resources.AC_Decons_Morph_Comp_OParam1_Description
              }
            );
        }

        //output parameters manager
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            //add mesh output parameter
            pManager.AddParameter(
               new Param_Geometry()
               {
                   Name = Resources.AC_Decons_Morph_Comp_IParam1_Name,
                   NickName = Resources.AC_Decons_Morph_Comp_IParam1_NickName,
                   Description = Resources.AC_Decons_Morph_Comp_IParam1_Description,
                   Access = GH_ParamAccess.list
               }
            );

            //add brep output parameter
            pManager.AddParameter(
               new Param_Brep()
               {
                   Name = Resources.AC_Decons_Morph_Comp_OParam2_Name,
                   NickName = Resources.AC_Decons_Morph_Comp_OParam2_NickName,
                   Description = Resources.AC_Decons_Morph_Comp_OParam2_Description,
                   Access = GH_ParamAccess.list
               }
            );

            // add settings output parameter
            pManager.AddParameter (
              new Morph()
              {
                  Name = Resources.AC_Morph_Comp_IParam3_Name,
                  NickName = Resources.AC_Morph_Comp_IParam3_NickName,
                  Description = Resources.AC_Morph_Comp_IParam3_Description,
                  Optional = true
              }
            );

        }

        //component main function
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            // Stays null if the input gives nothing, so GetData must succeed before goo is
            // touched.
            ArchiCAD.Types.AC_Morph goo = null;

            // retrieve the goo
            if (!dataAccess.GetData(0, ref goo)) return;

            //is morph deconstructed ?
            if (!goo.IsDeconstructed) return;

            //recover and send value of components (basic library)
            dataAccess.SetDataList(
                0,
                goo.Value.Mesh
            );

            //recover and send value of components (basic library)
            dataAccess.SetDataList(
                1,
                goo.Value.GenerateBrepPreview()
            );

            //recover and send value of components (basic library)
            dataAccess.SetData(
                2,
                goo.Value.Settings
            );
        }

        //read from .gh file
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            // The version is read only to check that the key can be read; its value is not kept or
            // compared with mVersion. Only a NullReferenceException is caught here, and the base
            // state is still loaded.
            try
            {
                //read version
                reader.GetVersion("AC_MorphDeconstructComponent");
            }
            catch (NullReferenceException e)
            { return base.Read(reader); }

            // Base data is read after the version key, the same order Write uses.
            return base.Read(reader);
        }

        //write in .gh file
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            //write version
            writer.SetVersion("AC_MorphDeconstructComponent", mVersion);
            // The key string must match the one in Read exactly.
            return base.Write(writer);
        }
    }
}
