using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Rhino.Geometry;

namespace PelbeRen
{
    /// <summary>
    /// Everything that talks to ARCHICAD reports whether it is connected and, if it is not, the
    /// reason why.
    /// </summary>
    public interface IAC_Connection
    {
        bool IsConnected { get; } //!< ArchiCAD connected or not
        string IsConnectedWhyNot { get; } //!< Return with why the ArchiCAD not connected
    }

    /// <summary>
    /// Represents an abstract interface for different Grasshopper components which ables to manage
    /// ArchiCAD elements.
    /// </summary>
    public interface IAC_Component : IAC_Connection, IGH_Component
    {
        /// <summary>
        /// The trigger status must be true, along with the connection, before the component acts.
        /// </summary>
        bool Trigger { get; }//!< Get connected trigger status

        #region -> In Use Only With GeometricParameters <-
        // GH_Structure need for DAT.Set(index, List<T>)
        Grasshopper.Kernel.Data.GH_Structure<IAC_GeometricGoo> ManagedElements { get; }//!< Contain with the managed elements by component
        #endregion

    }

    /// <summary>
    /// Represents an abstract interface for different Grasshopper parameters which ables to manage
    /// ArchiCAD elements.
    /// </summary>
    public interface IAC_PersistenGeometryParam : IAC_Connection, IGH_Param
    {
        /// <summary>
        /// All elements in this parameter share this single element type.
        /// </summary>
        API_ElemTypeID ParamType { get; } //!< Represents the managed geometry type.

        #region -> In Use Only With GeometricParameters <-
        // GH_Structure need for DAT.Set(index, List<T>)
        void AddPersistentData(System.Collections.Generic.List<GrassHopperConnection.IGenericElementManaged> elems); //!< Append with the adata
        void ClearPersistentData();  //!< Clear persistent data.
        System.Collections.Generic.List<IAC_GeometricGoo> GetPersistentData(); //!< Get the persistent data converted to GH_GeometricGoo type. 
        #endregion
    }

    /// <summary>
    /// Represents an abstract interface for Goo which ables to manage
    /// ArchiCAD element with it specials
    /// </summary>
    public interface IAC_GeometricGoo : IGH_PreviewData//!< Preview proterites.
        , IGH_BakeAwareData                                            //!< Baking with Bake Commander selection.
        , IGH_GeometricGoo
    {
        /// <summary>
        /// Setting Element replaces the wrapped element. Call CreatePreview afterwards to rebuild
        /// the preview geometry.
        /// </summary>
        GrassHopperConnection.IGenericElementManaged Element { get; set; }      //!< ArchiCAD Element managed object.
        Rhino.Display.DisplayMaterial DisplayMaterial { get; }               //!< Element color infomation.
        System.Collections.Generic.List<Mesh> PreviewMeshes { get; }         //!< Display overlay meshes.
        System.Collections.Generic.List<Brep> PreviewBreps { get; }          //!< Display overlay Breps.
        System.Collections.Generic.List<Curve> PreviewCurves { get; }        //!< Display overlay Curves.

        /// <summary>
        /// Creates the preview modells of ArchiCAD containing curv, mesh or other type of modells.
        /// </summary>
        void CreatePreview();
    }

    /// <summary>
    /// Represents an abstract interface for different Grasshopper components which ables to manage
    /// ArchiCAD element attributes.
    /// </summary>
    public interface IAC_Attributes : IGH_DocumentObject, IAC_Connection
    {
        bool IsClickable { get; }
    }

    /// <summary>
    /// Represents an abstract interface for different components StructuralSettings and
    /// GDL settings component.
    /// </summary>
    public interface IAC_StructuralSettingsComponent : IGH_Component
    {
        /// <summary>
        /// The menuName overload also passes the name of the menu entry that caused the switch.
        /// </summary>
        void SwitchToState(IAC_ComponentState newState, String menuName);
        void SwitchToState(IAC_ComponentState newState);

        IAC_ComponentState CreateDefaultState();
    }

    /// <summary>
    /// Represents an abstract interface for StructuralSettings and GDL settings components ' serializable data state.
    /// The original plan is to create different states to set the cwall generic and gdl setting properties.
    /// </summary>
    public interface IAC_ComponentState
    {
        /// <summary>
        /// Identifies the state type, which lets a stored state be matched when it is read back.
        /// </summary>
        System.Guid Guid { get; }
        Bitmap Icon { get; }
        string Name { get; }
        string NickName { get; }
        string Description { get; }

        /// <summary>
        /// A state brings its own input and output parameters, which the component changes to when
        /// it switches.
        /// </summary>
        List<IGH_Param> InputParams { get; }
        List<IGH_Param> OutputParams { get; }

        void SolveInstance(IGH_DataAccess DA);
        void FullNamesChanged();

        void Read(GH_IO.Serialization.GH_IReader reader);
        void Write(GH_IO.Serialization.GH_IWriter writer);
    }

    /// <summary>
    /// Represents an abstract interface for GDL settings component's serializable data state.
    /// </summary>
    public interface IAC_GDLComponentState : IAC_ComponentState
    {
        GrassHopperConnection.LibPartManaged LibPart { get; set; }
    }
}
