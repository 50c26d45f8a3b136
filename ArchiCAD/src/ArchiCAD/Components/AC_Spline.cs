/*
 * Turns a curve and a viewpoint reference into a spline element, with optional spline settings, as
 * a Grasshopper component. RegisterInputParams appends three inputs after the base element
 * component's inputs. AddedToDocument renames them by the same indices 1 to 3, and
 * SolveInstanceInternal reads them by those indices, so the order must stay in step across all
 * three methods. A solve produces one spline on output 0 only when both the curve and the
 * viewpoint are present and valid. Serialization stores a version under its own key ahead of the
 * base state.
 */
#region Using Directives

using System;
using System.Drawing;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;

using DG = System.Drawing;


#endregion Using Directives

namespace ArchiCAD.Components
{
    public sealed class AC_Spline : AC_Elem
    {
        /// <summary>
        /// Version stored by Write under the spline component key; it is readonly and the
        /// constructor sets it to 1.0.0.
        /// </summary>
        private readonly GH_IO.Types.GH_Version mVersion;

        protected override Bitmap Icon => Resources.ImageResources.Spline;
        /// <summary>
        /// Grasshopper matches saved components to their type through this identifier, so it has to
        /// remain unchanged for existing definitions to load this component.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{081D7A94-4815-4A80-8409-408E5EFEF181}");

        /// <summary>
        /// The final two base arguments are the category and subcategory; this component is listed
        /// under the document subcategory rather than the design one.
        /// </summary>
        public AC_Spline() : base(Resources.Resources.AC_Spline_Comp_Name, Resources.Resources.AC_Spline_Comp_NickName,
              Resources.Resources.AC_Spline_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Document)
            => mVersion = new GH_IO.Types.GH_Version(1, 0, 0);

        #region Html Help

        /// <summary>
        /// The help text is the base help with one remark block from the spline remark resource
        /// appended after it.
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            var htmlFormatter = new GH_HtmlFormatter(this);
            htmlFormatter.AddRemark(Resources.Resources.AC_Spline_Comp_Html_Remark,
                                    (GH_HtmlFormatterPalette)0, (GH_HtmlFormatterPalette)2);
            return base.HtmlHelp_Source() + htmlFormatter.HtmlFormat();
        }

        #endregion Html Help

        #region Input and Output

        /// <summary>
        /// The base inputs are registered first, so the curve, viewpoint and settings inputs added
        /// here end up at indices 1, 2 and 3.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);

            pManager.AddParameter(new Param_Curve
            {
                Name = Resources.Resources.AC_Spline_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Spline_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Spline_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            });

            // Required input; without a valid viewpoint the solve returns before any spline is
            // built.
            pManager.AddParameter(new PersistentParams.Viewpoint
            {
                Name = Resources.Resources.AC_Spline_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Spline_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Spline_Comp_IParam2_Description,
                Access = GH_ParamAccess.item
            });

            // The only optional input here, so the component can solve with just a curve and a
            // viewpoint.
            pManager.AddParameter(new PersistentParameters.Settings.Spline
            {
                Name = Resources.Resources.AC_Spline_Comp_IParam3_Name,
                NickName = Resources.Resources.AC_Spline_Comp_IParam3_NickName,
                Description = Resources.Resources.AC_Spline_Comp_IParam3_Description,
                Access = GH_ParamAccess.item,
                Optional = true
            });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
            => pManager.AddParameter(new PersistentParams.AC_Spline
            {
                Name = Resources.Resources.AC_Spline_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Spline_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Spline_Comp_OParam1_Description,
                Access = GH_ParamAccess.item
            });

        /// <summary>
        /// Reassigns name, nickname and description to every parameter by index from the resources.
        /// The nickname takes the full name instead when the canvas is set to display full names.
        /// The base handler is called last, after all four parameters are relabelled.
        /// </summary>
        public override void AddedToDocument(GH_Document document)
        {

            var l_Params = Params.Input[1];
            l_Params.Name = Resources.Resources.AC_Spline_Comp_IParam1_Name;
            l_Params.NickName = (!Grasshopper.CentralSettings.CanvasFullNames) ?
                                Resources.Resources.AC_Spline_Comp_IParam1_NickName :
                                Resources.Resources.AC_Spline_Comp_IParam1_Name;
            l_Params.Description = Resources.Resources.AC_Spline_Comp_IParam1_Description;

            l_Params = Params.Input[2];
            l_Params.Name = Resources.Resources.AC_Spline_Comp_IParam2_Name;
            l_Params.NickName = (!Grasshopper.CentralSettings.CanvasFullNames) ?
                                 Resources.Resources.AC_Spline_Comp_IParam2_NickName :
                                 Resources.Resources.AC_Spline_Comp_IParam2_Name;
            l_Params.Description = Resources.Resources.AC_Spline_Comp_IParam2_Description;

            l_Params = Params.Input[3];
            l_Params.Name = Resources.Resources.AC_Spline_Comp_IParam3_Name;
            l_Params.NickName = (!Grasshopper.CentralSettings.CanvasFullNames) ?
                                 Resources.Resources.AC_Spline_Comp_IParam3_NickName :
                                 Resources.Resources.AC_Spline_Comp_IParam3_Name;
            l_Params.Description = Resources.Resources.AC_Spline_Comp_IParam3_Description;

            l_Params = Params.Output[0];
            l_Params.Name = Resources.Resources.AC_Spline_Comp_OParam1_Name;
            l_Params.NickName = (!Grasshopper.CentralSettings.CanvasFullNames) ?
                                Resources.Resources.AC_Spline_Comp_OParam1_NickName :
                                Resources.Resources.AC_Spline_Comp_OParam1_Name;
            l_Params.Description = Resources.Resources.AC_Spline_Comp_OParam1_Description;

            base.AddedToDocument(document);
        }

        #endregion Input and Output

        #region Solve Instance

        /// <summary>
        /// The base solve runs first. Each required input is then checked in turn, and any failure
        /// returns with output 0 left empty. For example, a valid curve with no viewpoint connected
        /// stops at the second check.
        /// </summary>
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            base.SolveInstanceInternal(dataAccess);

            GH_Curve curve = null;
            // GetData is evaluated before IsValid, so a failed fetch returns before the still-null
            // variable is dereferenced.
            if (!dataAccess.GetData(1, ref curve) ||
                !curve.IsValid)
                return;

            Types.Ref<Model.Viewpoints.GeneralViewpoint> viewpoint = null;
            if (!dataAccess.GetData(2, ref viewpoint) ||
                !viewpoint.IsValid)
                return;

            // The spline is built from the raw curve and the referenced viewpoint value, in that
            // argument order.
            var spline = new Base.AC_Spline(curve.Value, viewpoint.Value);

            Types.Settings<Model.Settings.Spline> settings = null;
            // Settings are copied onto the spline only when input 3 supplies data; otherwise it
            // keeps the settings its constructor set.
            if (dataAccess.GetData(3, ref settings))
                spline.Settings = settings.Value;

            // The result is wrapped in the goo type expected by the output parameter registered in
            // RegisterOutputParams.
            dataAccess.SetData(0, new Types.AC_Spline(spline));
        }

        #endregion Solve Instance

        #region Serialization

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // Only the presence of the key is checked, not the stored version. A
                // NullReferenceException while reading it is tolerated, and the base state is still
                // read.
                reader.GetVersion("AC_SplineComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The version entry goes under the same key that Read queries, and it is written
            // before the base state.
            writer.SetVersion("AC_SplineComponent", mVersion);
            return base.Write(writer);
        }

        #endregion Serialization
    }
}
