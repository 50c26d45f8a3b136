/*
 * Keeps a Grasshopper parameter's single attribute value in step with the attribute events raised
 * by the AC_AttributeManager singleton. Created and changed events reload the held value from the
 * event's attribute. Deleted events drop the held value, and validate events send it to the
 * manager for checking and load the answer back. Each change then expires the solution. When the
 * solution runs, the held value is appended to the output even if it is invalid, with a warning or
 * error attached. Handlers are re-attached on each add to a document and detached on removal, and
 * the value is serialized before the base parameter state.
 */
using System;
using System.Drawing;
using ArchiCAD.Base;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;

namespace ArchiCAD.Params
{
    public abstract class AC_Attr<T> : AC_Param<T>, IAC_Param_Attr, IAC_Connection where T : class, Types.IAC_Attr
    {
        #region --- Variables ---

        /// <summary>
        /// The one attribute value this parameter outputs. It is null when there is none: after a
        /// matching delete event, or after Read finds an invalid value or hits a
        /// NullReferenceException.
        /// </summary>
        private T mAcAttribute;
        /// <summary>
        /// Text of the runtime message posted when the held value is not valid in ArchiCAD. Each
        /// subclass constructor assigns it.
        /// </summary>
        private string mInvalidErrorMessage;

        public T AcAttribute
        {
            get { return mAcAttribute; }
            set { mAcAttribute = value; }
        }

        public string InvalidErrorMessage
        {
            get
            {
                return mInvalidErrorMessage;
            }

            set
            {
                mInvalidErrorMessage = value;
            }
        }

        #endregion

        #region --- Constructor ---

        protected AC_Attr(string name, string nickname, string description, string category, string subcategory, GH_ParamAccess access) : base(name, nickname, description, category, subcategory, access)
        {
            // Subscribing to the singleton keeps this parameter reachable from the manager, so the
            // handlers are detached when the parameter leaves its document and attached again when
            // it is added.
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
        /// Only a value that is currently valid is refreshed. Matching uses Equals between the
        /// attribute emitted from the held value and the event's attribute, and on a match the
        /// event's data replaces the held state.
        /// </summary>
        private void OnAcAttributeChanged(object sender, AC_AttributeEventArgs args)
        {
            if (mAcAttribute != null && mAcAttribute.IsAcValid)
            {
                var acAttribute = mAcAttribute.EmitAcAttribute();
                if (acAttribute != null && acAttribute.Equals(args.Attribute))
                {
                    mAcAttribute.LoadAcAttribute(args.Attribute);
                    ExpireSolution(true);
                }
            }
        }

        /// <summary>
        /// The counterpart of the change handler: only an invalid held value is matched. A value
        /// that pointed at a missing attribute is therefore revived when a matching attribute is
        /// created.
        /// </summary>
        private void OnAcAttributeCreated(object sender, AC_AttributeEventArgs args)
        {
            if (mAcAttribute != null && !mAcAttribute.IsAcValid)
            {
                var acAttribute = mAcAttribute.EmitAcAttribute();
                if (acAttribute != null && acAttribute.Equals(args.Attribute))
                {
                    mAcAttribute.LoadAcAttribute(args.Attribute);
                    ExpireSolution(true);
                }
            }
        }

        /// <summary>
        /// Deletion is matched by Index alone, not by Equals. The held value is dropped, so the
        /// next solution outputs nothing.
        /// </summary>
        private void OnAcAttributeDeleted(object sender, AC_AttributeEventArgs args)
        {
            if (mAcAttribute != null && mAcAttribute.IsAcValid)
            {
                var acAttribute = mAcAttribute.EmitAcAttribute();
                if (acAttribute != null && acAttribute.Index == args.Attribute.Index)
                {
                    mAcAttribute = null;
                    ExpireSolution(true);
                }
            }
        }

        /// <summary>
        /// Async void, so the solution is expired only after the manager's validation completes,
        /// some time after the event returns.
        /// </summary>
        private async void OnAcAttributeValidate(object sender)
        {
            if (mAcAttribute != null && IsConnected)
            {
                var acData = mAcAttribute.EmitAcAttribute();
                if (acData != null)
                {
                    var validatedAcData = await AC_AttributeManager.Instance.ValidateAttribute(acData);
                    // Checked again after the await, because a delete event may have set the field
                    // to null while validation was pending.
                    if (mAcAttribute != null)
                    {
                        mAcAttribute.LoadAcAttribute(validatedAcData);
                        ExpireSolution(true);
                    }
                }
            }
        }

        #endregion

        #region --- Data Collection ---

        /// <summary>
        /// Outputs only when connected and holding a value. An invalid value is still appended, so
        /// downstream components receive it along with the message.
        /// </summary>
        protected override void CollectVolatileData_Custom()
        {
            if (IsConnected && mAcAttribute != null)
            {
                if (!mAcAttribute.IsAcValid)
                {
                    // An ArchiCAD modal window downgrades the message from error to warning.
                    if (HasACModalWindow)
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, InvalidErrorMessage);
                    }
                    else
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, InvalidErrorMessage);
                    }
                    // Redraws the canvas so the new message is shown.
                    OnDisplayExpired(true);
                }

