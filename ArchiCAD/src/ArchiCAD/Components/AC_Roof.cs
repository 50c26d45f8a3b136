/*
 * Turns Grasshopper geometry that converts to an AC_Curve into an ArchiCAD roof element. A solve
 * fetches input 1 as Types.AC_Curve and builds an AC_Roof_Base from its value. It applies settings
 * from input 2 when present and outputs the result on output 0 wrapped in AC_Types_Roof. The help
 * page carries an extra remark, and AddedToDocument relabels the parameters from resource strings.
 * Write and Read exchange version 2.0.0 under a fixed key ahead of the base data.
 */
#region Using Directives

using GH_IO.Types;

using Grasshopper;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

using System;
using System.Drawing;

using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParams;

using AC_Resources = ArchiCAD.Resources.Resources;
using ResourceManager_Images = ArchiCAD.Resources.ImageResources;
using GH_IGH_GeometricGoo_Param = Grasshopper.Kernel.Parameters.Param_Geometry;
using AC_Roof_Base = ArchiCAD.Base.AC_Roof;
using AC_Types_Roof = ArchiCAD.Types.AC_Roof;
using AC_Settings_Roof = ArchiCAD.Model.Settings.Roof;

#endregion

namespace ArchiCAD.Components
{
    /// <summary>
    ///  Represents a component, which converts Grasshopper polyline object into an parameter storing AC_Roof type
    /// </summary>
    public sealed class AC_Roof
        :
        AC_Elem
    {
        #region Class Fields

        /// <summary>
        /// Version written with this component's data; it is set to 2.0.0 by the constructor.
        /// </summary>
        private readonly GH_Version mVersion;

        #endregion

        #region Overriden Properties

        /// <inheritdoc cref="GH_Component.Icon"/>
        protected override Bitmap Icon => ResourceManager_Images.PlaneRoof;

        /// <inheritdoc cref="GH_InstanceDescription.ComponentGuid"/>
        public override Guid ComponentGuid => new Guid("{D430244E-81C6-4407-8388-3F1151AE70E8}");

        #endregion

        #region Constructors

        /// <summary>
        ///  Class constructor
        /// </summary>
        public AC_Roof()
            :
            base(
                name: AC_Resources.AC_Roof_Comp_Name,
                nickName: AC_Resources.AC_Roof_Comp_NickName,
                description: AC_Resources.AC_Roof_Comp_Description,
                category: AC_Resources.AC_ARCHICAD,
                subCategory: AC_Resources.AC_Design
            )
        {
            mVersion = new GH_Version(major: 2, minor: 0, revision: 0);
        }

        #endregion

        #region Overriden Methods

        /// <inheritdoc cref="GH_ComponentDescription.HtmlHelp_Source"/>
        protected override string HtmlHelp_Source()
        {
            // Builds only the extra remark; the returned help is the base text followed by this
            // remark's HTML.
            var formatter = new GH_HtmlFormatter(this);

            formatter.AddRemark(
                AC_Resources.AC_Roof_Comp_Html_Remark,
                GH_HtmlFormatterPalette.Surplus,
                GH_HtmlFormatterPalette.Pale
            );

            return base.HtmlHelp_Source() + formatter.HtmlFormat();
        }

        /// <inheritdoc cref="GH_Component.RegisterInputParams"/>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Base inputs are registered first, leaving the geometry at index 1 and the settings
            // at index 2 for SolveInstanceInternal and AddedToDocument.
            base.RegisterInputParams(pManager);

            // A general geometry parameter: any geometry may be connected, and whether it can
            // become a curve is only tested when SolveInstanceInternal fetches it as
            // Types.AC_Curve.
            pManager.AddParameter(
                new GH_IGH_GeometricGoo_Param()
                {
                    Name = AC_Resources.AC_Roof_Comp_IParam1_Name,
                    NickName = AC_Resources.AC_Roof_Comp_IParam1_NickName,
                    Description = AC_Resources.AC_Roof_Comp_IParam1_Description,
                    Access = GH_ParamAccess.item
                }
            );

            // Optional; with nothing connected, the roof keeps the settings AC_Roof_Base gives it.
            pManager.AddParameter(
                new Roof()
                {
                    Name = AC_Resources.AC_Roof_Comp_IParam2_Name,
                    NickName = AC_Resources.AC_Roof_Comp_IParam2_NickName,
                    Description = AC_Resources.AC_Roof_Comp_IParam2_Description,
                    Access = GH_ParamAccess.item,
                    Optional = true
                }
            );
        }


