/*
 * Holds railing settings as separately settable segment and node setting objects, plus a fixed
 * format version, on top of the shared settings base. Reading from a Grasshopper archive only
 * checks the stored version and then hands over to the base reader, so segment and node settings
 * are not read here.
 */
using System;
using AC_Utility = ArchiCAD.AC_Utility;
using AC_GH = ArchiCAD.Types;

namespace ArchiCAD.Base
{
    /// <summary>
    /// Railing settings class.
    /// </summary>
    [Serializable]
    public sealed class AC_Railing_Settings : AC_Settings
    {
        #region Variables
        private AC_Railing_Segment_Settings mSegment;
        private AC_Railing_Node_Settings mNode;
        private readonly Version mVersion;
        #endregion

        #region Properties
        public AC_Railing_Segment_Settings Segment
        {
            get
            {
                return mSegment;
            }
            set
            {
                mSegment = value;
            }
        }
        public AC_Railing_Node_Settings Node
        {
            get
            {
                return mNode;
            }
            set
            {
                mNode = value;
            }
        }
        public Version Version
        {
            get
            {
                return mVersion;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public AC_Railing_Settings()
        {
            // Fixed at 1.0.0 when constructed; the field is readonly and the property has no
            // setter.
            mVersion = new Version(1, 0, 0);
        }
        #endregion

        #region Reading and writing
        /// <summary>
        /// Read method.
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // Only major version 1 is accepted. Any other major throws ArgumentException, and
                // the catch below rethrows it because it is not a NullReferenceException.
                GH_IO.Types.GH_Version data = reader.GetVersion("AC_RailingSettings");
                switch (data.major)
                {
                    case 1:
                        break;

                    default:
                        throw new ArgumentException("Unsupported version.");
                }
            }
            //If the future wants to write empty setting in Archicad they have to handle it.
            catch (Exception e)
            {
                // The type is compared exactly, so only a plain NullReferenceException is
                // swallowed, and reading then still continues into the base reader; subclasses and
                // all other exceptions propagate.
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }
            return base.Read(reader);
        }
        #endregion
    }
}
