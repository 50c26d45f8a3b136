/*
 * Defines the object component, a single AC_Elem subclass at version 1.0.0 with its own Guid, icon
 * and resource strings. When added to a document, it relabels inputs 1 and 2 and output 0,
 * choosing full names or short nicknames according to CentralSettings.CanvasFullNames, then calls
 * the base. Saving writes mVersion under "AC_ObjectComponent" ahead of the base data, and loading
 * reads that key before base.Read.
 */
using System;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using System.Drawing;
using Grasshopper;

namespace ArchiCAD.Components
{
    public sealed class AC_Object : AC_Elem
    {
        public AC_Object()
            : base(Resources.Resources.AC_Object_Comp_Name, Resources.Resources.AC_Object_Comp_NickName, Resources.Resources.AC_Object_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design)
        {
            mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        protected override Bitmap Icon
        {
            get { return Resources.ImageResources.ACObject; }
        }

        /// <summary>
        /// Grasshopper matches saved instances to this type by this Guid, so changing it would
        /// leave existing definitions unable to find the component.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{01f777e9-f114-432c-9242-de9910c8ef44}"); }
        }

        /// <summary>
        /// Needs at least three inputs and one output already in place, or the indexer throws;
        /// input 0 keeps the base's label.
        /// </summary>
        public override void AddedToDocument(GH_Document document)
        {
			Params.Input[1].Name = Resources.Resources.AC_Object_Comp_IParam1_Name;
			Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Object_Comp_IParam1_Name : Resources.Resources.AC_Object_Comp_IParam1_NickName;
			Params.Input[1].Description = Resources.Resources.AC_Object_Comp_IParam1_Description;

			Params.Input[2].Name = Resources.Resources.AC_Object_Comp_IParam2_Name;
			Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Object_Comp_IParam2_Name : Resources.Resources.AC_Object_Comp_IParam2_NickName;
			Params.Input[2].Description = Resources.Resources.AC_Object_Comp_IParam2_Description;

			Params.Output[0].Name = Resources.Resources.AC_Object_Comp_OParam1_Name;
			Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Object_Comp_OParam1_Name : Resources.Resources.AC_Object_Comp_OParam1_NickName;
			Params.Output[0].Description = Resources.Resources.AC_Object_Comp_OParam1_Description;

			base.AddedToDocument(document);
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // A NullReferenceException thrown here is swallowed, so base.Read still runs.
                GH_IO.Types.GH_Version version = reader.GetVersion("AC_ObjectComponent");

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
            writer.SetVersion("AC_ObjectComponent", mVersion);
            return base.Write(writer);
        }
    }
}
