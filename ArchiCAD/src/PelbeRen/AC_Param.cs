using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

namespace PelbeRen
{
    /// <summary>
    /// Parameter base class that tracks the CAD link and flags an error when the link drops.
    /// </summary>
    public abstract class AC_Param<T> : GH_Param<T>, IAC_Param where T : class, IGH_Goo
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

        protected AC_Param(IGH_InstanceDescription tag) : base(tag) 
        {
            PelbeRenManager.Instance.ConnectionChangedEvent += OnConnectionChanged;
        }

        protected AC_Param(IGH_InstanceDescription tag, GH_ParamAccess access) : base(tag, access)
        {
            PelbeRenManager.Instance.ConnectionChangedEvent += OnConnectionChanged;
        }

        protected AC_Param(string name, string nickname, string description, string category, string subcategory,
            GH_ParamAccess access) : base(name, nickname, description, category, subcategory, access)
        {
            PelbeRenManager.Instance.ConnectionChangedEvent += OnConnectionChanged;
        }

        ~AC_Param()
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
            // Only top-level params report the error, and only when the link is lost; getting it
            // back adds no message.
            if (!mIsConnected && Attributes != null && Attributes.IsTopLevel)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, Resources.Resources.Connection_Error);
                OnDisplayExpired(true);
            }
        }
    }
}
