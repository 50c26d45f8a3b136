using PelbeRen.Resources;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using System;
using PelbeRen.ArchiCADAttributes;
using GrassHopperConnection;

namespace PelbeRen
{
    /// <summary>
    /// Persistent variant of AC_Param with the same connection tracking.
    /// </summary>
    public abstract class AC_PersistentParam<T> : GH_PersistentParam<T>, IAC_PersistentParam where T : class, IGH_Goo
    {
        private bool mIsConnected = true;

        public bool IsConnected
        {
            get { return mIsConnected; }
        }

        public string IsConnectedWhyNot
        {
            get { return Resources.Resources.Connection_Error; }
        }

        protected AC_PersistentParam(GH_InstanceDescription nTag) : base(nTag) 
        {
            PelbeRenManager.Instance.ConnectionChangedEvent += OnConnectionChanged;
        }

        protected AC_PersistentParam(string name, string nickname, string description, string category, string subcategory) : base(name, nickname, description, category, subcategory) 
        {
            PelbeRenManager.Instance.ConnectionChangedEvent += OnConnectionChanged;
        }

        ~AC_PersistentParam()
        {
            PelbeRenManager.Instance.ConnectionChangedEvent -= OnConnectionChanged;
        }

        public override void AddedToDocument(GH_Document document)
        {
            PelbeRenManager.Instance.ConnectionChangedEvent -= OnConnectionChanged;
            PelbeRenManager.Instance.ConnectionChangedEvent += OnConnectionChanged;
            base.AddedToDocument(document);
        }

        public override void RemovedFromDocument(GH_Document document)
        {
            PelbeRenManager.Instance.ConnectionChangedEvent -= OnConnectionChanged;
            base.RemovedFromDocument(document);
        }

        public override void DocumentContextChanged(GH_Document document, GH_DocumentContext context)
        {
            base.DocumentContextChanged(document, context);
            if (context == GH_DocumentContext.Close)
                PelbeRenManager.Instance.ConnectionChangedEvent -= OnConnectionChanged;
        }

        private void OnConnectionChanged(object sender, ConnectionChangedEventArgs args)
        {
            mIsConnected = args.ConnectionState;
            if (!mIsConnected && Attributes != null && Attributes.IsTopLevel)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, Resources.Resources.Connection_Error);
                OnDisplayExpired(true);
            }
        }
    }
}

namespace PelbeRen.ArchiCADAttributes
{
    /// <summary>
    /// Parameter holding one picked CAD attribute. It stays in step with create, change, delete and
    /// validate events from the attribute manager.
    /// </summary>
    public abstract class AC_AttributeParam<T> : AC_Param<T> where T: class, IAC_Attribute, new()
    {
        private T mACAttribute;
        private string mInvalidErrorMessage;

        public T ACAttribute
        {
            get { return mACAttribute; }
            set { mACAttribute = value; }
        }

        public string InvalidErrorMessage
        {
            get { return mInvalidErrorMessage; }
            set { mInvalidErrorMessage = value; }
        }

        protected AC_AttributeParam(string name, string nickname, string description, string category,
            string subcategory, GH_ParamAccess access) : base(name, nickname, description, category, subcategory, access)
        {
            ArchiCADAttributeManager.Instance.AttributeCreated += OnACAttributeCreated;
            ArchiCADAttributeManager.Instance.AttributeChanged += OnACAttributeChanged;
            ArchiCADAttributeManager.Instance.AttributeDeleted += OnACAttributeDeleted;
            ArchiCADAttributeManager.Instance.AttributeValidate += OnAttributeValidate;
        }

        ~AC_AttributeParam()
        {
            ArchiCADAttributeManager.Instance.AttributeCreated -= OnACAttributeCreated;
            ArchiCADAttributeManager.Instance.AttributeChanged -= OnACAttributeChanged;
            ArchiCADAttributeManager.Instance.AttributeDeleted -= OnACAttributeDeleted;
            ArchiCADAttributeManager.Instance.AttributeValidate -= OnAttributeValidate;
        }

        protected virtual void OnACAttributeCreated(object sender, AttributesChangedEventArgs args)
        {
        }

        protected virtual void OnACAttributeChanged(object sender, AttributesChangedEventArgs args)
        {
            // An attribute is matched by type and index, so a change to another attribute at the
            // same index is ignored.
            if (mACAttribute != null && mACAttribute.Attribute.Type == args.Type && mACAttribute.Attribute.Index == args.Index)
            {
                ArchiCADAttributeManager.Instance.ValidateAttribute(new ValidateAttributesArgs() { Attribute = mACAttribute.Attribute, Callback = OnACAttributeValidate });
            }
        }

        protected virtual void OnACAttributeDeleted(object sender, AttributesChangedEventArgs args)
        {
            if (mACAttribute != null && mACAttribute.Attribute.Type == args.Type && mACAttribute.Attribute.Index == args.Index)
            {
                // The attribute is flagged instead of removed, so it stays in the output but gets
                // an error at the next solve.
                mACAttribute.Attribute.IsValid = false;
                ExpireSolution(true);
            }
        }

        public void OnAttributeValidate(object sender)
        {
            if (mACAttribute != null)
            {
                ArchiCADAttributeManager.Instance.ValidateAttribute(new ValidateAttributesArgs() { Attribute = mACAttribute.Attribute, Callback = OnACAttributeValidate });
            }
        }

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
            // A loaded document may refer to an attribute changed or deleted since saving, so it
            // is rechecked when added.
            if (mACAttribute != null)
            {
                ArchiCADAttributeManager.Instance.ValidateAttribute(new ValidateAttributesArgs() { Attribute = mACAttribute.Attribute, Callback = OnACAttributeValidate });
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

        protected virtual void OnACAttributeValidate(ElementAttributeManaged attr)
        {
            // A null result keeps the old attribute. The solution is expired either way so its
            // validity is recomputed.
            if(attr!=null)
                mACAttribute.Attribute = attr;
            ExpireSolution(true);
        }

        protected override void CollectVolatileData_Custom()
        {
            // At most one item is output, and none when nothing is picked.
            m_data.Clear();
            if (mACAttribute != null)
            {
                m_data.Append(mACAttribute);
                if (!mACAttribute.Attribute.IsValid)
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, InvalidErrorMessage);
                    OnDisplayExpired(true);
                }
            }
        }

        public override bool Write(GH_IWriter writer)
        {
            if (mACAttribute != null)
            {
                // The attribute is written before the base param data. Read runs in the same
                // order.
                mACAttribute.Write(writer);
            }
            return base.Write(writer);
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // A fresh T is always read first; if no attribute came back, the param falls back
                // to holding no attribute.
                mACAttribute = new T();
                mACAttribute.Read(reader);
                if (mACAttribute.Attribute == null)
                    mACAttribute = default(T);
            }
            catch (Exception ex)
            {
                mACAttribute = default(T);
                if (ex.GetType() != typeof(NullReferenceException)) throw;
            }
            return base.Read(reader);
        }
    }
}
