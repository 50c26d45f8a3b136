/*
 * Holds a single optional flag for ruled shells, the smoothing method, plus a fixed format
 * version, on top of the shared shell settings. Read accepts only major version 1 of the archive
 * entry, reads the flag and then hands over to the base shell reader.
 */
using Grasshopper.Kernel;
using System;
using AC_Utility = ArchiCAD.AC_Utility;
using AC_GH = ArchiCAD.Types;

namespace ArchiCAD.Base
{
    /// <summary>
    /// Ruled shell settings class.
    /// </summary>
    [Serializable]
    public sealed class AC_Shell_Ruled_Settings : AC_Shell_Settings
    {
        #region Variables
        /// <summary>
        /// Null means undefined, while true and false are both explicit choices. The setter accepts
        /// any value without checks.
        /// </summary>
        private bool? mIsSmoothMethod;
        private readonly Version mVersion;
        #endregion

        #region Properties
        public bool? IsSmoothMethod
        {
            get
            {
                return mIsSmoothMethod;
            }

            set
            {
                mIsSmoothMethod = value;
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
        public AC_Shell_Ruled_Settings()
        {
            mVersion = new Version(2, 0, 0);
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
                GH_IO.Types.GH_Version data = reader.GetVersion("AC_RulShellSettings");
                switch (data.major)
                {
                    case 1:
                        // Assigned to the field directly; since the setter has no checks, the
                        // result is the same. The defined flag chooses between the stored boolean
                        // and null.
                        mIsSmoothMethod = reader.GetBoolean("AC_RuledShellSettings_IsSmoothMethodDefined") ? reader.GetBoolean("AC_RuledShellSettings_IsSmoothMethod") : (bool?)null;
                        break;

                    default:
                        throw new ArgumentException("Unsupported version.");
                }
            }
            //If the future wants to write empty setting in Archicad they have to handle it.
            catch (NullReferenceException)
            {
                // A NullReferenceException returns false without calling the base reader.
                return false;
            }
            return base.Read(reader);
        }
        #endregion
    }
}
