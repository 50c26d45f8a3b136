using System;
using System.Collections.Generic;

namespace GrassHopperConnection
{
    //! Construction element class
    public class CompositeComponentManaged : IDisposable
    {
        /// <summary>
        /// One layer of a composite build-up: a building material, the frame pen and the fill
        /// thickness. The fields are public and the properties wrap them, so both routes write the
        /// same storage.
        /// </summary>
        public BuildingMaterialAttributeManaged mBuildingMaterial;    //!< the building material used
        public PenAttributeManaged mFramePen;             //!< the component frame pen
        public double mFillThick;                  //!< the component fill thickness

        public CompositeComponentManaged(BuildingMaterialAttributeManaged buildingMat, PenAttributeManaged framePen, double thick)
        {
            // The material and pen references are stored as given. Later changes to those objects
            // show through this component.
            mBuildingMaterial = buildingMat;
            mFramePen = framePen;
            mFillThick = thick;

        }

        // Member getters/setters
        public BuildingMaterialAttributeManaged BuildingMaterial { get { return mBuildingMaterial; } set { mBuildingMaterial = value; } }
        public PenAttributeManaged Pen { get { return mFramePen; } set { mFramePen = value; } }
        public double FillThick { get { return mFillThick; } set { mFillThick = value; } }

        // Dispose method
        protected virtual void Dispose(bool t)
        {
            if (!t)
            {
                // Reached only from a finalizer path. It keeps the instance reachable until this
                // point.
                System.GC.KeepAlive(this);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // The finalizer is suppressed only after Dispose(true) has finished.
            GC.SuppressFinalize(this);
        }
    };

    //! Composite element class
    public class CompositeAttributeManaged : ElementAttributeManaged
    {
        /// <summary>
        /// The component list reference is shared, not duplicated. Adding, removing or editing a
        /// component through the copy also changes the source.
        /// </summary>
        public CompositeAttributeManaged(CompositeAttributeManaged other) : base(other)
        {
            compositeComponents = other.compositeComponents;
            isCore = other.isCore;
            useForWall = other.useForWall;
            useForSlab = other.useForSlab;
            useForRoof = other.useForRoof;
            useForShell = other.useForShell;
        }
        /// <summary>
        /// The parameterless constructor leaves CompositeComponents null. Callers must assign a
        /// list before enumerating it.
        /// </summary>
        public CompositeAttributeManaged() : base(AttributeType.Attr_Composite)
        { }

        public virtual Version Version
        {
            get { return new Version(1, 0, 0); }
        }
        // member getters/setters
        public List<CompositeComponentManaged> CompositeComponents { get { return compositeComponents; } set { compositeComponents = value; } }
        public bool UseForWall { get { return useForWall; } set { useForWall = value; } }
        public bool UseForSlab { get { return useForSlab; } set { useForSlab = value; } }
        public bool UseForRoof { get { return useForRoof; } set { useForRoof = value; } }
        public bool UseForShell { get { return useForShell; } set { useForShell = value; } }
        public bool IsCore { get { return isCore; } set { isCore = value; } }
    
        // properties
        private List<CompositeComponentManaged> compositeComponents; //!< list of the building material and frame pen information used by the various construction elements
        private bool isCore;                           //!< is this material used for core elements at all
        private bool useForWall;                       //!< is this material used for walls
        private bool useForSlab;                       //!< is this material used for slabs
        private bool useForRoof;                       //!< is this material used for roofs
        private bool useForShell;                      //!< is this material used for shells

        // Dispose method
        protected override void Dispose(bool t)
        {
            if (t)
            {
                try
                {
                }
                finally
                {
                    // Runs in finally so the base dispose still happens if cleanup is added to the
                    // try block.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    };
}
