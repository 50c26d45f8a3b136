/*
 * Turns a Grasshopper mesh into an ArchiCAD morph element. During a solve it reads the mesh from
 * input 1 and builds an AC_Morph_Base from it. If input 2 carries settings, they replace the
 * morph's own, and the result goes to output 0 wrapped in AC_Types_Morph. AddedToDocument rewrites
 * the parameter labels from resource strings, with nicknames following the canvas full-name
 * setting. Write stores this component's version under a fixed key, and Read only checks for that
 * key before reading the base data.
 */
#region Using Directives

using ArchiCAD.PersistentParameters.Settings;

using GH_IO.Types;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using System;
using System.Drawing;

using AC_Resources = ArchiCAD.Resources.Resources;
using ResourceManager_Images = ArchiCAD.Resources.ImageResources;
using GH_Param_Mesh = Grasshopper.Kernel.Parameters.Param_Mesh;
using AC_Morph_Base = ArchiCAD.Base.AC_Morph;
using AC_Settings_Morph = ArchiCAD.Model.Settings.Morph;
using AC_Types_Morph = ArchiCAD.Types.AC_Morph;

#endregion

// ReSharper disable once CheckNamespace
namespace ArchiCAD.Components
{
    /// <summary>
    ///  Represents a component, which converts Grasshopper mesh object into an grasshopper object storing AC_Morph type
    /// </summary>
    public sealed class AC_Morph_Mesh
        :
        AC_Elem
    {
        #region Class Fields

        /// <summary>
        /// Version saved by Write under the key that Read looks for; it is readonly and set to
        /// 1.0.0 by the constructor.
        /// </summary>
        private readonly GH_Version mVersion;

        #endregion

        #region Overriden Properties

        /// <inheritdoc cref="GH_Component.Icon"/>
        protected override Bitmap Icon => ResourceManager_Images.MorphSolid;

        /// <inheritdoc cref="GH_InstanceDescription.ComponentGuid"/>
        public override Guid ComponentGuid => new Guid("{B5F8282F-587E-4BCB-BE2F-AEE4872594BF}");

        #endregion

        #region Constructors

        /// <summary>
        ///  Class constructor
        /// </summary>
        public AC_Morph_Mesh()
            :
            base(
                name: AC_Resources.AC_Morph_CompSolid_Name,
                nickName: AC_Resources.AC_Morph_CompSolid_NickName,
                description: AC_Resources.AC_Morph_CompSolid_Description,
                category: AC_Resources.AC_ARCHICAD,
                subCategory: AC_Resources.AC_Design
            )
        {
            mVersion = new GH_Version(major: 1, minor: 0, revision: 0);
        }

        #endregion

        #region Overriden Methods

        /// <inheritdoc cref="GH_Component.RegisterInputParams"/>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Base inputs are registered first, so the two added below land at indices 1 and 2,
            // which SolveInstanceInternal and AddedToDocument rely on; reordering these calls
            // would shift every index they use.
            base.RegisterInputParams(pManager);

            // Hidden switches off the viewport preview of the mesh arriving on this input.
            pManager.AddParameter(
                new GH_Param_Mesh()
                {
                    Name = AC_Resources.AC_Morph_Comp_IParam2_Name,
                    NickName = AC_Resources.AC_Morph_Comp_IParam2_NickName,
                    Description = AC_Resources.AC_Morph_Comp_IParam2_Description,
                    Hidden = true
                }
            );

            // Optional lets the component solve with nothing connected here; the morph then keeps
            // the settings AC_Morph_Base gives it.
            pManager.AddParameter(
                new Morph()
                {
                    Name = AC_Resources.AC_Morph_Comp_IParam3_Name,
                    NickName = AC_Resources.AC_Morph_Comp_IParam3_NickName,
                    Description = AC_Resources.AC_Morph_Comp_IParam3_Description,
                    Optional = true
                }
            );
        }


        /// <inheritdoc cref="GH_Component.RegisterOutputParams"/>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // The only output, index 0, which SolveInstanceInternal fills with the wrapped morph.
            pManager.AddParameter(
                new PersistentParams.AC_Morph()
                {
                    Name = AC_Resources.AC_Morph_Comp_OParam1_Name,
                    NickName = AC_Resources.AC_Morph_Comp_OParam1_NickName,
                    Description = AC_Resources.AC_Morph_Comp_OParam1_Description
                }
            );
        }


        /// <inheritdoc cref="GH_DocumentObject.AddedToDocument"/>
        public override void AddedToDocument(GH_Document document)
        {
            // Labels are reassigned from resources each time the component joins a document,
            // including when a file is loaded, so stored names give way to the current resource
            // text. Each NickName shows the full name instead when CentralSettings.CanvasFullNames
            // is true.
            Params.Input[1].Name =
                AC_Resources.AC_Morph_Comp_IParam2_Name;
            Params.Input[1].NickName =
                CentralSettings.CanvasFullNames
                    ? AC_Resources.AC_Morph_Comp_IParam2_Name
                    : AC_Resources.AC_Morph_Comp_IParam2_NickName;
            Params.Input[1].Description =
                AC_Resources.AC_Morph_Comp_IParam2_Description;

            Params.Input[2].Name =
                AC_Resources.AC_Morph_Comp_IParam3_Name;
            Params.Input[2].NickName =
                CentralSettings.CanvasFullNames
                    ? AC_Resources.AC_Morph_Comp_IParam3_Name
                    : AC_Resources.AC_Morph_Comp_IParam3_NickName;
            Params.Input[2].Description =
                AC_Resources.AC_Morph_Comp_IParam3_Description;

            Params.Output[0].Name =
                AC_Resources.AC_Morph_Comp_OParam1_Name;
            Params.Output[0].NickName =
                CentralSettings.CanvasFullNames
                    ? AC_Resources.AC_Morph_Comp_OParam1_Name
                    : AC_Resources.AC_Morph_Comp_OParam1_NickName;
            Params.Output[0].Description =
                AC_Resources.AC_Morph_Comp_OParam1_Description;

            base.AddedToDocument(document);
        }


        /// <inheritdoc cref="GH_Component.SolveInstance"/>
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            base.SolveInstanceInternal(dataAccess);

            GH_Mesh gMesh = null;
            // The || stops at a failed GetData, so IsValid is only read on a fetched mesh; a
            // missing or invalid mesh ends the solve with nothing set on output 0 for this
            // iteration.
            if (
                !dataAccess.GetData(1, ref gMesh) ||
                !gMesh.IsValid
                )
                return;

            AC_Morph_Base aMorph = new AC_Morph_Base(gMesh.Value);

            Types.Settings<AC_Settings_Morph> settings = null;
            // Settings from input 2 replace the morph's own only when GetData succeeds; with the
            // input empty, the defaults stay.
            if (dataAccess.GetData(2, ref settings))
                aMorph.Settings = settings.Value;

            // The morph is wrapped in the goo type that the output parameter registered above
            // carries.
            dataAccess.SetData(0, new AC_Types_Morph(aMorph));
        }

        /// <inheritdoc cref="GH_Component.Read"/>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // Only checks that the version key exists. A file without it makes the reader throw
                // here, and the base data is then still read.
                reader.GetVersion("AC_MorphComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }


        /// <inheritdoc cref="GH_Component.Write"/>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // This key must match the one Read asks for; renaming it in only one of the two places
            // would leave Read without a match.
            writer.SetVersion("AC_MorphComponent", mVersion);

            return base.Write(writer);
        }
        #endregion
    }
}
