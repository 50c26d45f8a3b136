/*
 * Turns a Grasshopper curve plus a viewpoint into an ArchiCAD polyline element, listed under the
 * document subcategory. A solve needs both a valid curve on input 1 and a valid viewpoint on input
 * 2. It builds an AC_Polyline_Base from the curve and the referenced GeneralViewpoint, then
 * applies settings from input 3 when present. The result goes to output 0 wrapped in
 * AC_Types_Polyline. The help text gets an extra remark from resources, and AddedToDocument
 * relabels all parameters from resource strings. Write and Read exchange a version under a fixed
 * key before the base data.
 */
#region Using Directives

using ArchiCAD.Model.Viewpoints;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParams;

using GH_IO.Types;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using System;
using System.Drawing;

using AC_Resources = ArchiCAD.Resources.Resources;
using ResourceManager_Images = ArchiCAD.Resources.ImageResources;
using GH_Param_Curve = Grasshopper.Kernel.Parameters.Param_Curve;
using AC_Polyline_Base = ArchiCAD.Base.AC_Polyline;
using AC_Settings_Polyline = ArchiCAD.Model.Settings.Polyline;
using AC_Types_Polyline = ArchiCAD.Types.AC_Polyline;
using AC_Types_Viewpoint = ArchiCAD.Types.Ref<ArchiCAD.Model.Viewpoints.GeneralViewpoint>;

#endregion

// ReSharper disable once CheckNamespace
namespace ArchiCAD.Components
{
    /// <summary>
    ///  Represents a component, which converts Grasshopper polyline object into an parameter storing AC_Polyline type
    /// </summary>
    public sealed class AC_Polyline
        :
        AC_Elem
    {
        #region Class Fields

        /// <summary>
        /// Version saved with this component; it is readonly and set to 1.0.0 by the constructor.
        /// </summary>
        private readonly GH_Version mVersion;

        #endregion

        #region Overriden Properties

        /// <inheritdoc cref="GH_Component.Icon"/>
        protected override Bitmap Icon => ResourceManager_Images.Curve2D;

        /// <inheritdoc cref="GH_InstanceDescription.ComponentGuid"/>
        public override Guid ComponentGuid => new Guid("{B71DC107-4BE8-4A96-86D8-A656C502F71C}");

        #endregion

        #region Constructors

        /// <summary>
        ///  Class constructor
        /// </summary>
        public AC_Polyline()
            :
            base(
                name: AC_Resources.AC_Polyline_Comp_Name,
                nickName: AC_Resources.AC_Polyline_Comp_NickName,
                description: AC_Resources.AC_Polyline_Comp_Description,
                category: AC_Resources.AC_ARCHICAD,
                subCategory: AC_Resources.AC_Document
            )
        {
            mVersion = new GH_Version(major: 1, minor: 0, revision: 0);
        }

        #endregion

        #region Overriden Methods

        /// <inheritdoc cref="GH_ComponentDescription.HtmlHelp_Source"/>
        protected override string HtmlHelp_Source()
        {
            // The formatter builds only the extra remark; its HTML is appended after the base help
            // text, so the remark follows the standard help.
            var formatter = new global::Grasshopper.GUI.HTML.GH_HtmlFormatter(this);

            formatter.AddRemark(
                AC_Resources.AC_Polyline_Comp_Html_Remark,
                global::Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Surplus,
                global::Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Pale
            );

            return base.HtmlHelp_Source() + formatter.HtmlFormat();
        }

        /// <inheritdoc cref="GH_Component.RegisterInputParams"/>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Base inputs are registered first, so curve, viewpoint and settings take indices 1, 2
            // and 3, the indices used in SolveInstanceInternal and AddedToDocument.
            base.RegisterInputParams(pManager);

            // Accepts any curve; SolveInstanceInternal checks only that it is valid before handing
            // it to AC_Polyline_Base.
            pManager.AddParameter(
                new GH_Param_Curve()
                {
                    Name = AC_Resources.AC_Polyline_Comp_IParam1_Name,
                    NickName = AC_Resources.AC_Polyline_Comp_IParam1_NickName,
                    Description = AC_Resources.AC_Polyline_Comp_IParam1_Description,
                    Access = GH_ParamAccess.item
                }
            );

            // Not Optional, unlike the settings below: the solve returns without output when no
            // valid viewpoint arrives.
            pManager.AddParameter(
                new Viewpoint()
                {
                    Name = AC_Resources.AC_Polyline_Comp_IParam2_Name,
                    NickName = AC_Resources.AC_Polyline_Comp_IParam2_NickName,
                    Description = AC_Resources.AC_Polyline_Comp_IParam2_Description,
                    Access = GH_ParamAccess.item
                }
            );

            // Optional settings; when nothing is connected, the polyline keeps the settings
            // AC_Polyline_Base assigns.
            pManager.AddParameter(
                new Polyline()
                {
                    Name = AC_Resources.AC_Polyline_Comp_IParam3_Name,
                    NickName = AC_Resources.AC_Polyline_Comp_IParam3_NickName,
                    Description = AC_Resources.AC_Polyline_Comp_IParam3_Description,
                    Access = GH_ParamAccess.item,
                    Optional = true
                }
            );
        }


