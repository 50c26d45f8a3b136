/*
 * Declares a Grasshopper persistent parameter for ArchiCAD.Types.AC_Object values that also
 * listens to the DetailedPreviewChanged event on the AC_SettingsManager singleton. The constructor
 * and AddedToDocument subscribe, and RemovedFromDocument unsubscribes. Each notification expires
 * the solution so that the affected objects compute again. The other members supply the icon,
 * fixed id, type tag, help page and menu entries, as the sibling parameters do.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ArchiCAD.Base;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;

namespace ArchiCAD.PersistentParams
{
    public sealed class AC_Object : AC_Elem<ArchiCAD.Types.AC_Object>
    {
        protected override Bitmap Icon
        {
            get { return ImageResources.ACObjectParam; }
        }

        /// <summary>
        /// Saved documents refer to this parameter type by this id, so it must not change and must
        /// not collide with another parameter's id.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{90FA841A-27E7-437C-B6FE-DFD0A0C06D0C}"); }
        }

        public override AC_Elem_Type ParamType
        {
            get { return AC_Elem_Type.Object; }
        }

        public AC_Object() : base(Resources.Resources.AC_Object_PersistentParam_Name, Resources.Resources.AC_Object_PersistentParam_NickName,
                                  Resources.Resources.AC_Object_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
            // Subscribing to a singleton event keeps this parameter reachable from the settings
            // manager while subscribed; removing it from its document unsubscribes.
            AC_SettingsManager.Instance.DetailedPreviewChanged += DetailedPreviewChanged;
        }

        ~AC_Object()
        {
            AC_SettingsManager.Instance.DetailedPreviewChanged -= DetailedPreviewChanged;
        }

        public override void AddedToDocument(GH_Document document)
        {
            // Removing before adding leaves a single subscription when the constructor has already
            // subscribed or when the parameter is added again. With two subscriptions, one preview
            // change would expire the solution twice.
            AC_SettingsManager.Instance.DetailedPreviewChanged -= DetailedPreviewChanged;
            AC_SettingsManager.Instance.DetailedPreviewChanged += DetailedPreviewChanged;
            // The base call comes after resubscribing, so the parameter is listening by the time
            // the document takes it over.
            base.AddedToDocument(document);
        }

        public override void RemovedFromDocument(GH_Document document)
        {
            // Dropping the subscription lets the singleton release this parameter once it leaves
            // the document. Adding it back later subscribes again through AddedToDocument.
            AC_SettingsManager.Instance.DetailedPreviewChanged -= DetailedPreviewChanged;
            base.RemovedFromDocument(document);
        }

        /// <summary>
        /// When attributes exist, GetTopLevel.DocObject is expired. That is the owning component if
        /// this parameter is one of its inputs or outputs, or the parameter itself if it sits alone
        /// on the canvas. Without attributes, the parameter expires itself directly.
        /// </summary>
        private void DetailedPreviewChanged(Object sender, AC_DetailedPreviewEventArgs args)
        {
            if(Attributes != null)
            {
                // Both branches pass the expiry to AC_Utility.Invoke as a delegate instead of
                // calling it inline. ExpireSolution(true) also asks for a new solution.
                AC_Utility.Invoke(() =>
                {
                    Attributes.GetTopLevel.DocObject.ExpireSolution(true);
                });
            }
            else
            {
                AC_Utility.Invoke(() =>
                {
                    ExpireSolution(true);
                });
            }
        }

        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter html = new GH_HtmlFormatter(this);

            html.Title = Resources.Resources.AC_Object_PersistentParam_Html_Title;
            html.Description = Resources.Resources.AC_Object_PersistentParam_Html_Description;

            // The two remarks appear in this order and share the black and red palette pair.
            html.AddRemark(Resources.Resources.AC_Object_PersistentParam_Html_Remark1, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);
            html.AddRemark(Resources.Resources.AC_Object_PersistentParam_Html_Remark2, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Red);

            return html.HtmlFormat();
        }

        /// <summary>
        /// Resource text, no image, and the click goes to the inherited plural prompt handler.
        /// </summary>
        protected override ToolStripMenuItem Menu_CustomMultiValueItem()
        {
            return new ToolStripMenuItem(Resources.Resources.AC_Object_PersistentParam_Set_Multiple, null, PromptPluralHandler);
        }

        protected override ToolStripMenuItem Menu_CustomSingleValueItem()
        {
            return new ToolStripMenuItem(Resources.Resources.AC_Object_PersistentParam_Set_One, null, PromptSingularHandler);
        }
    }

}
