/*
 * Exposes a spline element's curve, viewpoint and settings on three outputs. It derives from
 * AC_Deconstruct_Elem rather than the brep base, so it registers no surface types, overrides no
 * menu or selector entries, and its solve calls no base step. The base inputs come before the
 * spline input, and the outputs are set only when the element was fetched and is deconstructed.
 * The 1.0.0 version is written under its own key and read back without being used.
 */
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Base;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using ArchiCAD.PersistentParams;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using System;
using System.Drawing;
using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Components
{
    /// <summary>
    ///     This class decomposes an ArchiCAD Spline into a grasshopper compatible spline
    /// </summary>
    public sealed class AC_Deconstruct_Spline : AC_Deconstruct_Elem
    {
        protected override Bitmap Icon
        {
            get { return Resources.ImageResources.Spline_deco; }
        }

        public override Guid ComponentGuid
        {
            // Grasshopper uses this fixed identity to match saved instances to this class, so
            // changing it stops existing documents from loading the component.
            get { return new Guid("{28B1806F-831C-4730-B34B-53FA5241171E}"); }
        }

        /// <summary>
        /// Holds the version stamp that Write stores; Read does not act on it.
        /// </summary>
        private readonly GH_Version mVersion;

        public AC_Deconstruct_Spline() : base(
            Resources.Resources.AC_Decons_Spline_Comp_Name,
            Resources.Resources.AC_Decons_Spline_Comp_NickName,
            Resources.Resources.AC_Decons_Spline_Comp_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Deconstruct)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        protected override string HtmlHelp_Source()
        {
            var mHtmlFormatter = new GH_HtmlFormatter(this);
            mHtmlFormatter.AddRemark(Resources.Resources.AC_Spline_Comp_Html_Remark,
                GH_HtmlFormatterPalette.Success, GH_HtmlFormatterPalette.Neutral);
            return base.HtmlHelp_Source() + mHtmlFormatter.HtmlFormat();
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // The base inputs are registered first, so the spline input follows them.
            base.RegisterInputParams(pManager);
            pManager.AddParameter(new PersistentParams.AC_Spline
            {
                Name = Resources.Resources.AC_Decons_Spline_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Spline_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Spline_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Output 0 is the curve, 1 the viewpoint and 2 the settings, which are the indices
            // SolveInstanceInternal writes to.
            pManager.AddParameter(new Param_Curve
            {
                Name = Resources.Resources.AC_Spline_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Spline_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Decons_Spline_Comp_OParam1_Description,
                Access = GH_ParamAccess.item
            });

            pManager.AddParameter(new PersistentParams.Viewpoint
            {
                Name = Resources.Resources.AC_Spline_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Spline_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Decons_Spline_Comp_OParam2_Description,
                Access = GH_ParamAccess.item
            });

            pManager.AddParameter(new PersistentParameters.Settings.Spline
            {
                Name = Resources.Resources.AC_Spline_Comp_IParam3_Name,
                NickName = Resources.Resources.AC_Spline_Comp_IParam3_NickName,
                Description = Resources.Resources.AC_Spline_Comp_IParam3_Description,
                Access = GH_ParamAccess.item
            });
        }

        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            // Unlike the brep deconstructors, no base solve step runs here, so nothing happens
            // before the input is read.
            Types.AC_Spline splineElement = null;
            // The || short-circuits, so splineElement is dereferenced only after a successful
            // GetData. A failed read or an element not marked deconstructed leaves all outputs
            // empty.
            if (!dataAccess.GetData(0, ref splineElement) || !splineElement.IsDeconstructed)
                return;

            dataAccess.SetData(0, splineElement.Value.Spline);
            dataAccess.SetData(1, splineElement.Value.Viewpoint);
            dataAccess.SetData(2, splineElement.Value.Settings);
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The version read is not used.
                reader.GetVersion("AC_SplineDeconstructComponent");
            }
            catch (NullReferenceException)
            {
                // A document without this entry still has its base data read.
                return base.Read(reader);
            }

            // Both paths reach the base read, so the stored version never changes what gets
            // loaded.
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The key must equal the one used in Read. The version is set before the base data is
            // written.
            writer.SetVersion("AC_SplineDeconstructComponent", mVersion);
            return base.Write(writer);
        }
    }
}
