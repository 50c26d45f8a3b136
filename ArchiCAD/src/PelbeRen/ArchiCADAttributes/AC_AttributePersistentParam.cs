using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using GrassHopperConnection;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

// ReSharper disable once CheckNamespace
namespace PelbeRen.ArchiCADAttributes
{
    /// <summary>
    /// Base class for ARCHICAD attribute 'persistent' parameters
    /// </summary>
    /// <typeparam name="T">Wrapper class of the corresponding attribute</typeparam>
    public abstract class AC_AttributePersistentParam<T> : AC_PersistentParam<T> where T : class, IAC_Attribute, new()
    {
        #region Properties
        /// <summary>
        /// Use to identify the corresponding attribute type.
        /// </summary>
        protected abstract AttributeType ParamAttributeType { get; }
        #endregion

        #region Abstract methods
        /// <summary>
        /// Attribute name selector
        /// </summary>
        /// <param name="attributes">Available attributes in ARCHICAD</param>
        protected abstract void ShowSelector(List<ElementAttributeManaged> attributes);
        #endregion

        #region Constructor and Destructor

        /// <summary>
        /// Subscribes to the singleton manager's events, so the manager holds a reference to this
        /// parameter for as long as the handlers stay attached.
        /// </summary>
        protected AC_AttributePersistentParam(string name, string nickname, string description, string category, string subcategory)
            : base(name, nickname, description, category, subcategory)
        {
            ArchiCADAttributeManager.Instance.AttributeCreated += OnACAttributeCreated;
            ArchiCADAttributeManager.Instance.AttributeChanged += OnACAttributeChanged;
            ArchiCADAttributeManager.Instance.AttributeDeleted += OnACAttributeDeleted;
            ArchiCADAttributeManager.Instance.AttributeValidate += OnAttributeValidate;
        }

        /// <summary>
        /// Unsubscribing here only runs if the finalizer runs, and the manager's delegates keep
        /// this object reachable until then, so the handlers are also removed when the parameter
        /// leaves its document.
        /// </summary>
        ~AC_AttributePersistentParam()
        {
            ArchiCADAttributeManager.Instance.AttributeCreated -= OnACAttributeCreated;
            ArchiCADAttributeManager.Instance.AttributeChanged -= OnACAttributeChanged;
            ArchiCADAttributeManager.Instance.AttributeDeleted -= OnACAttributeDeleted;
            ArchiCADAttributeManager.Instance.AttributeValidate -= OnAttributeValidate;
        }

        #endregion
        #region IGH_Param implementation

        /// <summary>
        /// Make the AC attribute param visibile only from Param menu. Otherwise it handles in a different way due to the AC attribute specialities
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        public override bool IconCapableUI => false;
        #endregion

        #region Property and Menu methods

        /// <summary>
        /// The attribute list arrives through the callback rather than a return value, so
        /// ShowSelector must cope with being called off the UI thread.
        /// </summary>
        private void OnGetSingleValueMenuClick(object sender, System.EventArgs eventArgs)
        {
            ArchiCADAttributeManager.Instance.GetAttributes(new GetAttributesArgs
            {
                Callback = ShowSelector,
                Type = ParamAttributeType
            });
        }

        /// <summary>
        /// InstantiateT builds a throwaway T only to read its TypeName for the menu label.
        /// </summary>
        protected override ToolStripMenuItem Menu_CustomSingleValueItem()
        {
            string menuEntry = Resources.Resources.AC_AttributePersistentParam_Menu_CustomSingleValueItem_Set_one_ + InstantiateT().TypeName;
            return new ToolStripMenuItem(menuEntry, null, OnGetSingleValueMenuClick);
        }

        /// <summary>
        /// The standard prompt, collection and manage entries are removed so values can only be set
        /// through the selector entry.
        /// </summary>
        protected override void Menu_AppendPromptOne(ToolStripDropDown menu)
        {
            // Disabled
        }

        protected override void Menu_AppendPromptMore(ToolStripDropDown menu)
        {
            // Disabled
        }

        protected override void Menu_AppendManageCollection(ToolStripDropDown menu)
        {
            // Disabled
        }

        /// <summary>
        /// Returning cancel keeps any Grasshopper prompt path from changing the stored data.
        /// </summary>
        protected override GH_GetterResult Prompt_Plural(ref List<T> values)
        {
            return GH_GetterResult.cancel;
        }

        protected override GH_GetterResult Prompt_Singular(ref T value)
        {
            return GH_GetterResult.cancel;
        }

        protected override bool Prompt_ManageCollection(GH_Structure<T> values)
        {
            return false;
        }
        #endregion

        #region Event handlers

        protected virtual void OnACAttributeCreated(object sender, AttributesChangedEventArgs args)
        {
            // Most of the parameters don't need this.
        }

        /// <summary>
        /// Handle attribute change notification from ARCHICAD
        /// </summary>
        /// <param name="sender">ARCHICAD sender object</param>
        /// <param name="args">Callback argument objects</param>
        protected virtual void OnACAttributeChanged(object sender, AttributesChangedEventArgs args)
        {
            // Change events for other attribute types are ignored, because this parameter only
            // stores ParamAttributeType values.
            if (args.Type != ParamAttributeType)
            {
                return;
            }

            // Matching is by type and index; every stored item that matches asks for its own
            // validation, so duplicates cause repeated requests.
            foreach (T prsistentParam in PersistentData.AllData(true).OfType<T>())
            {
                if (prsistentParam.Attribute.Type == args.Type && prsistentParam.Attribute.Index == args.Index)
                {
                    ArchiCADAttributeManager.Instance.ValidateAttribute(new ValidateAttributesArgs
                    {
                        Attribute = prsistentParam.Attribute,
                        Callback = OnPersistentDataValidate
                    });
                }
            }
        }

