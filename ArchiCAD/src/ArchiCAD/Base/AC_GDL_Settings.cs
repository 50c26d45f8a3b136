/*
 * Abstract base for GDL element settings that keeps a library part on top of AC_Settings. LibPart
 * stores a clone of what it receives, and Read restores the part from its own chunk before passing
 * on to base.Read.
 */
using System;
using Newtonsoft.Json;
using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Base
{
    [Serializable]
    public abstract class AC_GDL_Settings : AC_Settings, IAC_Settings_GDL
    {
        private AC_LibPart mLibPart;
        private readonly Version mVersion;

        public AC_LibPart LibPart
        {
            get { return mLibPart; }
            // The setter stores the result of AC_Utility.Object.Clone instead of the reference
            // passed in.
            set { mLibPart = ArchiCAD.Base.AC_Utility.Object.Clone<AC_LibPart>(value); }
        }

        public System.Version Version
        {
            get { return mVersion; }
        }

        #region Constructors

        protected AC_GDL_Settings() : base()
        {
            mVersion = new Version(2, 0, 0);
        }

        #endregion

        #region Import/Export Methods

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try 
            {
                GH_Version qVersion = reader.GetVersion("AC_GDLSettings");
                // Only major version 1 is read. Other versions throw an ArgumentException that
                // escapes to the caller.
                if (qVersion.major == 1)
                {
                    mLibPart = new AC_LibPart();
                    mLibPart.Read(reader.FindChunk("AC_GDLSettings_LibPart"));
                }
                else
                {
                    throw new ArgumentException("Unsupported version.");
                }
            }
            catch (NullReferenceException)
            {
                // Returning false here skips base.Read.
                return false;
            }

            return base.Read(reader);
        }

        #endregion
    }
}
