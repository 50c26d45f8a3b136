/*
 * Settings for a baluster set, built on AC_Settings, that carry one nested baluster settings
 * object and report a fixed version of 1.0.0.
 */
using System;

namespace ArchiCAD.Base
{
    [Serializable]
    public sealed class AC_Railing_BalusterSet_Settings : AC_Settings
    {
        #region InterfaceProperties

        /// <summary>
        /// May be null; the setter stores any value, including null, without checks.
        /// </summary>
        private AC_Railing_Baluster_Settings mBaluster;

        public AC_Railing_Baluster_Settings Baluster
        {
            get
            {
                return mBaluster;
            }
            set
            {
                mBaluster = value;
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

        public AC_Railing_BalusterSet_Settings()
            : base()
        {
            this.mVersion = new Version(1, 0, 0);
        }
    }
}
