/*
 * Places a text element as a Grasshopper component: it takes a string, an insertion point, a
 * viewpoint reference and optional text settings, and it outputs one text object.
 * RegisterInputParams appends four inputs after the base element component's inputs.
 * AddedToDocument relabels those parameters by index, and SolveInstanceInternal reads them by the
 * same indices 1 to 4, so all three must keep the same order. A solve produces output only when
 * the string, point and viewpoint inputs all yield data. Serialization writes a version under its
 * own key before the base state.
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
    public sealed class AC_Text : AC_Elem
    {
        /// <summary>
        /// Version that Write stores under the text component key; being readonly, it is fixed by
        /// the constructor at 1.0.0.
        /// </summary>
        private readonly GH_IO.Types.GH_Version mVersion;

        protected override Bitmap Icon => Resources.ImageResources.Component_Text;
        /// <summary>
        /// Grasshopper identifies this component type in saved definitions by this value, so it
        /// must not change if existing files are to reload it.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{68C81A70-1425-4D3F-B9D0-E9C50EDBBABF}");

        /// <summary>
        /// The last two base arguments place the component under the document subcategory of its
        /// category.
        /// </summary>
        public AC_Text() : base(Resources.Resources.AC_Text_Comp_Name, Resources.Resources.AC_Text_Comp_NickName,
              Resources.Resources.AC_Text_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Document)
            => mVersion = new GH_IO.Types.GH_Version(1, 0, 0);

        #region Html Help

        /// <summary>
        /// The help page consists of the base help followed by one remark block from the text
        /// remark resource.
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            var htmlFormatter = new GH_HtmlFormatter(this);
            htmlFormatter.AddRemark(Resources.Resources.AC_Text_Comp_Html_Remark,
                                    (GH_HtmlFormatterPalette)0, (GH_HtmlFormatterPalette)2);
            return base.HtmlHelp_Source() + htmlFormatter.HtmlFormat();
        }

        #endregion Html Help

        #region Input and Output

        /// <summary>
        /// Because the base registers its inputs first, the string, point, viewpoint and settings
        /// inputs added here land at indices 1, 2, 3 and 4.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);

            // Explicitly required, like the point and viewpoint inputs below it.
            pManager.AddParameter(new Param_String
            {
                Name = Resources.Resources.AC_Text_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Text_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Text_Comp_IParam1_Description,
                Access = GH_ParamAccess.item,
                Optional = false
            });
            pManager.AddParameter(new Param_Point
            {
                Name = Resources.Resources.AC_Text_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Text_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Text_Comp_IParam2_Description,
                Access = GH_ParamAccess.item,
                Optional = false
            });

            pManager.AddParameter(new PersistentParams.Viewpoint
            {
                Name = Resources.Resources.AC_Text_Comp_IParam3_Name,
                NickName = Resources.Resources.AC_Text_Comp_IParam3_NickName,
                Description = Resources.Resources.AC_Text_Comp_IParam3_Description,
                Access = GH_ParamAccess.item,
                Optional = false
            });

            // The only optional input; when it is left unconnected, the text keeps the settings
            // its constructor assigns.
            pManager.AddParameter(new PersistentParameters.Settings.Text
            {
                Name = Resources.Resources.AC_Text_Comp_IParam4_Name,
                NickName = Resources.Resources.AC_Text_Comp_IParam4_NickName,
                Description = Resources.Resources.AC_Text_Comp_IParam4_Description,
                Access = GH_ParamAccess.item,
                Optional = true
            });
        }

        /// <summary>
        /// Exactly one output, at index 0, which SolveInstanceInternal fills with the wrapped text
        /// object.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
            => pManager.AddParameter(new PersistentParams.AC_Text
            {
                Name = Resources.Resources.AC_Text_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Text_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Text_Comp_OParam1_Description,
                Access = GH_ParamAccess.item
            });

        /// <summary>
        /// Refreshes each parameter's name, nickname and description by index from the resources,
        /// covering the four inputs and the single output. When the canvas is set to show full
        /// names, the nickname takes the full name. The base handler is called only after all five
        /// parameters are relabelled.
        /// </summary>
        public override void AddedToDocument(GH_Document document)
        {

            var l_Params = Params.Input[1];
            l_Params.Name = Resources.Resources.AC_Text_Comp_IParam1_Name;
            l_Params.NickName = (!Grasshopper.CentralSettings.CanvasFullNames) ?
                                Resources.Resources.AC_Text_Comp_IParam1_NickName :
                                Resources.Resources.AC_Text_Comp_IParam1_Name;
            l_Params.Description = Resources.Resources.AC_Text_Comp_IParam1_Description;

            l_Params = Params.Input[2];
            l_Params.Name = Resources.Resources.AC_Text_Comp_IParam2_Name;
            l_Params.NickName = (!Grasshopper.CentralSettings.CanvasFullNames) ?
                                 Resources.Resources.AC_Text_Comp_IParam2_NickName :
                                 Resources.Resources.AC_Text_Comp_IParam2_Name;
            l_Params.Description = Resources.Resources.AC_Text_Comp_IParam2_Description;

            l_Params = Params.Input[3];
            l_Params.Name = Resources.Resources.AC_Text_Comp_IParam3_Name;
            l_Params.NickName = (!Grasshopper.CentralSettings.CanvasFullNames) ?
                                 Resources.Resources.AC_Text_Comp_IParam3_NickName :
                                 Resources.Resources.AC_Text_Comp_IParam3_Name;
            l_Params.Description = Resources.Resources.AC_Text_Comp_IParam3_Description;

            l_Params = Params.Input[4];
            l_Params.Name = Resources.Resources.AC_Text_Comp_IParam4_Name;
            l_Params.NickName = (!Grasshopper.CentralSettings.CanvasFullNames) ?
                                 Resources.Resources.AC_Text_Comp_IParam4_NickName :
                                 Resources.Resources.AC_Text_Comp_IParam4_Name;
            l_Params.Description = Resources.Resources.AC_Text_Comp_IParam4_Description;

            l_Params = Params.Output[0];
            l_Params.Name = Resources.Resources.AC_Text_Comp_OParam1_Name;
            l_Params.NickName = (!Grasshopper.CentralSettings.CanvasFullNames) ?
                                Resources.Resources.AC_Text_Comp_OParam1_NickName :
                                Resources.Resources.AC_Text_Comp_OParam1_Name;
            l_Params.Description = Resources.Resources.AC_Text_Comp_OParam1_Description;

            base.AddedToDocument(document);
        }

        #endregion Input and Output

        #region Solve Instance

        /// <summary>
        /// Runs the base solve first, then fetches the inputs in order and returns at the first one
        /// that is missing. Output 0 is written only once the string, point and viewpoint have all
        /// been obtained.
        /// </summary>
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            base.SolveInstanceInternal(dataAccess);

            GH_String text = null;
            // The || short-circuit means IsValid is read only after GetData has succeeded, so the
            // null-initialised variable is never dereferenced when the fetch fails.
            if (!dataAccess.GetData(1, ref text) ||
                !text.IsValid)
                return;

            // Unlike the other inputs, the point starts as a new instance, and only the GetData
            // result is tested; its validity is not checked.
            GH_Point point = new GH_Point();
            if (!dataAccess.GetData(2, ref point))
                return;

            Types.Ref<Model.Viewpoints.GeneralViewpoint> viewpoint = null;
            if (!dataAccess.GetData(3, ref viewpoint) ||
                !viewpoint.IsValid)
                return;

            // The constructor receives the raw string, the raw point and the referenced viewpoint,
            // in that order.
            var tex = new Base.AC_Text(text.Value, point.Value, viewpoint.Value);

            Types.Settings<Model.Settings.Text> settings = null;
            // Settings are applied only when input 4 supplies data; otherwise the text keeps its
            // constructor settings.
            if (dataAccess.GetData(4, ref settings))
                tex.Settings = settings.Value;

            // Wraps the text object in the goo type that the output parameter carries.
            dataAccess.SetData(0, new Types.AC_Text(tex));
        }

        #endregion Solve Instance

        #region Serialization

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // Only checks that the "TextComponent" key can be read; the version value is
                // ignored. A NullReferenceException is tolerated, and the base state is still read.
                reader.GetVersion("TextComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The key here must stay identical to the one Read looks up, and the version is
            // written before the base data.
            writer.SetVersion("TextComponent", mVersion);
            return base.Write(writer);
        }

        #endregion Serialization
    }
}
