/*
 * Wraps a slab outline as a Grasshopper component that takes a curve and optional slab settings
 * and emits one slab object per solve. RegisterInputParams appends a geometry input and a settings
 * input after the base element component's inputs. AddedToDocument later renames those same
 * parameters by index, so the two methods must agree on the order. SolveInstanceInternal lets the
 * base run first, then reads inputs 1 and 2 and writes output 0. Read and Write place a version
 * entry under a fixed key ahead of the base serialization.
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
    public sealed class AC_Slab : AC_Elem
    {
        /// <summary>
        /// Version that Write stores under the component's key; it is readonly, so it can only be
        /// set in the constructor, which sets it to 2.0.0.
        /// </summary>
        private readonly GH_IO.Types.GH_Version mVersion;

        protected override Bitmap Icon => Resources.ImageResources.Slab;
        /// <summary>
        /// Grasshopper uses this identifier to recognise the component type in saved definitions,
        /// so it must stay constant for existing files to find this component.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{3D8111F8-C531-4B5E-A4C2-EDA63C127DC6}");

        /// <summary>
        /// The last two base arguments give the category and subcategory under which the component
        /// is listed.
        /// </summary>
        public AC_Slab() : base(Resources.Resources.AC_Slab_Comp_Name, Resources.Resources.AC_Slab_Comp_NickName,
              Resources.Resources.AC_Slab_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design)
            => mVersion = new GH_IO.Types.GH_Version(2, 0, 0);

        #region Html Help

        /// <summary>
        /// The help page is the base help text followed by a single remark block built from the
        /// slab remark resource.
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            var htmlFormatter = new GH_HtmlFormatter(this);
            htmlFormatter.AddRemark(Resources.Resources.AC_Slab_Comp_Html_Remark,
                                    (GH_HtmlFormatterPalette)0, (GH_HtmlFormatterPalette)2);
            return base.HtmlHelp_Source() + htmlFormatter.HtmlFormat();
        }

        #endregion Html Help

        #region Input and Output

        /// <summary>
        /// Calling the base first puts its inputs ahead of these two, which is why the geometry
        /// input is read at index 1 and the settings input at index 2.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);

            pManager.AddParameter(new Param_Geometry
            {
                Name = Resources.Resources.AC_Slab_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Slab_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Slab_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            });

            // Optional, so leaving the settings unconnected does not stop the component from
            // solving.
            pManager.AddParameter(new PersistentParameters.Settings.Slab
            {
                Name = Resources.Resources.AC_Slab_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Slab_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Slab_Comp_IParam2_Description,
                Optional = true
            });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
            => pManager.AddParameter(new PersistentParams.AC_Slab
            {
                Name = Resources.Resources.AC_Slab_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Slab_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Slab_Comp_OParam1_Description,
                Access = GH_ParamAccess.item
            });

        /// <summary>
        /// Rewrites name, nickname and description on each parameter by index from the resources.
        /// The nickname slot takes the full name when the canvas is set to show full names. The
        /// base handler runs only after the renaming.
        /// </summary>
        public override void AddedToDocument(GH_Document document)
        {

            var l_Params = Params.Input[1];
            l_Params.Name = Resources.Resources.AC_Slab_Comp_IParam1_Name;
            l_Params.NickName = (!Grasshopper.CentralSettings.CanvasFullNames) ?
                                Resources.Resources.AC_Slab_Comp_IParam1_NickName :
                                Resources.Resources.AC_Slab_Comp_IParam1_Name;
            l_Params.Description = Resources.Resources.AC_Slab_Comp_IParam1_Description;

            l_Params = Params.Input[2];
            l_Params.Name = Resources.Resources.AC_Slab_Comp_IParam2_Name;
            l_Params.NickName = (!Grasshopper.CentralSettings.CanvasFullNames) ?
                                 Resources.Resources.AC_Slab_Comp_IParam2_NickName :
                                 Resources.Resources.AC_Slab_Comp_IParam2_Name;
            l_Params.Description = Resources.Resources.AC_Slab_Comp_IParam2_Description;

            l_Params = Params.Output[0];
            l_Params.Name = Resources.Resources.AC_Slab_Comp_OParam1_Name;
            l_Params.NickName = (!Grasshopper.CentralSettings.CanvasFullNames) ?
                                Resources.Resources.AC_Slab_Comp_OParam1_NickName :
                                Resources.Resources.AC_Slab_Comp_OParam1_Name;
            l_Params.Description = Resources.Resources.AC_Slab_Comp_OParam1_Description;

            base.AddedToDocument(document);
        }

        #endregion Input and Output

        #region Solve Instance

        /// <summary>
        /// If the outline is missing or invalid, the method returns and output 0 stays empty.
        /// Because of the || short-circuit, IsValid is only read after GetData has succeeded and
        /// filled the variable.
        /// </summary>
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            base.SolveInstanceInternal(dataAccess);

            Types.AC_Curve polyline = null;
            if (!dataAccess.GetData(1, ref polyline) ||
                !polyline.IsValid)
                return;

            var slab = new Base.AC_Slab(polyline.Value);

            Types.Settings<Model.Settings.Slab> settings = null;
            // Settings are assigned only when input 2 supplies data; otherwise the slab keeps
            // whatever settings its constructor gave it.
            if (dataAccess.GetData(2, ref settings))
                slab.Settings = settings.Value;

            // Wraps the slab in the goo type that the output parameter from RegisterOutputParams
            // carries.
            dataAccess.SetData(0, new Types.AC_Slab(slab));
        }

        #endregion Solve Instance

        #region Serialization

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // Only the presence of the key is checked; the version value is not compared. A
                // NullReferenceException from the lookup marks an older document, whose base data
                // is still read.
                reader.GetVersion("AC_SlabComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The key must match the one Read looks up, and the version entry is written before
            // the base data.
            writer.SetVersion("AC_SlabComponent", mVersion);
            return base.Write(writer);
        }

        #endregion Serialization
    }
}
