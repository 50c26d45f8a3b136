/*
 * A hidden Grasshopper parameter that stores one pen from the active model, wrapped in
 * GeneralData. The user sets it only through a custom menu item, which opens a PenPicker over the
 * active model pens; an accepted choice replaces everything stored and recomputes the solution.
 * The parameter also listens to the project's pen table change event and refreshes each valid
 * stored pen from the new table by its index. The constructor, AddedToDocument,
 * RemovedFromDocument and the finalizer together keep at most one subscription to that event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using ArchiCAD.Environment;
using ArchiCAD.Model;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using ArchiCAD.UI;
using ArchiCAD.PersistentParams;

namespace ArchiCAD.PersistentParameters
{
    public sealed class Pen : AC_PersistentParam<GeneralData<ArchiCAD.Model.Pen>>
    {
        protected override Bitmap Icon => ImageResources.Param_Pen;
        public override Guid ComponentGuid => new Guid("{6A02ADFD-B585-4C73-A0B1-0856F7904824}");
        public override GH_Exposure Exposure => GH_Exposure.hidden;
        public override bool IconCapableUI => false;

        public Pen() : base(
            Resources.Resources.AC_Pen_PersistentParam_Name,
            Resources.Resources.AC_Pen_PersistentParam_Nickname,
            Resources.Resources.AC_Pen_PersistentParam_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Parameters)
        {
            // Subscribing here ties the parameter to the project event; it is released when the
            // parameter is removed from its document and restored when it is added again.
            Environment.Environment.Project.ModelPenTableChanged += ModelPenTableChanged;
        }

        ~Pen()
        {
            Environment.Environment.Project.ModelPenTableChanged -= ModelPenTableChanged;
        }

        public override void AddedToDocument(GH_Document document)
        {
            base.AddedToDocument(document);
            // The handler is removed before it is added because the constructor has already
            // subscribed. Without the removal, adding the parameter to a document would attach it
            // a second time, and each pen table change would run the handler twice.
            Environment.Environment.Project.ModelPenTableChanged -= ModelPenTableChanged;
            Environment.Environment.Project.ModelPenTableChanged += ModelPenTableChanged;
        }

        public override void RemovedFromDocument(GH_Document document)
        {
            // Unsubscribing before the base call means a parameter that has left its document no
            // longer rewrites its data when the pen table changes.
            Environment.Environment.Project.ModelPenTableChanged -= ModelPenTableChanged;
            base.RemovedFromDocument(document);
        }

        /// <summary>
        /// These three empty overrides hide the default collection and prompt menu entries. The
        /// custom single-value item is then the only way to set a pen from the menu.
        /// </summary>
        protected override void Menu_AppendManageCollection(ToolStripDropDown menu)
        {
        }

        protected override void Menu_AppendPromptMore(ToolStripDropDown menu)
        {
        }

        protected override void Menu_AppendPromptOne(ToolStripDropDown menu)
        {
        }

        protected override ToolStripMenuItem Menu_CustomSingleValueItem()
        {
            // The label is a localized prefix joined to the TypeName of a fresh instance from
            // InstantiateT. Clicking the item runs OnClick.
            return new ToolStripMenuItem(Resources.Resources.AC_AttributePersistentParam_Menu_CustomSingleValueItem_Set_one_ + InstantiateT().TypeName, null, OnClick);
        }

        protected override string HtmlHelp_Source()
        {
            var format = new Grasshopper.GUI.HTML.GH_HtmlFormatter(this);
            format.Title = Resources.Resources.AC_Pen_PersistentParam_Html_Title;
            format.Description = Resources.Resources.AC_Pen_PersistentParam_Html_Description;

            format.AddRemark(Resources.Resources.AC_Pen_PersistentParam_Html_Remark1, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Gray, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Green);
            format.AddRemark(Resources.Resources.AC_Pen_PersistentParam_Html_Remark2, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Gray, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Green);
            format.AddRemark(Resources.Resources.AC_Pen_PersistentParam_Html_Remark3, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Gray, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Green);
            return format.HtmlFormat();
        }

        /// <summary>
        /// This is async void because it is an event handler, so an exception after the await is
        /// not returned to any caller.
        /// </summary>
        private async void OnClick(Object sender, EventArgs eventArgs)
        {
            var models = Environment.Environment.Project.AttributeProvider.ActiveModelPens;
            var selector = new PenPicker(models, null);
            // Only an Ok result changes anything; any other result leaves the stored data as it
            // was.
            if (await selector.ShowAsync() == ModalResult.Ok)
            {
                // Clearing before Append leaves exactly one pen stored. ExpireSolution(true) then
                // recomputes the parameter and its downstream objects.
                PersistentData.Clear();
                PersistentData.Append(new GeneralData<ArchiCAD.Model.Pen>(selector.Selected));
                ExpireSolution(true);
            }
        }

        private void ModelPenTableChanged(object sender, ModelPenTableEventArgs args)
        {
            foreach (var pen in PersistentData)
            {
                // Invalid entries are skipped, so only pens that hold a value are looked up in the
                // new table.
                if (IsPersistentDataValid(pen))
                {
                    // The stored pen is replaced by the table entry at its own Index. For example,
                    // a stored pen with Index 5 becomes args.ModelPens[5], so the same slot now
                    // carries the updated pen data.
                    pen.Value = args.ModelPens[pen.Value.Index];
                }
            }
        }
    }
}
