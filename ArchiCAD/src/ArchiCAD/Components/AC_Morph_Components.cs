/*
 * Defines two morph components, AC_Morph_Curve and AC_Morph_Mesh, which share category, output
 * labels and the saved-data key "AC_MorphComponent" but have separate Guids, icons and resource
 * titles. On insertion into a document, each relabels inputs 1 and 2 and output 0, then lets
 * AC_Elem finish setup. Reading and writing only add a version stamp around the base
 * serialization. AC_Morph_Curve stamps 2.0.0 and AC_Morph_Mesh stamps 1.0.0, so a version read
 * under this key does not by itself say which class saved it.
 */
using System;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using Rhino.Geometry;
using System.Drawing;
using Grasshopper;

namespace ArchiCAD.Components
{
    public sealed class AC_Morph_Curve : AC_Elem
    {
        public AC_Morph_Curve()
            : base(Resources.Resources.AC_Morph_CompCurve_Name, Resources.Resources.AC_Morph_CompCurve_NickName, Resources.Resources.AC_Morph_CompCurve_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design)
        {
            mVersion = new GH_IO.Types.GH_Version(2, 0, 0);
        }

        protected override Bitmap Icon
        {
            get { return Resources.ImageResources.MorphCurve3; }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{4CB98F5D-1117-4464-87CE-C0501D9782CD}"); }
        }

        /// <summary>
        /// Only inputs 1 and 2 are relabelled, so at least three inputs and one output must exist.
        /// Input 1 takes the IParam1 labels and input 2 the IParam3 labels, skipping IParam2, which
        /// AC_Morph_Mesh uses instead.
        /// </summary>
        public override void AddedToDocument(GH_Document document)
        {
			Params.Input[1].Name = Resources.Resources.AC_Morph_Comp_IParam1_Name;
			Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Morph_Comp_IParam1_Name : Resources.Resources.AC_Morph_Comp_IParam1_NickName;
			Params.Input[1].Description = Resources.Resources.AC_Morph_Comp_IParam1_Description;

			Params.Input[2].Name = Resources.Resources.AC_Morph_Comp_IParam3_Name;
			Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Morph_Comp_IParam3_Name : Resources.Resources.AC_Morph_Comp_IParam3_NickName;
			Params.Input[2].Description = Resources.Resources.AC_Morph_Comp_IParam3_Description;

			Params.Output[0].Name = Resources.Resources.AC_Morph_Comp_OParam1_Name;
			Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Morph_Comp_OParam1_Name : Resources.Resources.AC_Morph_Comp_OParam1_NickName;
			Params.Output[0].Description = Resources.Resources.AC_Morph_Comp_OParam1_Description;

			base.AddedToDocument(document);
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // If reading the version throws NullReferenceException, the catch swallows it and
                // base.Read still restores the rest of the component.
                GH_IO.Types.GH_Version version = reader.GetVersion("AC_MorphComponent");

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
            // The version is set before base.Write so it sits in the same writer as the base data.
            writer.SetVersion("AC_MorphComponent", mVersion);
            return base.Write(writer);
        }
	}

    
    /// <summary>
    /// Uses the solid-morph resource title and icon, yet shares its serialization key with
    /// AC_Morph_Curve.
    /// </summary>
    public sealed class AC_Morph_Mesh : AC_Elem
    {
        public AC_Morph_Mesh()
            : base(Resources.Resources.AC_Morph_CompSolid_Name, Resources.Resources.AC_Morph_CompSolid_NickName, Resources.Resources.AC_Morph_CompSolid_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design)
        {
            mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }

        protected override Bitmap Icon
        {
            get { return Resources.ImageResources.MorphSolid; }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{B5F8282F-587E-4BCB-BE2F-AEE4872594BF}"); }
        }

        /// <summary>
        /// Input 1 here gets the IParam2 labels, whereas AC_Morph_Curve uses IParam1 there; input 2
        /// and output 0 match the curve component.
        /// </summary>
        public override void AddedToDocument(GH_Document document)
        {
			Params.Input[1].Name = Resources.Resources.AC_Morph_Comp_IParam2_Name;
			Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Morph_Comp_IParam2_Name : Resources.Resources.AC_Morph_Comp_IParam2_NickName;
			Params.Input[1].Description = Resources.Resources.AC_Morph_Comp_IParam2_Description;

			Params.Input[2].Name = Resources.Resources.AC_Morph_Comp_IParam3_Name;
			Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Morph_Comp_IParam3_Name : Resources.Resources.AC_Morph_Comp_IParam3_NickName;
			Params.Input[2].Description = Resources.Resources.AC_Morph_Comp_IParam3_Description;

			Params.Output[0].Name = Resources.Resources.AC_Morph_Comp_OParam1_Name;
			Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Morph_Comp_OParam1_Name : Resources.Resources.AC_Morph_Comp_OParam1_NickName;
			Params.Output[0].Description = Resources.Resources.AC_Morph_Comp_OParam1_Description;

			base.AddedToDocument(document);
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                GH_IO.Types.GH_Version version = reader.GetVersion("AC_MorphComponent");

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
            // Stamps 1.0.0, so data saved by this class reads back with major 1 under the shared
            // key.
            writer.SetVersion("AC_MorphComponent", mVersion);
            return base.Write(writer);
        }
    }
}