        /// <summary>
        /// Unlike the change handler, this has no type filter, but the per-item check still
        /// compares the type.
        /// </summary>
        protected virtual void OnACAttributeDeleted(object sender, AttributesChangedEventArgs args)
        {
            foreach (T prsistentParam in PersistentData.AllData(true).OfType<T>())
            {
                if (prsistentParam.Attribute.Type == args.Type && prsistentParam.Attribute.Index == args.Index)
                {
                    // The item stays in persistent data and is only marked invalid, so the
                    // reference can recover if a later validation supplies the attribute again.
                    prsistentParam.Attribute.IsValid = false;
                    ExpireSolution(true);
                }
            }
        }

        /// <summary>
        /// Revalidates every stored item whatever its type or index, for example after the project
        /// in the other application changes.
        /// </summary>
        public void OnAttributeValidate(object sender)
        {
            foreach (T prsistentParam in PersistentData.AllData(true).OfType<T>())
            {
                ArchiCADAttributeManager.Instance.ValidateAttribute(new ValidateAttributesArgs
                {
                    Attribute = prsistentParam.Attribute,
                    Callback = OnPersistentDataValidate
                });
            }
        }
        #endregion

        #region GH_DocumentObject overrides
        /// <summary>
        /// Called when the component is added to the canvas
        /// </summary>
        /// <param name="document"></param>
        public override void AddedToDocument(GH_Document document)
        {
            ArchiCADAttributeManager.Instance.AttributeCreated -= OnACAttributeCreated;
            ArchiCADAttributeManager.Instance.AttributeChanged -= OnACAttributeChanged;
            ArchiCADAttributeManager.Instance.AttributeDeleted -= OnACAttributeDeleted;
            ArchiCADAttributeManager.Instance.AttributeValidate -= OnAttributeValidate;
            ArchiCADAttributeManager.Instance.AttributeCreated += OnACAttributeCreated;
            ArchiCADAttributeManager.Instance.AttributeChanged += OnACAttributeChanged;
            ArchiCADAttributeManager.Instance.AttributeDeleted += OnACAttributeDeleted;
            ArchiCADAttributeManager.Instance.AttributeValidate += OnAttributeValidate;
            // Go through the persistent data and ask for an update
            foreach (T prsistentParam in PersistentData.AllData(true).OfType<T>())
            {
                // Stored data may refer to attributes that changed or vanished while the file was
                // closed, so each item is checked again on load.
                ArchiCADAttributeManager.Instance.ValidateAttribute(new ValidateAttributesArgs
                {
                    Attribute = prsistentParam.Attribute,
                    Callback = OnPersistentDataValidate
                });
            }
            base.AddedToDocument(document);
        }

        public override void RemovedFromDocument(GH_Document document)
        {
            ArchiCADAttributeManager.Instance.AttributeCreated -= OnACAttributeCreated;
            ArchiCADAttributeManager.Instance.AttributeChanged -= OnACAttributeChanged;
            ArchiCADAttributeManager.Instance.AttributeDeleted -= OnACAttributeDeleted;
            ArchiCADAttributeManager.Instance.AttributeValidate -= OnAttributeValidate;
            base.RemovedFromDocument(document);
        }

        public override void DocumentContextChanged(GH_Document document, GH_DocumentContext context)
        {
            base.DocumentContextChanged(document, context);
            if (context == GH_DocumentContext.Close)
            {
                ArchiCADAttributeManager.Instance.AttributeCreated -= OnACAttributeCreated;
                ArchiCADAttributeManager.Instance.AttributeChanged -= OnACAttributeChanged;
                ArchiCADAttributeManager.Instance.AttributeDeleted -= OnACAttributeDeleted;
                ArchiCADAttributeManager.Instance.AttributeValidate -= OnAttributeValidate;
            }
        }

        /// <summary>
        /// Called by the attribute manager if the requested attribute information exists or updated
        /// </summary>
        protected virtual void OnPersistentDataValidate(ElementAttributeManaged attr)
        {
            // A null callback value leaves the stored item untouched, and no solution expires.
            if (attr is null)
            {
                return;
            }

            // Update persistent data, so the item shows up as valid on the UI
            foreach (T prsistentParam in PersistentData.AllData(true).OfType<T>().ToList())
            {
                // The items are copied to a list first, so removing and appending inside this loop
                // does not disturb it; the fresh T carries the updated attribute.
                if (prsistentParam.Attribute.Type == attr.Type && prsistentParam.Attribute.Index == attr.Index)
                {
                    PersistentData.RemoveData(prsistentParam as T);
                    var newT = new T { Attribute = attr };
                    PersistentData.Append(newT);

                    // Expires once for each matching item; duplicates expire the solution more
                    // than once.
                    ExpireSolution(true);
                }
            }
        }
        #endregion
    }
}
