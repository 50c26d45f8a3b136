/*
 * Defines an abstract base for elements that carry a library part, an owner reference and named
 * numeric parameters. Width, Height and Depth read fixed parameter names through
 * GetParameterValue, which searches the library part's parameter list. The copy constructor lets
 * the base class copy shared element state first, then copies the owner fields and the library
 * part. Derived types must supply Type and CloneForTransform.
 */
namespace GrassHopperConnection {
    using System;

    using System.Runtime.InteropServices;
    using System.Xml.Serialization;

    public abstract class GDLElementManaged : GenericElementManaged, IGDLElementManaged {
        protected string mOwnerGuid;
        protected int mOwnerIndex;

        /// <summary>
        /// Holds the parameter list that GetParameterValue and the Width, Height and Depth
        /// properties read from.
        /// </summary>
        protected LibPartManaged mLibPart;

        #region Properties
        public override abstract ElementType Type { get; }

        public virtual string OwnerGuid {
            get { return mOwnerGuid; }
            set { mOwnerGuid = value; }
        }
        public virtual int OwnerIndex {
            get { return mOwnerIndex; }
            set { mOwnerIndex = value; }
        }

        public virtual LibPartManaged LibPart {
            get { return mLibPart; }
            set { mLibPart = value; }
        }
		#endregion

		#region Methods
        public abstract override ITransformable CloneForTransform();

        public GDLElementManaged(string componentGuid, string acElementGuid, int index)
            : base(componentGuid, acElementGuid, index) { }

        public GDLElementManaged(GDLElementManaged other)
            : base(other)
        {
            // Owner fields and library part are copied after base(other) has copied the common
            // element state.
            mOwnerGuid = other.mOwnerGuid;
            mOwnerIndex = other.mOwnerIndex;

            mLibPart = other.mLibPart;
        }
        public GDLElementManaged() { }

        /// <summary>
        /// Width, Height and Depth each read one parameter name, "A", "B" and "ZZYZX". Each one
        /// throws like GetParameterValue when its name is missing.
        /// </summary>
        public virtual double Width {
            get {
                return GetParameterValue("A");
            }
        }

        public virtual double Height {
            get {
                return GetParameterValue("B");
            }
        }

        public virtual double Depth {
            get {
                return GetParameterValue("ZZYZX");
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool TryToGetParameter(string name, ref double value)
        {
            return false;
        }

        /// <summary>
        /// Scans Params in list order and returns ValueNr of the first entry whose name matches
        /// under ordinal, case-insensitive comparison, so "zzyzx" finds "ZZYZX". A null list and an
        /// unmatched name throw the same exception, so a caller cannot tell the two cases apart.
        /// </summary>
        public virtual double GetParameterValue(string name)
        {
            if (mLibPart.Params == null) {
                throw new System.Exception("Invalid parameter!");
            }

            foreach (ParameterDataManaged parameterData in mLibPart.Params) {
                if (String.Compare(parameterData.Name, name, StringComparison.OrdinalIgnoreCase) != 0) {
                    continue;
                }

                return parameterData.ValueNr;
            }

	        throw new System.Exception("Invalid parameter!");
        }
		#endregion
	}
}
