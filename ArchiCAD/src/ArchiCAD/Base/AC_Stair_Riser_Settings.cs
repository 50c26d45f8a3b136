/*
 * Holds stair riser settings on top of the GDL settings: a stair part role that callers can read
 * and replace without checks, and a fixed version of 1.0.0 set by the constructor.
 */
using System;

namespace ArchiCAD.Base
{
    [Serializable]
    public sealed class AC_Stair_Riser_Settings : AC_GDL_Settings
    {
        #region Members
        private AC_StairPartRole mRole;
        #endregion

        #region InterfaceProperties


        public AC_StairPartRole Role
        {
            get
            {
                return (mRole);
            }
            set
            {
                mRole = value;
            }
        }
        #endregion

        #region Properties
        private readonly Version mVersion;

        public Version Version
        {
            get { return this.mVersion; }
        }
        #endregion

        public AC_Stair_Riser_Settings()
            : base()
        {
            this.mVersion = new Version(1, 0, 0);
        }
    }
}
