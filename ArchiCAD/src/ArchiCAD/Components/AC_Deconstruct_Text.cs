/*
 * Exposes a Grasshopper component that takes one ArchiCAD text element and splits it into its
 * string, insertion point, viewpoint and text settings. The text input is registered after the
 * base inputs. Four item outputs follow, and their order fixes the output indices that
 * SolveInstanceInternal writes to. Solving copies the element's values only when an element is
 * read and it reports IsDeconstructed. Serialization stamps a version entry ahead of the base data
 * and probes for it again before handing off to the base.
 */
using System;
using System.Drawing;

using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;

using GH_IO.Serialization;
using GH_IO.Types;

using ArchiCAD.Types;
using ArchiCAD.PersistentParams;

using ArchiCAD.Base;
using ArchiCAD.PersistentParameters.Settings;

using ArchiCAD.Resources;
using ARC_Text = ArchiCAD.PersistentParams.AC_Text;

using ARC_Type_Text = ArchiCAD.Types.AC_Text;
using Rhino.Geometry;

namespace ArchiCAD.Components
{
    public sealed class AC_Deconstruct_Text : AC_Deconstruct_Elem
    {
        #region Private Fields
        /// <summary>
        /// Version stored under the TextDeconstructComponent chunk. It is set to 1.0.0 in the
        /// constructor and never changed afterwards.
        /// </summary>
        private readonly GH_Version mVersion;
        #endregion

        #region Properties
        protected override Bitmap Icon
        {
            get { return Resources.ImageResources.Text_Deco; }
        }

        public override Guid ComponentGuid
        {
            // Grasshopper matches saved instances to this component type by this GUID, so it must
            // stay fixed for existing definitions to load.
            get { return new System.Guid("{8F83F60D-6202-46E6-B57E-FB5D90957029}"); }
        }
        #endregion

        #region Constructors
        public AC_Deconstruct_Text()
          : base(ArchiCAD.Resources.Resources.AC_Decons_Text_Comp_Name,
            ArchiCAD.Resources.Resources.AC_Decons_Text_Comp_NickName,
            ArchiCAD.Resources.Resources.AC_Decons_Text_Comp_Description,
            ArchiCAD.Resources.Resources.AC_ARCHICAD,
            ArchiCAD.Resources.Resources.AC_Deconstruct)
        {
            mVersion = new GH_Version(1, 0, 0);
        }
        #endregion

        #region Help
        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter htmlFormatter = new GH_HtmlFormatter(this);

            // The warning-palette remark is appended after the base help text rather than
            // replacing it.
            htmlFormatter.AddRemark(Resources.Resources.AC_Text_Comp_Html_Remark, GH_HtmlFormatterPalette.DullHicontrast, GH_HtmlFormatterPalette.Warning);

            return base.HtmlHelp_Source() + htmlFormatter.HtmlFormat();
        }
        #endregion

        #region Input and output
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);

            // Item access means each solve iteration receives a single text element.
            pManager.AddParameter(new ARC_Text() { Name = Resources.Resources.AC_Text_Comp_OParam1_Name, NickName = Resources.Resources.AC_Text_Comp_OParam1_NickName, Description = Resources.Resources.AC_Decons_Text_Comp_IParam1_Description, Access = GH_ParamAccess.item });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Registration order sets output indices 0 to 3 (string, point, viewpoint, settings);
            // reordering these lines requires the SetData indices in SolveInstanceInternal to
            // change with them.
            pManager.AddParameter(new Param_String() { Name = Resources.Resources.AC_Text_Comp_IParam1_Name, NickName = Resources.Resources.AC_Text_Comp_IParam1_NickName, Description = Resources.Resources.AC_Text_Comp_IParam1_Description, Access = GH_ParamAccess.item });

            pManager.AddParameter(new Param_Point() { Name = Resources.Resources.AC_Text_Comp_IParam2_Name, NickName = Resources.Resources.AC_Text_Comp_IParam2_NickName, Description = Resources.Resources.AC_Text_Comp_IParam2_Description, Access = GH_ParamAccess.item });

            pManager.AddParameter(new PersistentParams.Viewpoint() { Name = Resources.Resources.AC_Text_Comp_IParam3_Name, NickName = Resources.Resources.AC_Text_Comp_IParam3_NickName, Description = Resources.Resources.AC_Decons_Text_Comp_OParam3_Description, Access = GH_ParamAccess.item });

            pManager.AddParameter(new PersistentParameters.Settings.Text() { Name = Resources.Resources.AC_Text_Comp_IParam4_Name, NickName = Resources.Resources.AC_Text_Comp_IParam4_NickName, Description = Resources.Resources.AC_Text_Comp_IParam4_Description, Access = GH_ParamAccess.item });
        }
        #endregion

        #region Solve
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            ARC_Type_Text text = null;

            // When no element is read, or it is not deconstructed, no output is set for this
            // iteration; && keeps IsDeconstructed from being evaluated when GetData fails.
            if (dataAccess.GetData(0, ref text) && text.IsDeconstructed)
            {
                dataAccess.SetData(0, text.Value.Text);
                dataAccess.SetData(1, text.Value.InsertionPoint);
                dataAccess.SetData(2, text.Value.Viewpoint);
                dataAccess.SetData(3, text.Value.Settings);
            }
        }
        #endregion

        #region Serialization
        /// <summary>
        /// The returned version is discarded, so nothing here branches on which version was saved.
        /// </summary>
        public override Boolean Read(GH_IReader reader)
        {
            try
            {
                // A missing version chunk surfaces here as a NullReferenceException, and the read
                // still continues with base data.
                reader.GetVersion("TextDeconstructComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override Boolean Write(GH_IWriter writer)
        {
            // Must use the same chunk name that Read looks for.
            writer.SetVersion("TextDeconstructComponent", mVersion);

            // Base data is written only after the version entry has been set.
            return base.Write(writer);
        }
        #endregion
    }
}
