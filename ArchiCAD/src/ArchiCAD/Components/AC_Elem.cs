using System;
using System.Linq;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters.Hints;
using Grasshopper.Kernel.Types;
using Grasshopper.GUI.HTML;
using ArchiCAD.Resources;
using ArchiCAD.Dialogs;
using GH_IO.Serialization;
using GH_IO.Types;
using Rhino.Geometry;
using Rhino.Display;
using ArchiCAD.Types;

namespace ArchiCAD.Components
{
    /// <summary>
    /// This is the base class for all the elements in this plug-in
    /// </summary>
    public abstract class AC_Elem : AC_Component
    {
        /// <summary>
        /// Last value read from input 0. It keeps the previous value when the read throws before
        /// assignment.
        /// </summary>
        private bool mSynchronize;

        /// <summary>
        /// This code do not need to be changed :)
        /// </summary>
        private readonly GH_Version mVersion;

        #region Constructor (s)
        
        /// <summary>
        /// This construction method is the minimum required version of all AC_Element components
        /// </summary>
        /// <param name="name">The component's name</param>
        /// <param name="nickName">The component's nickname</param>
        /// <param name="description">The component's description</param>
        /// <param name="category">The component's category</param>
        /// <param name="subCategory">The component's subcategory</param>
        protected AC_Elem(string name, string nickName, string description, string category, string subCategory) : base(name, nickName, description, category, subCategory)
        {
            // Version of the shared base data. Subclasses write their own version under a separate
            // key.
            mVersion = new GH_Version(1, 0, 0);
        }

        #endregion

        #region Properties

        /// <summary>
        /// This property returns a the total clipping box from all the meshes
        /// </summary>
        public override BoundingBox ClippingBox
        {
            get
            {
                // Starts empty, so with no visible preview-capable outputs the box stays invalid
                // and adds nothing to the viewport bounds.
                var box = BoundingBox.Empty;
                foreach (var param in Params.Output.OfType<IGH_PreviewObject>())
                {
                    // Hidden outputs are skipped so they do not enlarge the zoom or clipping
                    // region.
                    if (param.Hidden || !param.IsPreviewCapable) continue;
                    box.Union(param.ClippingBox);
                }
                return box;
            }
        }

        /// <summary>
        /// The component guid should never be used because this component is abstract but we still need to return something
        /// </summary>
        public override Guid ComponentGuid => Guid.Empty;

        /// <summary>
        /// Tell the user that he absolutely can preview something from this component
        /// </summary>
        public override bool IsPreviewCapable => Params.OfType<IGH_PreviewObject>().Any(param => param.IsPreviewCapable);

        /// <summary>
        /// This method is used to preview the mesh (aka by synchronizing the base component of all the element components)
        /// </summary>
        public bool IsSynchronize => mSynchronize;

        #endregion

        #region Methods

        /// <summary>
        /// This code simply change the Website description that normally provide the usage of this component
        /// </summary>
        /// <returns></returns>
        protected override string HtmlHelp_Source()
        {
            var source = new GH_HtmlFormatter(this);
            source.AddRemark(Resources.Resources.AC_Component_HtmlHelp_Source_);
            return base.HtmlHelp_Source() + source.HtmlFormat();
        }

        /// <summary>
        /// Adds the synchronizer input parameters
        /// </summary>
        /// <param name="pManager">The input parameter mananger</param>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Always input 0, defaulting to true. Every subclass reads its own inputs starting
            // from index 1.
            pManager.AddBooleanParameter(Resources.Resources.AC_Base_Comp_IParam1_Name, Resources.Resources.AC_Base_Comp_IParam1_NickName, Resources.Resources.AC_Base_Comp_IParam1_Description, GH_ParamAccess.item, true);
        }

        /// <summary>
        /// No output parameters are registered by the base element
        /// </summary>
        /// <param name="pManager">The output parameter manager</param>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
        }

        /// <summary>
        /// This method is called by Grasshopper when the component is definitively applied to the application. 
        /// </summary>
        /// <param name="document">The Grasshopper document</param>
        public override void AddedToDocument(GH_Document document)
        {
            // Resets input 0 labels from resources so the nickname follows the canvas full-names
            // setting when the component is placed.
            Params.Input[0].Name = Resources.Resources.AC_Base_Comp_IParam1_Name;
            Params.Input[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Base_Comp_IParam1_Name : Resources.Resources.AC_Base_Comp_IParam1_NickName;
            Params.Input[0].Description = Resources.Resources.AC_Base_Comp_IParam1_Description;
            base.AddedToDocument(document);
        }

        /// <summary>
        /// This is the method where everything happens. This code generate the proceduralized portrayal.
        /// </summary>
        /// <param name="dataAccess">This is the class where you can find all the Inputs/Outputs</param>
        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {
            try
            {
                SolveInstanceInternal(dataAccess);
            }
            catch (ArgumentException)
            {
                // ArgumentException is the deliberate "synchronize off" signal. It aborts silently
                // and clears output 0 without a runtime error.
                dataAccess.AbortComponentSolution();
                dataAccess.SetData(0, null);
            }
            catch (Exception e)
            {
                // Any other failure shows its message on the component and clears output 0.
                // Subclasses that register no output 0 would see this call fail.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
                dataAccess.SetData(0, null);
            }
        }

        /// <summary>
        /// This method is responsible for solving the instance, since the method above is abstracted, is will always catch the excepections to prevent the component from showing visual errors
        /// </summary>
        /// <param name="dataAccess">The Grasshopper data access</param>
        protected virtual void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            GH_Boolean synchronize = null;
            // A missing or invalid toggle is a real error, reported through the generic catch with
            // a message.
            if (!dataAccess.GetData(0, ref synchronize) || !synchronize.IsValid) throw new Exception(Resources.Resources.AC_Base_Comp_Error1);

            // Stored before the check below, so IsSynchronize reflects false even when the solve
            // is aborted.
            mSynchronize = synchronize.Value;

            // Must stay an ArgumentException; SolveInstance treats only that type as a quiet
            // abort.
            if (!synchronize.Value) throw new ArgumentException();
        }
        
        /// <summary>
        /// Code from the SDK that SHOULD NOT be changed about how Grasshopper read the data 
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // Reading the version here only tests that the key is present. A
                // NullReferenceException marks an older file, whose base data is still read.
                reader.GetVersion("BaseComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }
            return base.Read(reader);
        }

        /// <summary>
        /// Code from the SDK that SHOULD NOT be changed about how Grasshopper write the data
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // Key "BaseComponent" is shared by all subclasses. Renaming it breaks loading of every
            // saved element component.
            writer.SetVersion("BaseComponent", mVersion);
            return base.Write(writer);
        }
        #endregion
    }
}
