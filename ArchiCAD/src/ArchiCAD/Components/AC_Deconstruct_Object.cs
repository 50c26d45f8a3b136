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
    /// Component that splits an exported library object into its position point, a brep preview and
    /// its settings. Output indices 0 to 2 in SolveInstanceInternal follow the registration order.
    /// </summary>
    public sealed class AC_Deconstruct_Object : AC_Deconstruct_Elem
    {
        //version
        private readonly GH_Version mVersion;

        //component icon
        protected override System.Drawing.Bitmap Icon { get { return ImageResources.ACObject_deco; } }

        //component guid
        public override System.Guid ComponentGuid { get { return new Guid("{E7E88CEC-B92E-4DFE-9827-BB622D658015}"); } }

        //component constructor
        public AC_Deconstruct_Object() : base(Resources.AC_Decons_Object_Comp_Name, Resources.AC_Decons_Object_Comp_NickName, Resources.AC_Decons_Object_Comp_Description, Resources.AC_ARCHICAD, Resources.AC_Deconstruct) { mVersion = new GH_Version(2, 0, 0); }

        //input parameters manager
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            //add canvas input parameter
            base.RegisterInputParams(pManager);

            //add 3D object input parameter
            pManager.AddParameter(
              new ArchiCAD.PersistentParams.AC_Object()
              {
                  Name = Resources.AC_Object_Comp_OParam1_Name,
                  NickName = Resources.AC_Object_Comp_OParam1_NickName,
                  Description = Resources.AC_Decons_Object_Comp_IParam1_Description,
                  Access = GH_ParamAccess.item
              }
            );
        }

        //output parameters manager
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            //add 3D object position output parameter
            pManager.AddParameter(new Param_Point()
            {
                Name = Resources.AC_Object_Comp_IParam1_Name,
                NickName = Resources.AC_Object_Comp_IParam1_NickName,
                Description = Resources.AC_Object_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            });

            //add brep output parameter
            pManager.AddParameter(
               new Param_Brep()
               {
                   Name = Resources.AC_Decons_Object_Comp_OParam2_Name,
                   NickName = Resources.AC_Decons_Object_Comp_OParam2_NickName,
                   Description = Resources.AC_Decons_Object_Comp_OParam2_Description,
                   Access = GH_ParamAccess.list
               }
            );

            //add settings output parameter
            pManager.AddParameter(
              new ArchiCAD.PersistentParameters.Settings.Object()
              {
                  Name = Resources.AC_Object_Comp_IParam2_Name,
                  NickName = Resources.AC_Object_Comp_IParam2_NickName,
                  Description = Resources.AC_Object_Comp_IParam2_Description,
                  Access = GH_ParamAccess.item
              }
            );
        }

        //component main function
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            // Stays null when the input is empty; both guards below run before Value is read, so a
            // missing or not yet deconstructed object gives no outputs at all.
            ArchiCAD.Types.AC_Object goo = null;

            // retrieve the goo
            if (!dataAccess.GetData(0, ref goo)) return;

            //is object deconstructed ?
            if (!goo.IsDeconstructed) return;

            //recover and send value of components (basic library)
            dataAccess.SetData(
                0,
                goo.Value.Position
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
            // The version key is only probed; a NullReferenceException while reading it is
            // tolerated and base data is still loaded.
            try
            {
                //read version
                reader.GetVersion("AC_ObjectDeconstructComponent");
            }
            catch (NullReferenceException e)
            { return base.Read(reader); }

            // Base data follows the version key, matching the order in Write.
            return base.Read(reader);
        }

        //write in .gh file
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            //write version
            writer.SetVersion("AC_ObjectDeconstructComponent", mVersion);
            // The key must stay identical to the one in Read so saved definitions reopen.
            return base.Write(writer);
        }
    }
}
