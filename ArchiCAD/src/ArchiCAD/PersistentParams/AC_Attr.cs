/*
 * Keeps every attribute value stored in a persistent Grasshopper parameter's PersistentData tree
 * in step with the AC_AttributeManager events. Each handler walks all stored items and updates
 * those that match. For change, create and delete events the solution is expired once, only if
 * something matched. Validation instead awaits the manager for each item in turn and expires after
 * each one. The standard value prompts and collection menus are disabled, leaving a single menu
 * item whose click handler subclasses supply. Handlers are attached at construction, re-attached
 * on each add to a document, and detached on removal, on document close and in the finalizer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ArchiCAD.Base;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// Persistent counterpart of the single-value attribute parameter; T must be a reference type
    /// implementing IAC_Attr.
    /// </summary>
    public abstract class AC_Attr<T> : AC_PersistentParam<T> where T : class, Types.IAC_Attr
    {
        #region --- Override ---

        protected override Bitmap Icon
        {
            get { return null; }
        }

        /// <summary>
        /// This one GUID applies to every subclass that does not override it.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{8A4058B5-F3C7-4E26-B563-B8C6CFFDB2D9}");
        /// <summary>
        /// Hidden exposure keeps this generic base out of the component toolbar.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;
        public override bool IconCapableUI => false;

        #endregion

        #region --- Constructor ---

        protected AC_Attr(string name, string nickname, string description, string category, string subcategory) : base(name, nickname, description, category, subcategory)
        {
            AC_AttributeManager.Instance.AttributeCreated += OnAcAttributeCreated;
            AC_AttributeManager.Instance.AttributeChanged += OnAcAttributeChanged;
            AC_AttributeManager.Instance.AttributeDeleted += OnAcAttributeDeleted;
            AC_AttributeManager.Instance.AttributeValidate += OnAcAttributeValidate;
        }

        /// <summary>
        /// Removes the same four handlers the constructor attached.
        /// </summary>
        ~AC_Attr()
        {
            AC_AttributeManager.Instance.AttributeCreated -= OnAcAttributeCreated;
            AC_AttributeManager.Instance.AttributeChanged -= OnAcAttributeChanged;
            AC_AttributeManager.Instance.AttributeDeleted -= OnAcAttributeDeleted;
            AC_AttributeManager.Instance.AttributeValidate -= OnAcAttributeValidate;
        }

        #endregion

        #region --- Callbacks ---

        /// <summary>
        /// Items are matched with Equals, and only items that are currently valid are refreshed. A
        /// flag collects matches, so the solution expires once however many items changed.
        /// </summary>
        private void OnAcAttributeChanged(object sender, AC_AttributeEventArgs args)
        {
            var isExpired = false;
            foreach (T data in PersistentData)
            {
                if (data != null && data.IsAcValid)
                {
                    var acAttribute = data.EmitAcAttribute();
                    if (acAttribute.Equals(args.Attribute))
                    {
                        data.LoadAcAttribute(args.Attribute);
                        isExpired = true;
                    }
                }
            }
            if (isExpired)
            {
                ExpireSolution(true);
            }
        }

        /// <summary>
        /// Only invalid items are matched, so stored values pointing at missing attributes revive
        /// when a matching attribute is created.
        /// </summary>
        private void OnAcAttributeCreated(object sender, AC_AttributeEventArgs args)
        {
            var isExpired = false;
            foreach (T data in PersistentData)
            {
                if (data != null && !data.IsAcValid)
                {
                    var acAttribute = data.EmitAcAttribute();
                    if (acAttribute.Equals(args.Attribute))
                    {
                        data.LoadAcAttribute(args.Attribute);
                        isExpired = true;
                    }
                }
            }
            if (isExpired)
            {
                ExpireSolution(true);
            }
        }

        /// <summary>
        /// A list snapshot is enumerated because RemoveData changes PersistentData during the loop.
        /// Matching is by Index, and every matching item is removed.
        /// </summary>
        private void OnAcAttributeDeleted(object sender, AC_AttributeEventArgs args)
        {
            var isExpired = false;
            foreach (T data in PersistentData.Cast<T>().ToList())
            {
                if (data != null && data.IsAcValid)
                {
                    var acAttribute = data.EmitAcAttribute();
                    if (acAttribute.Index == args.Attribute.Index)
                    {
                        // The item is removed from PersistentData while a copy of it is being enumerated.
                        PersistentData.RemoveData(data);
                        isExpired = true;
                        // Once the last item is gone, Clear empties the tree entirely so no empty
                        // branches are left behind.
                        if (PersistentData.IsEmpty)
                        {
                            PersistentData.Clear();
                        }
                    }
                }
            }
            if (isExpired)
            {
                ExpireSolution(true);
            }
        }

        /// <summary>
        /// Each item is validated in sequence with an await between them, and the solution expires
        /// after every item rather than once at the end.
        /// </summary>
        private async void OnAcAttributeValidate(object sender)
        {
            if (IsConnected)
            {
                foreach (T data in PersistentData)
                {
                    if (data != null)
                    {
                        var acData = data.EmitAcAttribute();
                        var validatedAcData = await AC_AttributeManager.Instance.ValidateAttribute(acData);
                        data.LoadAcAttribute(validatedAcData);
                        ExpireSolution(true);
                    }
                }
            }
        }

        #endregion

        #region --- GUI ---

        /// <summary>
        /// Left empty so the base class adds no manage-collection entry to the context menu.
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

        /// <summary>
        /// The label is a localized prefix followed by the TypeName of a new T instance, created
        /// only to read that name.
        /// </summary>
        protected override ToolStripMenuItem Menu_CustomSingleValueItem()
        {
            string tagName = Resources.Resources.AC_AttributePersistentParam_Menu_CustomSingleValueItem_Set_one_;
            var newAcData = InstantiateT();
            tagName += newAcData.TypeName;
            return new ToolStripMenuItem(tagName, null, OnClick);
        }

        /// <summary>
        /// Target of the menu item; it does nothing here, so subclasses override it to set a value.
        /// </summary>
        protected virtual void OnClick(object sender, EventArgs eventArgs)
        {

        }

        /// <summary>
        /// Returning false, with the cancel results below, means no value can be set through the
        /// standard prompts.
        /// </summary>
        protected override bool Prompt_ManageCollection(GH_Structure<T> values)
        {
            return false;
        }

        protected override GH_GetterResult Prompt_Plural(ref List<T> values)
        {
            return GH_GetterResult.cancel;
        }

        protected override GH_GetterResult Prompt_Singular(ref T value)
        {
            return GH_GetterResult.cancel;
        }

        #endregion

        #region --- FileIO ---

        /// <summary>
        /// Detaching before attaching leaves one handler of each kind even though the constructor
        /// already subscribed. Stored values are then revalidated with ArchiCAD when connected.
        /// </summary>
        public override async void AddedToDocument(GH_Document document)
        {
            base.AddedToDocument(document);
            DetachAcEvents();
            AC_AttributeManager.Instance.AttributeCreated += OnAcAttributeCreated;
            AC_AttributeManager.Instance.AttributeChanged += OnAcAttributeChanged;
            AC_AttributeManager.Instance.AttributeDeleted += OnAcAttributeDeleted;
            AC_AttributeManager.Instance.AttributeValidate += OnAcAttributeValidate;
            if (IsConnected)
            {
                foreach (T data in PersistentData)
                {
                    if (data != null)
                    {
                        var acData = data.EmitAcAttribute();
                        var validatedAcData = await AC_AttributeManager.Instance.ValidateAttribute(acData);
                        data.LoadAcAttribute(validatedAcData);
                        ExpireSolution(true);
                    }
                }
            }
        }

        /// <summary>
        /// The base removal runs first and the handlers are detached afterwards.
        /// </summary>
        public override void RemovedFromDocument(GH_Document document)
        {
            base.RemovedFromDocument(document);
            DetachAcEvents();
        }

        /// <summary>
        /// Closing a document detaches the handlers, so parameters of a closed document no longer
        /// react to ArchiCAD events.
        /// </summary>
        public override void DocumentContextChanged(GH_Document document, GH_DocumentContext context)
        {
            base.DocumentContextChanged(document, context);
            if (context == GH_DocumentContext.Close)
            {
                DetachAcEvents();
            }
        }

        /// <summary>
        /// With standard C# events, removing a handler that is not subscribed changes nothing, so
        /// this is harmless to call more than once.
        /// </summary>
        private void DetachAcEvents()
        {
            AC_AttributeManager.Instance.AttributeCreated -= OnAcAttributeCreated;
            AC_AttributeManager.Instance.AttributeChanged -= OnAcAttributeChanged;
            AC_AttributeManager.Instance.AttributeDeleted -= OnAcAttributeDeleted;
            AC_AttributeManager.Instance.AttributeValidate -= OnAcAttributeValidate;
        }
        
        #endregion
    }
}
