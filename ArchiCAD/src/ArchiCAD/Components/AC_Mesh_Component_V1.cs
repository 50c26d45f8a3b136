/*
 * Provides the mesh components in two generations, AC_Mesh_V1 at 1.0.0 and AC_Mesh at 2.0.0, both
 * titled "Mesh" through literal name and nickname strings plus a resource description, and each
 * with its own Guid. AddedToDocument relabels inputs 1 to 3 and output 0 from mesh resource
 * strings, then hands over to AC_Elem. Write stamps mVersion under "MeshComponent" before the base
 * writes its data, and Read looks that key up before delegating to base.Read. The generations
 * differ in which resource labels go on inputs 2 and 3.
 */
using System;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using System.Drawing;
using Grasshopper;

namespace ArchiCAD.Components
{
    [Obsolete]
    public sealed class AC_Mesh_V1 : AC_Elem
    {
        /// <summary>
        /// Name and nickname are literal strings here, not resources, so they stay "Mesh" whatever
        /// the resource files hold; only the description comes from resources.
        /// </summary>
        public AC_Mesh_V1()
            : base("Mesh", "Mesh", Resources.Resources.MeshComponent_MeshComponent_Create_an_ARCHICAD_Mesh_defined_by_a_set_of_points_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design)
        {
            mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        protected override Bitmap Icon
        {
            get { return Resources.ImageResources.Mesh; }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{EA9050BB-AC8E-44A1-8DA6-3E4777CB98B3}"); }
        }

        /// <summary>
        /// Needs at least four registered inputs and one output, or the list indexer throws;
        /// Input[0] keeps the label the base assigned.
        /// </summary>
        public override void AddedToDocument(GH_Document document)
        {
			Params.Input[1].Name = Resources.Resources.AC_Mesh_Comp_IParam1_Name;
			Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Mesh_Comp_IParam1_Name : Resources.Resources.AC_Mesh_Comp_IParam1_NickName;
			Params.Input[1].Description = Resources.Resources.AC_Mesh_Comp_IParam1_Description;

			Params.Input[2].Name = Resources.Resources.AC_Mesh_Comp_IParam2_Name;
			Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Mesh_Comp_IParam2_Name : Resources.Resources.AC_Mesh_Comp_IParam2_NickName;
			Params.Input[2].Description = Resources.Resources.AC_Mesh_Comp_IParam2_Description;

			Params.Input[3].Name = Resources.Resources.AC_Mesh_Comp_IParam3_Name;
			Params.Input[3].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Mesh_Comp_IParam3_Name : Resources.Resources.AC_Mesh_Comp_IParam3_NickName;
			Params.Input[3].Description = Resources.Resources.AC_Mesh_Comp_IParam3_Description;

			Params.Output[0].Name = Resources.Resources.AC_Mesh_Comp_OParam1_Name;
			Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Mesh_Comp_OParam1_Name : Resources.Resources.AC_Mesh_Comp_OParam1_NickName;
			Params.Output[0].Description = Resources.Resources.AC_Mesh_Comp_OParam1_Description;

			// Runs after the relabelling, so the base setup acts on the final names.
			base.AddedToDocument(document);
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // Only NullReferenceException is caught; any other exception from GetVersion
                // leaves Read without reaching base.Read.
                GH_IO.Types.GH_Version version = reader.GetVersion("MeshComponent");

                switch (version.major)
                {
                    case 1:
                        break;
                }
            }
            catch (NullReferenceException)
            {
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            writer.SetVersion("MeshComponent", mVersion);
            return base.Write(writer);
        }
    }


    /// <summary>
    /// Its own Guid lets Grasshopper tell saved instances of this generation apart from AC_Mesh_V1,
    /// even though both write the same key.
    /// </summary>
    public sealed class AC_Mesh : AC_Elem
    {
        public AC_Mesh()
            : base("Mesh", "Mesh", Resources.Resources.MeshComponent_MeshComponent_Create_an_ARCHICAD_Mesh_defined_by_a_set_of_points_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design)
        {
            mVersion = new GH_IO.Types.GH_Version(2, 0, 0);
        }

        protected override Bitmap Icon
        {
            get { return Resources.ImageResources.Mesh; }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{B17BFD88-3EEB-4531-BD62-F659C75A90B3}"); }
        }

        public override void AddedToDocument(GH_Document document)
        {
			Params.Input[1].Name = Resources.Resources.AC_Mesh_Comp_IParam1_Name;
			Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Mesh_Comp_IParam1_Name : Resources.Resources.AC_Mesh_Comp_IParam1_NickName;
			Params.Input[1].Description = Resources.Resources.AC_Mesh_Comp_IParam1_Description;

			// Input 2 takes the IParam3 labels and Input 3 the IParam2 labels, the reverse of
			// AC_Mesh_V1; when editing these resource strings, check which slot each one lands on
			// in each class.
			Params.Input[2].Name = Resources.Resources.AC_Mesh_Comp_IParam3_Name;
			Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Mesh_Comp_IParam3_Name : Resources.Resources.AC_Mesh_Comp_IParam3_NickName;
			Params.Input[2].Description = Resources.Resources.AC_Mesh_Comp_IParam3_Description;

			Params.Input[3].Name = Resources.Resources.AC_Mesh_Comp_IParam2_Name;
			Params.Input[3].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Mesh_Comp_IParam2_Name : Resources.Resources.AC_Mesh_Comp_IParam2_NickName;
			Params.Input[3].Description = Resources.Resources.AC_Mesh_Comp_IParam2_Description;

			Params.Output[0].Name = Resources.Resources.AC_Mesh_Comp_OParam1_Name;
			Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Mesh_Comp_OParam1_Name : Resources.Resources.AC_Mesh_Comp_OParam1_NickName;
			Params.Output[0].Description = Resources.Resources.AC_Mesh_Comp_OParam1_Description;

			base.AddedToDocument(document);
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                GH_IO.Types.GH_Version version = reader.GetVersion("MeshComponent");

                switch (version.major)
                {
                    case 1:
                        break;
                }
            }
            catch (NullReferenceException)
            {
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // Writes 2.0.0 under the same key that AC_Mesh_V1 uses with 1.0.0, so the major number
            // separates their saved data.
            writer.SetVersion("MeshComponent", mVersion);
            return base.Write(writer);
        }
    }
}