                m_data.Append(mAcAttribute);
            }
        }

        #endregion

        #region --- FileIO ---

        /// <summary>
        /// The handlers are first removed and then added. A parameter that was subscribed in its
        /// constructor, or removed and re-added, therefore ends with exactly one copy of each
        /// handler, not two.
        /// </summary>
        public override async void AddedToDocument(GH_Document document)
        {
            base.AddedToDocument(document);
            AC_AttributeManager.Instance.AttributeCreated -= OnAcAttributeCreated;
            AC_AttributeManager.Instance.AttributeChanged -= OnAcAttributeChanged;
            AC_AttributeManager.Instance.AttributeDeleted -= OnAcAttributeDeleted;
            AC_AttributeManager.Instance.AttributeValidate -= OnAcAttributeValidate;
            AC_AttributeManager.Instance.AttributeCreated += OnAcAttributeCreated;
            AC_AttributeManager.Instance.AttributeChanged += OnAcAttributeChanged;
            AC_AttributeManager.Instance.AttributeDeleted += OnAcAttributeDeleted;
            AC_AttributeManager.Instance.AttributeValidate += OnAcAttributeValidate;
            // A value loaded from a file is revalidated against the current ArchiCAD state before
            // the first solution uses it.
            if (mAcAttribute != null && IsConnected)
            {
                var acData = mAcAttribute.EmitAcAttribute();
                var validatedAcData = await AC_AttributeManager.Instance.ValidateAttribute(acData);
                mAcAttribute.LoadAcAttribute(validatedAcData);
                ExpireSolution(true);
            }
        }

        /// <summary>
        /// Detaches before the base removal, so no event can expire a parameter that is leaving its
        /// document.
        /// </summary>
        public override void RemovedFromDocument(GH_Document document)
        {
            AC_AttributeManager.Instance.AttributeCreated -= OnAcAttributeCreated;
            AC_AttributeManager.Instance.AttributeChanged -= OnAcAttributeChanged;
            AC_AttributeManager.Instance.AttributeDeleted -= OnAcAttributeDeleted;
            AC_AttributeManager.Instance.AttributeValidate -= OnAcAttributeValidate;
            base.RemovedFromDocument(document);
        }

        #endregion

        #region --- Preview ---

        /// <summary>
        /// Sum of the preview text's width in the standard Grasshopper font and the icon's pixel
        /// width. For example, text 40 px wide with a 16 px icon gives 56. It is 0 when no value is
        /// held.
        /// </summary>
        public float CalculatePreviewLength()
        {
            var length = 0.0f;
            if (mAcAttribute != null)
            {
                length += GH_FontServer.StringWidth(mAcAttribute.PreviewText, GH_FontServer.Standard);
                length += mAcAttribute.PreviewIcon != null ? mAcAttribute.PreviewIcon.Width : 0.0f;
            }
            return length;
        }

        public Bitmap CreatePreviewIcon()
        {
            if (mAcAttribute != null)
            {
                return mAcAttribute.PreviewIcon;
            }
            return null;
        }

        public string CreatePreviewText()
        {
            if (mAcAttribute != null)
            {
                return mAcAttribute.PreviewText;
            }
            return null;
        }

        #endregion

        #region --- IO ---

        /// <summary>
        /// A fresh T is built and filled from the reader, and discarded if it reports not valid.
        /// Base state is read afterwards, including when the attribute part yielded nothing.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                mAcAttribute = InstantiateT();
                mAcAttribute.Read(reader);
                if (!mAcAttribute.IsValid)
                {
                    mAcAttribute = null;
                }
            }
            catch (Exception exception)
            {
                mAcAttribute = null;
                // The exact type is compared, so only a NullReferenceException itself is
                // swallowed, leaving the field null. Any other exception propagates.
                if (exception.GetType() != typeof(NullReferenceException))
                {
                    throw;
                }
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // Nothing is written for the attribute when no value is held; only the base state
            // follows.
            mAcAttribute?.Write(writer);
            return base.Write(writer);
        }

        #endregion
    }
}
