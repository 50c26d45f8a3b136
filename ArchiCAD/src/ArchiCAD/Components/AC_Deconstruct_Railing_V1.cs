/*
 * Provides a hidden, obsolete Grasshopper component that splits a railing into its curve and its
 * settings. The base class supplies the shared deconstruct inputs, and this class adds a railing
 * input plus a curve output and a railing-settings output. SolveInstanceInternal reads the railing
 * and writes the two outputs only when the railing reports it can be deconstructed. Read and Write
 * bracket the base serialization with a version entry under a fixed key, then defer to the base
 * for the rest.
 */
using System;
using System.Drawing;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;


namespace ArchiCAD.Components
{
    /// <summary>
    /// Class implementing a component to deconstruct railings.
    /// </summary>
    [Obsolete]
    public sealed class AC_Deconstruct_Railing_V1 : AC_Deconstruct_Elem
    {
        #region Properties (2)

        /// <summary>
        /// Icon displayed in the user interface. (overrides icon from <see cref="AC_Component"/>)
        /// </summary>
        protected override Bitmap Icon => ImageResources.Railing_deco;

        /// <summary>
        /// Grasshopper matches saved components by this GUID, so changing it would stop existing
        /// documents from finding this component.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{2888A955-F662-4678-A1E4-9A870004C896}");

        /// <summary>
        /// Hidden exposure keeps the component out of the toolbar while it can still be loaded and
        /// run.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Creates a new instance of this class.
        /// </summary>
        public AC_Deconstruct_Railing_V1()
            : base(Resources.Resources.AC_Deconstruct_Railing_Comp_Name, Resources.Resources.AC_Deconstruct_Railing_Comp_NickName, Resources.Resources.AC_Deconstruct_Railing_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            // The version is fixed at 1.0.0 and is written by Write under the component's key.
            mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }
        #endregion Constructors

        #region Private fields

        private readonly GH_IO.Types.GH_Version mVersion;

        #endregion

        #region Methods (5)

        /// <summary>
        /// Creates the html help source
        /// </summary>
        /// <returns>The file name of the html help source.</returns>
        protected override string HtmlHelp_Source()
        {
            var formatter = new GH_HtmlFormatter(this);
            formatter.AddRemark(Resources.Resources.AC_Railing_Comp_Html_Remark, GH_HtmlFormatterPalette.Neutral,
                GH_HtmlFormatterPalette.Warning);

            // The railing remark is appended after the base help text, so both appear on the same
            // help page.
            return base.HtmlHelp_Source() + formatter.HtmlFormat();
        }

        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // The base inputs are registered first, and the railing parameter is added after them.
            base.RegisterInputParams(pManager);
            pManager.AddParameter(new PersistentParams.AC_Railing
                                      {
                                          Name = Resources.Resources.AC_Railing_Comp_OParam1_Name,
                                          NickName = Resources.Resources.AC_Railing_Comp_OParam1_NickName,
                                          Description = Resources.Resources.AC_Decons_Railing_Comp_OParam1_Description,
                                          Access = GH_ParamAccess.item
                                      });
        }

        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // The outputs are registered in the same order as the SetData indices in
            // SolveInstanceInternal: 0 for the curve and 1 for the settings.
            pManager.AddParameter(new Param_Curve
                                      {
                                          Name = Resources.Resources.AC_Railing_Comp_IParam1_Name,
                                          NickName = Resources.Resources.AC_Railing_Comp_IParam1_NickName,
                                          Description = Resources.Resources.AC_Railing_Comp_IParam1_Description,
                                          Access = GH_ParamAccess.item
                                      });

            pManager.AddParameter(new PersistentParams.AC_Railing_Settings
                                      {
                                          Name = Resources.Resources.AC_Railing_Comp_IParam2_Name,
                                          NickName = Resources.Resources.AC_Railing_Comp_IParam2_NickName,
                                          Description = Resources.Resources.AC_Railing_Comp_IParam2_Description
                                      });

            
        }
        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            Types.AC_Railing obj_Railing = null;
            // When no railing can be read, the method returns early and both outputs stay empty.
            if (!dataAccess.GetData(0, ref obj_Railing))
            {
                return;
            }

            // A railing that is not deconstructed produces no output at all, not a partial result.
            if (!obj_Railing.IsDeconstructed)
            {
                return;
            }
            
            dataAccess.SetData(0, obj_Railing.Value.Curve);
            dataAccess.SetData(1, obj_Railing.Value.Settings);
        }

        /// <summary>
        /// Reads our component from the document.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // The version read here is not used. It only checks whether the key is present.
                reader.GetVersion("AC_RailingDeconstructComponent");
            }
            catch (NullReferenceException)
            {
                // A missing version entry raises NullReferenceException. The component still loads
                // through the base reader in that case, so both branches end the same way.
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        /// <summary>
        /// Writes our component to the document.
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The key must match the one Read looks for, or the version entry would not be found
            // when reading.
            writer.SetVersion("AC_RailingDeconstructComponent", mVersion);

            return base.Write(writer);
        }

        #endregion Methods
    }
}
