/*
 * Holds the active pen table as a byte-indexed collection that is replaced as a whole. Init
 * fetches pens through the attribute query and swaps in a new collection only on success, while
 * Clear swaps back to the shared empty one. Readers keep whatever instance they already hold.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ArchiCAD.Model;

namespace ArchiCAD.Environment
{
    public class ModelPenTable
    {
        #region ..properties
        private IAttributeQuery AttributeQuery { get; }
        public PenCollection Pens { get; private set; } = PenCollection.Empty;
        #endregion

        #region ..ctors
        public ModelPenTable(IAttributeQuery attributeQuery)
        {
            AttributeQuery = attributeQuery ?? throw new ArgumentNullException();
        }
        #endregion

        #region ..methods
        public async Task<bool> Init()
        {
            var pens = await AttributeQuery.GetActivePens();
            // A failed fetch leaves the previous pens in place.
            if (pens == null)
                return false;

            Pens = new PenCollection(pens);
            return true;
        }

        public void Clear()
        {
            Pens = PenCollection.Empty;
        }

        #endregion
    }

    public class PenCollection : IEnumerable<Pen>
    {
        #region ..properties
        private IReadOnlyDictionary<byte, Pen> Pens { get; }
        #endregion

        #region ..ctors
        public PenCollection(IEnumerable<Pen> pens)
        {
            // Pens are keyed by their Index, and two pens with the same Index make ToDictionary
            // throw, so the constructor fails.
            this.Pens = pens.ToDictionary(pen => pen.Index);
        }

        #endregion
        #region ..methods
        public IEnumerator<Pen> GetEnumerator()
        {
            return (Pens.Values as IEnumerable<Pen>).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        #region ..indexers
        /// <summary>
        /// A missing index gives null instead of throwing; for example, this[7] on the empty
        /// collection returns null.
        /// </summary>
        public Pen this[byte key]
        {
            get
            {
                if (!Pens.ContainsKey(key))
                    return null;

                return Pens[key];
            }
        }

        /// <summary>
        /// A null index yields null, so optional pen references can be looked up without a separate
        /// check.
        /// </summary>
        public Pen this[byte? key]
        {
            get
            {
                if (!key.HasValue)
                    return null;

                return this[key.Value];
            }
        }
        #endregion

        #region ..statics
        /// <summary>
        /// One shared empty instance serves both as the initial value of ModelPenTable.Pens and as
        /// the value set by Clear.
        /// </summary>
        public static PenCollection Empty { get; } = new PenCollection(new List<Pen>());
        #endregion
    }
}
