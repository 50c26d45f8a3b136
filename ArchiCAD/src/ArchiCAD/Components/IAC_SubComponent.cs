using System;
using System.Drawing;
using System.Windows.Forms;
using Grasshopper.Kernel;
using System.Collections.Generic;
using GH_IO.Serialization;

namespace ArchiCAD.Components
{
    /// <summary>
    /// Interface containing all methods to a sub-component of a parent Grasshopper Component.
    /// </summary>
    public interface IAC_SubComponent
    {
        /// <summary>
        /// Simple description of the component's function.
        /// </summary>
        String Description
        {
            // Shown to users as the component's description.
            get;
        }

        /// <summary>
        /// Unique identifier of the component.
        /// </summary>
        Guid Guid
        {
            // Must stay constant across sessions so saved documents keep resolving the component.
            get;
        }

        /// <summary>
        /// Icon or image of the component, 24x24 pixels.
        /// </summary>
        Bitmap Icon
        {
            // Expected to be 24x24 pixels.
            get;
        }

        /// <summary>
        /// Component input parameters. You need to add at least one of inputs.
        /// </summary>
        List<IGH_Param> InputParams
        {
            // The parent component builds its inputs from this list, so it must not be empty.
            get;
        }

        /// <summary>
        /// Full name of the component in Grasshopper.
        /// </summary>
        String Name
        {
            // Shown as the component title in Grasshopper.
            get;
        }

        /// <summary>
        /// Nickname or abbreviated name for the component.
        /// </summary>
        String NickName
        {
            // Shown when the canvas displays abbreviated names.
            get;
        }

        /// <summary>
        /// Component output parameters. You need to add at least one of outputs.
        /// </summary>
        List<IGH_Param> OutputParams
        {
            // The parent component builds its outputs from this list, so it must not be empty.
            get;
        }

        /// <summary>
        /// Returns the id of the parent component
        /// </summary>
        Guid ParentGuid
        {
            // Read to find the owning component.
            get;
            // Set by the parent component when it takes ownership of this sub-component.
            set;
        }

        /// <summary>
        /// Adds the sub component menu items to the megnu
        /// </summary>
        void AppendMenuItems(ToolStripDropDown menu);        

        /// <summary>
        /// This function is called after each update to the main component
        /// </summary>
        void AfterSolveInstance();

        /// <summary>
        /// This function is called before each update to the main component
        /// </summary>
        void BeforeSolveInstance();

        /// <summary>
        /// Called when the parent component is inserted into the Grasshopper document.
        /// </summary>
        void InstanceActivated();

        /// <summary>
        /// Called when the parent component is removed from the Grasshopper document.
        /// </summary>
        void InstanceDeactivated();

        /// <summary>
        /// Invalidates all downstream data on the given component.
        /// You should invalidate and collect all constituent parts
        /// and send them through the output parameters.
        /// This guarantees all data trees will match.
        /// </summary>
        void ExpireDownStreamObjects();

        /// <summary>
        /// Called when display names change in the main component.
        /// </summary>
        void FullNamesChanged();

        /// <summary>
        /// Method is called by the parent during Read/Write events
        /// </summary>
        void Read(GH_IReader reader);

        /// <summary>
        /// Panels are constructed in two clases.
        /// An init class and subcomponent (as it is here)
        /// This allows for better feature distinction and prevents
        /// cross-panel interferance.
        /// </summary>
        void SolveInstance(IGH_DataAccess dataAccess);

        /// <summary>
        /// Method is called by the parent during Read/Write events
        /// </summary>
        void Write(GH_IWriter writer);
    }
}
