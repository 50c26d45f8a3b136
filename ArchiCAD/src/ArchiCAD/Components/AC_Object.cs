/*
 * Turns a Grasshopper point into an ArchiCAD object element. A solve reads the point from input 1,
 * builds an AC_Object_Base from it, applies settings from input 2 when present, and outputs the
 * result on output 0 wrapped in AC_Types_Object. AddedToDocument rewrites every parameter label
 * from resource strings and picks nicknames according to the canvas full-name setting. Write saves
 * a version under a fixed key; Read checks for that key and then reads the base data either way.
 */
#region Using Directives
using GH_IO.Types;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using System;
using System.Drawing;

using ArchiCAD.PersistentParameters.Settings;

using AC_Resources = ArchiCAD.Resources.Resources;
using ResourceManager_Images = ArchiCAD.Resources.ImageResources;
using AC_Point_Param = Grasshopper.Kernel.Parameters.Param_Point;
using AC_Object_Base = ArchiCAD.Base.AC_Object;
using AC_Object_Param = ArchiCAD.PersistentParams.AC_Object;
using AC_Types_Object = ArchiCAD.Types.AC_Object;
using AC_Settings_Object = ArchiCAD.Model.Settings.Object;
#endregion

// ReSharper disable once CheckNamespace
namespace ArchiCAD.Components
{
    /// <summary>
    ///  Represents a component, which converts Grasshopper AC_Object object into an parameter storing AC_Object type
    /// </summary>
    public sealed class AC_Object
        :
        AC_Elem
    {
        #region Class Fields

        /// <summary>
        /// Version number this component saves into a file; it is readonly and set to 1.0.0 in the
        /// constructor.
        /// </summary>
        private readonly GH_Version mVersion;

        #endregion

        #region Overriden Properties

        /// <inheritdoc cref="GH_Component.Icon"/>
        protected override Bitmap Icon => ResourceManager_Images.ACObject;

        /// <inheritdoc cref="GH_InstanceDescription.ComponentGuid"/>
        public override Guid ComponentGuid => new Guid("{01f777e9-f114-432c-9242-de9910c8ef44}");

        #endregion

        #region Constructors

        /// <summary>
        ///  Class constructor
        /// </summary>
        public AC_Object()
            :
            base(
                name: AC_Resources.AC_Object_Comp_Name,
                nickName: AC_Resources.AC_Object_Comp_NickName,
                description: AC_Resources.AC_Object_Comp_Description,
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
            // Base inputs come first, which puts the point at index 1 and the settings at index 2;
            // SolveInstanceInternal and AddedToDocument use those fixed indices.
            base.RegisterInputParams(pManager);

            // Item access hands SolveInstanceInternal one point per call; when a list is
            // connected, Grasshopper runs one solve for each item.
            pManager.AddParameter(
                new AC_Point_Param()
                {
                    Name = AC_Resources.AC_Object_Comp_IParam1_Name,
                    NickName = AC_Resources.AC_Object_Comp_IParam1_NickName,
                    Description = AC_Resources.AC_Object_Comp_IParam1_Description,
                    Access = GH_ParamAccess.item
                }
            );

            // Optional, so the component still solves when no settings are connected; the object
            // then keeps the settings AC_Object_Base starts with.
            pManager.AddParameter(
                new PersistentParameters.Settings.Object()
                {
                    Name = AC_Resources.AC_Object_Comp_IParam2_Name,
                    NickName = AC_Resources.AC_Object_Comp_IParam2_NickName,
                    Description = AC_Resources.AC_Object_Comp_IParam2_Description,
                    Access = GH_ParamAccess.item,
                    Optional = true
                }
            );
        }


        /// <inheritdoc cref="GH_Component.RegisterOutputParams"/>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // The single output at index 0, carrying one wrapped object per solve.
            pManager.AddParameter(
                new AC_Object_Param()
                {
                    Name = AC_Resources.AC_Object_Comp_OParam1_Name,
                    NickName = AC_Resources.AC_Object_Comp_OParam1_NickName,
                    Description = AC_Resources.AC_Object_Comp_OParam1_Description,
                    Access = GH_ParamAccess.item
                }
            );
        }


        /// <inheritdoc cref="GH_DocumentObject.AddedToDocument"/>
        public override void AddedToDocument(GH_Document document)
        {
            // Runs whenever the component is put into a document, also when a file is opened, so
            // the labels come from the current resources rather than from the file. A NickName
            // takes the full name when CentralSettings.CanvasFullNames is set.
            Params.Input[1].Name =
                AC_Resources.AC_Object_Comp_IParam1_Name;
            Params.Input[1].NickName = CentralSettings.CanvasFullNames
                                           ? AC_Resources.AC_Object_Comp_IParam1_Name
                                           : AC_Resources.AC_Object_Comp_IParam1_NickName;
            Params.Input[1].Description =
                AC_Resources.AC_Object_Comp_IParam1_Description;

            Params.Input[2].Name =
                AC_Resources.AC_Object_Comp_IParam2_Name;
            Params.Input[2].NickName = CentralSettings.CanvasFullNames
                                           ? AC_Resources.AC_Object_Comp_IParam2_Name
                                           : AC_Resources.AC_Object_Comp_IParam2_NickName;
            Params.Input[2].Description =
                AC_Resources.AC_Object_Comp_IParam2_Description;

            Params.Output[0].Name =
                AC_Resources.AC_Object_Comp_OParam1_Name;
            Params.Output[0].NickName = CentralSettings.CanvasFullNames
                                            ? AC_Resources.AC_Object_Comp_OParam1_Name
                                            : AC_Resources.AC_Object_Comp_OParam1_NickName;
            Params.Output[0].Description =
                AC_Resources.AC_Object_Comp_OParam1_Description;

            base.AddedToDocument(document);
        }


        /// <inheritdoc cref="GH_Component.SolveInstance"/>
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            base.SolveInstanceInternal(dataAccess);

            GH_Point gPoint = null;
            // Short-circuit evaluation reads IsValid only after GetData has supplied a point; a
            // missing or invalid point returns early and leaves output 0 without data for this
            // iteration.
            if (
                !dataAccess.GetData(1, ref gPoint) ||
                !gPoint.IsValid
                )
                return;

            AC_Object_Base aObject = new AC_Object_Base(gPoint.Value);

            Types.Settings<AC_Settings_Object> settings = null;
            // Without connected settings, GetData returns false and the object's own Settings are
            // left unchanged.
            if (dataAccess.GetData(2, ref settings))
                aObject.Settings = settings.Value;

            // Wraps the object in the goo type that output 0 was registered with.
            dataAccess.SetData(0, new AC_Types_Object(aObject));
        }


        /// <inheritdoc cref="GH_Component.Read"/>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            // A missing version key causes the reader to throw; catching that lets the load go on
            // instead of crashing.
            try
            {
                reader.GetVersion("AC_ObjectComponent");
            }
            catch (NullReferenceException)
            {
                // base.Read still restores the component's base data from such a file.
                return base.Read(reader);
            }

            // Reached when the version key exists; the version value itself is not used, so this
            // path loads the same base data as the catch path.
            return base.Read(reader);
        }


        /// <inheritdoc cref="GH_Component.Write"/>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // Must pair with the key read in Read.
            writer.SetVersion("AC_ObjectComponent", mVersion);

            // Base data is written after the version entry.
            return base.Write(writer);
        }

        #endregion
    }
}