        /// <inheritdoc cref="GH_Component.RegisterOutputParams"/>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // The single output, index 0, set by SolveInstanceInternal.
            pManager.AddParameter(
                new PersistentParams.AC_Roof()
                {
                    Name = AC_Resources.AC_Roof_Comp_OParam1_Name,
                    NickName = AC_Resources.AC_Roof_Comp_OParam1_NickName,
                    Description = AC_Resources.AC_Roof_Comp_OParam1_Description,
                    Access = GH_ParamAccess.item
                }
            );
        }


        /// <inheritdoc cref="GH_DocumentObject.AddedToDocument"/>
        public override void AddedToDocument(GH_Document document)
        {
            // Runs whenever the component joins a document, file loads included, so all labels
            // come from the current resources; nicknames show full names when
            // CentralSettings.CanvasFullNames is true.
            Params.Input[1].Name =
                AC_Resources.AC_Roof_Comp_IParam1_Name;
            Params.Input[1].NickName = CentralSettings.CanvasFullNames
                                           ? AC_Resources.AC_Roof_Comp_IParam1_Name
                                           : AC_Resources.AC_Roof_Comp_IParam1_NickName;
            Params.Input[1].Description =
                AC_Resources.AC_Roof_Comp_IParam1_Description;

            Params.Input[2].Name =
                AC_Resources.AC_Roof_Comp_IParam2_Name;
            Params.Input[2].NickName = CentralSettings.CanvasFullNames
                                           ? AC_Resources.AC_Roof_Comp_IParam2_Name
                                           : AC_Resources.AC_Roof_Comp_IParam2_NickName;
            Params.Input[2].Description =
                AC_Resources.AC_Roof_Comp_IParam2_Description;

            Params.Output[0].Name =
                AC_Resources.AC_Roof_Comp_OParam1_Name;
            Params.Output[0].NickName = CentralSettings.CanvasFullNames
                                            ? AC_Resources.AC_Roof_Comp_OParam1_Name
                                            : AC_Resources.AC_Roof_Comp_OParam1_NickName;
            Params.Output[0].Description =
                AC_Resources.AC_Roof_Comp_OParam1_Description;

            base.AddedToDocument(document);
        }


        /// <inheritdoc cref="GH_Component.SolveInstance"/>
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            base.SolveInstanceInternal(dataAccess);

            Types.AC_Curve acCurve = null;
            // GetData converts the geometry to Types.AC_Curve and returns false when it cannot.
            // Geometry that won't convert, like invalid geometry, ends the solve with output 0
            // empty for this iteration, and the short-circuit keeps IsValid from being read after
            // a failed fetch.
            if (
                !dataAccess.GetData(1, ref acCurve) ||
                !acCurve.IsValid
                )
                return;

            AC_Roof_Base aRoof = new AC_Roof_Base(acCurve.Value);

            Types.Settings<AC_Settings_Roof> settings = null;
            // Settings on input 2 replace the roof's own only when GetData succeeds.
            if (dataAccess.GetData(2, ref settings))
                aRoof.Settings = settings.Value;

            // Wraps the roof in the goo type output 0 was registered with.
            dataAccess.SetData(0, new AC_Types_Roof(aRoof));
        }


        /// <inheritdoc cref="GH_Component.Read"/>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // Must match the key written in Write; a file without it makes the reader throw,
                // and the load then still restores base data.
                reader.GetVersion("AC_PlaneRoofComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            // Reached when the key is present; the version value read is not kept, so this path
            // and the catch path do the same base read.
            return base.Read(reader);
        }


        /// <inheritdoc cref="GH_Component.Write"/>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // Writes version 2.0.0 under the key that Read checks; the key text differs from the
            // class name and must stay in step with Read.
            writer.SetVersion("AC_PlaneRoofComponent", mVersion);

            return base.Write(writer);
        }

        #endregion
    }
}
