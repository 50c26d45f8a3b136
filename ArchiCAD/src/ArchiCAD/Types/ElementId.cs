/*
 * Carries an element's Guid as Grasshopper data. It can be cast from any IAC_Elem, duplicated,
 * written and read under the key "Id", and shown as the Guid's text.
 */
using Rhino.Geometry;
using System;
using GH_IO.Serialization;
using ArchiCAD.Types;

namespace ArchiCAD.Types {
    public class ElementId : GeneralData<Guid> {


        #region Cast and Duplicate

        public ElementId() { }

        public ElementId(Guid elementId) : base(elementId) { }


        public override bool CastFrom(object source) {

            IAC_Elem DataElement = source as IAC_Elem;
            if (DataElement != null) {
                // Requires the element to also implement IAC_GeometricGoo, or this cast throws
                // InvalidCastException.
                Value = ((IAC_GeometricGoo)DataElement).Guid;
                return true;
            }

            return base.CastFrom(source);
        }

        public override Grasshopper.Kernel.Types.IGH_Goo Duplicate() {
            return new ElementId(Value);
        }

        #endregion


        #region Persistency

        public override bool Read(GH_IReader reader) {
            try {
                Value = reader.GetGuid("Id");
            }
            catch (NullReferenceException) {
                // Only a NullReferenceException from GetGuid becomes a false result; other
                // exceptions still propagate.
                return false;
            }

            return true;
        }

        public override bool Write(GH_IWriter writer) {
            // An empty Guid writes no entry, yet Write still reports success.
            if (Value != Guid.Empty) {
                writer.SetGuid("Id", Value);
            }

            return true;
        }


        #endregion


        #region ToString

        public override string ToString() {
            if (IsValid) {
                return Value.ToString();
            }
            else {
                return string.Empty;
            }
        }

        #endregion

    }

}
