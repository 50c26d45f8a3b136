/*
 * Provides a hidden, obsolete Grasshopper component that splits a stair into its curve, its list
 * of segment types and its settings. The base class supplies the shared deconstruct inputs, and
 * this class adds a stair input and three outputs. SolveInstanceInternal reads the stair and
 * writes all three outputs only when the stair reports it can be deconstructed. Read and Write
 * bracket the base serialization with a version entry under a fixed key and leave the rest to the
 * base.
 */
using System;
using System.Drawing;
using ArchiCAD.PersistentParams;
using ArchiCAD.Types;
using ArchiCAD.Resources;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Rhino.Geometry;

namespace ArchiCAD.Components
{
    /// <summary>
    /// Class implementing a component to deconstruct stairs.
    /// </summary>
    [Obsolete]
    public sealed class AC_Deconstruct_Stair_V1 : AC_Deconstruct_Elem
    {
        #region Properties (2)

        /// <summary>
        /// Icon displayed in the user interface. (overrides icon from <see cref="AC_Component"/>)
        /// </summary>
        protected override Bitmap Icon => ImageResources.Stair_deco;

        /// <summary>
        /// Grasshopper matches saved components by this GUID, so it must stay unchanged for
        /// existing documents to resolve.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{777177E0-30D7-4291-8EA5-04E49D57E7A4}");

        /// <summary>
        /// Hidden exposure keeps the component off the toolbar while it stays loadable.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        #endregion Properties

        #region Constructors

        public AC_Deconstruct_Stair_V1()
            : base(Resources.Resources.AC_Deconstruct_Stair_Comp_Name, Resources.Resources.AC_Deconstruct_Stair_Comp_NickName, Resources.Resources.AC_Deconstruct_Stair_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct)
        {
            // The version is fixed at 1.0.0. Write stores it under the stair component's key.
            mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
        }
        #endregion Constructors

        #region Methods (5)

        /// <summary>
        /// Creates the html help source
        /// </summary>
        /// <returns>The file name of the html help source.</returns>
        protected override string HtmlHelp_Source()
        {
            var formatter = new GH_HtmlFormatter(this);
            formatter.AddRemark(Resources.Resources.AC_Stair_Comp_Html_Remark, GH_HtmlFormatterPalette.Neutral,
                GH_HtmlFormatterPalette.Warning);

            // The stair remark is appended after the base help text.
            return base.HtmlHelp_Source() + formatter.HtmlFormat();
        }

        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // The base inputs come first, and the stair parameter is added after them.
            base.RegisterInputParams(pManager);
            pManager.AddParameter(new PersistentParams.AC_Stair
                                      {
                                          Name = Resources.Resources.AC_Stair_Comp_OParam1_Name,
                                          NickName = Resources.Resources.AC_Stair_Comp_OParam1_NickName,
                                          Description = Resources.Resources.AC_Decons_Stair_Comp_OParam1_Description,
                                          Access = GH_ParamAccess.item
                                      });
        }
        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // The output order fixes the indices used in SolveInstanceInternal: 0 is the curve, 1
            // the segment types and 2 the settings.
            pManager.AddParameter(new Param_Curve
            {
                Name = Resources.Resources.AC_Stair_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Stair_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Stair_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            });

            // Segment types use list access, matching the SetDataList call for index 1.
            pManager.AddParameter(new Param_Integer
            {
                Name = Resources.Resources.AC_Stair_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Stair_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Stair_Comp_IParam2_Description,
                Access = GH_ParamAccess.list
            });

            pManager.AddParameter(new PersistentParams.AC_Stair_Settings
                                      {
                                          Name = Resources.Resources.AC_Stair_Comp_IParam3_Name,
                                          NickName = Resources.Resources.AC_Stair_Comp_IParam3_NickName,
                                          Description = Resources.Resources.AC_Stair_Comp_IParam3_Description
                                      });
            
        }
        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            Types.AC_Stair obj_Stair = null;
            // If no stair is available, nothing is written and the outputs stay empty.
            if (!dataAccess.GetData(0, ref obj_Stair))
            {
                return;
            }

            // A stair that is not deconstructed yields no outputs, so all three stay empty
            // together.
            if (!obj_Stair.IsDeconstructed)
            {
                return;
            }

            dataAccess.SetData(0, obj_Stair.Value.Curve);
            // The segment types go out as a list, so each segment contributes one integer item.
            dataAccess.SetDataList(1, obj_Stair.Value.SegmentType);
            dataAccess.SetData(2, obj_Stair.Value.Settings);
        }

        /// <summary>
        /// Reads our component from the document.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // The version value is discarded, so this call only tests whether the entry
                // exists.
                reader.GetVersion("AC_StairDeconstructComponent");
            }
            catch (NullReferenceException)
            {
                // A missing version entry throws NullReferenceException. Loading still continues
                // through the base reader, just as in the normal path.
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        /// <summary>
        /// Writes our component to the document.
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The key must match the one Read queries.
            writer.SetVersion("AC_StairDeconstructComponent", mVersion);

            return base.Write(writer);
        }
        #endregion Methods

        #region Private fields

        private readonly GH_IO.Types.GH_Version mVersion;

        #endregion
    }
}