        /// <inheritdoc cref="GH_Component.RegisterOutputParams"/>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // The single output at index 0, set by SolveInstanceInternal.
            pManager.AddParameter(
                new PersistentParams.AC_Polyline()
                {
                    Name = AC_Resources.AC_Polyline_Comp_OParam1_Name,
                    NickName = AC_Resources.AC_Polyline_Comp_OParam1_NickName,
                    Description = AC_Resources.AC_Polyline_Comp_OParam1_Description,
                    Access = GH_ParamAccess.item
                }
            );
        }


        /// <inheritdoc cref="GH_DocumentObject.AddedToDocument"/>
        public override void AddedToDocument(GH_Document document)
        {
            // Called whenever the component joins a document, including when a file is loaded, so
            // every label is refreshed from the current resources. Each NickName becomes the full
            // name while CentralSettings.CanvasFullNames is true.
            Params.Input[1].Name =
                AC_Resources.AC_Polyline_Comp_IParam1_Name;
            Params.Input[1].NickName = CentralSettings.CanvasFullNames
                                           ? AC_Resources.AC_Polyline_Comp_IParam1_Name
                                           : AC_Resources.AC_Polyline_Comp_IParam1_NickName;
            Params.Input[1].Description =
                AC_Resources.AC_Polyline_Comp_IParam1_Description;

            Params.Input[2].Name =
                AC_Resources.AC_Polyline_Comp_IParam2_Name;
            Params.Input[2].NickName = CentralSettings.CanvasFullNames
                                           ? AC_Resources.AC_Polyline_Comp_IParam2_Name
                                           : AC_Resources.AC_Polyline_Comp_IParam2_NickName;
            Params.Input[2].Description =
                AC_Resources.AC_Polyline_Comp_IParam2_Description;

            Params.Input[3].Name =
                AC_Resources.AC_Polyline_Comp_IParam3_Name;
            Params.Input[3].NickName = CentralSettings.CanvasFullNames
                                           ? AC_Resources.AC_Polyline_Comp_IParam3_Name
                                           : AC_Resources.AC_Polyline_Comp_IParam3_NickName;
            Params.Input[3].Description =
                AC_Resources.AC_Polyline_Comp_IParam3_Description;

            Params.Output[0].Name =
                AC_Resources.AC_Polyline_Comp_OParam1_Name;
            Params.Output[0].NickName = CentralSettings.CanvasFullNames
                                            ? AC_Resources.AC_Polyline_Comp_OParam1_Name
                                            : AC_Resources.AC_Polyline_Comp_OParam1_NickName;
            Params.Output[0].Description =
                AC_Resources.AC_Polyline_Comp_OParam1_Description;

            base.AddedToDocument(document);
        }


        /// <inheritdoc cref="GH_Component.SolveInstance"/>
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            // The base solve runs before any of this component's own inputs are read.
            base.SolveInstanceInternal(dataAccess);

            GH_Curve gCurve = null;
            // Both guards use a short-circuit ||, so IsValid is read only after GetData has filled
            // the variable; either check failing ends the solve with output 0 left empty for this
            // iteration.
            if (
                !dataAccess.GetData(1, ref gCurve) ||
                !gCurve.IsValid
                )
                return;

            // AC_Types_Viewpoint is a Ref around a GeneralViewpoint; its Value is the viewpoint
            // passed into the polyline.
            AC_Types_Viewpoint view = null;
            if (
                !dataAccess.GetData(2, ref view) ||
                !view.IsValid
                )
                return;

            // Curve and viewpoint are passed together at construction; Settings is the only member
            // set afterwards here.
            AC_Polyline_Base aPolyline = new AC_Polyline_Base(gCurve.Value, view.Value);

            Types.Settings<AC_Settings_Polyline> settings = null;
            // Input 3 replaces the polyline's settings only when GetData succeeds.
            if (dataAccess.GetData(3, ref settings))
                aPolyline.Settings = settings.Value;

            // Wraps the polyline in the goo type registered for output 0.
            dataAccess.SetData(0, new AC_Types_Polyline(aPolyline));
        }


        /// <inheritdoc cref="GH_Component.Read"/>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            // A missing "AC_PolylineComponent" key makes the reader throw. That is tolerated, and
            // the base data is still read.
            try
            {
                reader.GetVersion("AC_PolylineComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            // Normal path once the key is found; the version read is discarded, so both paths end
            // in the same base read.
            return base.Read(reader);
        }


        /// <inheritdoc cref="GH_Component.Write"/>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The key must stay equal to the one Read asks for, or Read would not find it.
            writer.SetVersion("AC_PolylineComponent", mVersion);

            return base.Write(writer);
        }

        #endregion
    }
}
