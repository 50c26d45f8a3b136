using System;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Components
{
    using Resources = ArchiCAD.Resources.Resources;

    /// <summary>
    /// AC_Component which allows you to decompose a <see cref="AC_Element"/> into a <see cref="Rhino.Geometry.Point3d"/>.
    /// </summary>
    public abstract class AC_Deconstruct_Elem : AC_Component
    {
        // The GH_Version.
        private readonly GH_Version mVersion;

        /// <summary>
        /// AC_Deconstruct_Elem class's constructor.
        /// </summary>
        protected AC_Deconstruct_Elem(string name, string nickname, string description, string category, string subCategory)
          :base(name, nickname, description, category, subCategory)
        {
            // Base version, written under its own key alongside each subclass's version.
            mVersion = new GH_Version(1, 0, 0);
        }

        #region AC_Component implementation

        public override Guid ComponentGuid
        {
            get
            {
                // An empty GUID is only acceptable because this class is abstract; every concrete
                // subclass overrides it.
                return Guid.Empty;
            }
        }

        /// <summary>
        /// This method will be called when the user select the component,
        /// in a ribbon or Canvas tab, inside the HTML help. 
        /// Source code can be plain text or HTML or a combination. 
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter fmt = new GH_HtmlFormatter(this);

            // The generic remark is appended after the help text from AC_Component.
            fmt.AddRemark(Resources.AC_Component_HtmlHelp_Source_);

            return base.HtmlHelp_Source() + fmt.HtmlFormat();
        }

        /// <summary>
        /// This procedure registers all input parameters of this component.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {

        }

        /// <summary>
        /// Left empty so every output comes from the subclasses, which do not call this.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            
        }

        public override void AddedToDocument(GH_Document document)
        {
            base.AddedToDocument(document);
        }
        #endregion


        public override bool IsPreviewCapable
        {
            get
            {
                // Switches off preview for every deconstruct component; the brep previews reach
                // the canvas only through outputs.
                return false;
            }
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        protected sealed override void SolveInstance(IGH_DataAccess dataAccess)
        {
            try
            {
                // Sealed so all subclasses share this handler; any exception a subclass throws
                // becomes an error message instead of escaping the solve.
                SolveInstanceInternal(dataAccess);
            }
            catch(Exception e)
            {
                // Only the message text is kept; the exception type and stack trace are dropped.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
            }
        }

        /// <summary>
        /// Subclasses put their work here; the default does nothing, so a subclass that skips it
        /// produces no outputs.
        /// </summary>
        protected virtual void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {

        }

        /// <summary>
        /// This procedure is called when an archive is opened.
        /// </summary>
        /// <param name="reader">The reader which is used to read the archive.</param>

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // Subclasses read their own key first, then reach this one through base.Read; a
                // missing key is tolerated.
                reader.GetVersion("BaseDeconstructComponent");
            }
            catch(NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        /// <summary>
        /// This procedure is called when an archive is saved.
        /// </summary>
        /// <param name="writer">The writer which is used to write the archive.</param>
        public override bool Write(GH_IWriter writer)
        {
            // Written after the subclass key, because each subclass calls base.Write last.
            writer.SetVersion("BaseDeconstructComponent", mVersion);

            return base.Write(writer);
        }
    }
}
