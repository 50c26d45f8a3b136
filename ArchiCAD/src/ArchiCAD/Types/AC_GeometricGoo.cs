/*
 * Base for ArchiCAD elements shown as Grasshopper geometry. It keeps a bounding box cache and
 * exposes the element's Guid, owner Guid and runtime messages. An element counts as valid only
 * once it is synchronized, meaning it has a non-empty Guid. New geometry enters through
 * LoadAcGeometry and a new preview through UpdatePreview. Both clear caches and then call
 * GeneratePreview, which runs the derived CreatePreview and resets the caches if it throws.
 */
using System;
using System.Collections.Generic; 

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using Rhino;
using Rhino.Geometry;
using Rhino.DocObjects;

using ArchiCAD.Base;

namespace ArchiCAD.Types
{
    public abstract class AC_GeometricGoo<T> : GH_GeometricGoo<T>, IAC_GeometricGoo where T : class, Base.IAC_Elem
    {
        /// <summary>
        /// Starts Unset and is reset by ClearAcCaches; derived CreatePreview methods grow it from
        /// their meshes.
        /// </summary>
        protected BoundingBox mBoundingBox;

        private bool HasUserData
        {
            get
            {
                if (!IsSynchronized)
                    return false;
                return Value.UserData != null;
            }
        }
        public override BoundingBox Boundingbox => mBoundingBox;
        public Guid Guid => IsSynchronized ? Value.Guid : Guid.Empty;
        /// <summary>
        /// Empty unless the element is synchronized and carries user data.
        /// </summary>
        public Guid OwnerGuid => HasUserData ? Value.UserData.Guid : Guid.Empty;
        public override bool IsValid => IsSynchronized;
        public bool IsSynchronized => Value != null && Value.Guid != Guid.Empty;

        public IEnumerable<AC_RuntimeMessage> RunTimeMessages
        {
            get
            {
                if (Value == null)
                    return new List<AC_RuntimeMessage>();
                return Value.RunTimeMessages;
            }
        }

        protected AC_GeometricGoo() : base()
        {
            mBoundingBox = BoundingBox.Unset;
        }

        protected AC_GeometricGoo(T elem) : base(elem)
        {
            mBoundingBox = BoundingBox.Unset;
        }

        protected virtual void ClearAcCaches()
        {
            mBoundingBox = BoundingBox.Unset;
        }

        protected virtual void CreatePreview()
        {

        }

        public override void ClearCaches()
        {
            ClearAcCaches();
            base.ClearCaches();
        }

        #region IAC_GeometricGoo interface
        public Base.IAC_Elem EmitAcGeometry()
        {
            return Value;
        }

        public bool LoadAcGeometry(Base.IAC_Elem geometry, bool calcPreview)
        {
            // The cast throws InvalidCastException if the element is not a T.
            this.Value = (T)geometry;
            ClearCaches();
            if (calcPreview)
                GeneratePreview();
            return true;
        }

        /// <summary>
        /// If there is no required structure, this function returns with false.
        /// </summary>
        /// <returns></returns>
        public bool GeneratePreview()
        {
            if (!IsSynchronized)
                return false;

            // A failure while building the preview leaves the caches cleared, yet the method still
            // returns true; false only means the element is not synchronized.
            try
            {
                CreatePreview();
            }
            catch (Exception)
            {
                ClearAcCaches();
            }
            return true;
        }

        public bool UpdatePreview(Model.Geometry.Model3D preview)
        {
            if (!IsValid)
                return false;
            this.Value.Preview = preview;
            // Clearing after the new preview is set drops cached preview data before it is
            // rebuilt.
            ClearCaches();
            return GeneratePreview();
        }
        #endregion
    }
}
