/*
 * Adds only a fixed version, 1.0.0, to the inherited GDL settings for railing balusters; nothing
 * else is stored or checked here.
 */
using System;

namespace ArchiCAD.Base
{
    [Serializable]
    public sealed class AC_Railing_Baluster_Settings : AC_GDL_Settings
    {
        #region Properties
        private readonly Version mVersion;

        public Version Version
        {
            get { return this.mVersion; }
        }
        #endregion

        public AC_Railing_Baluster_Settings()
            : base()
        {
            this.mVersion = new Version(1, 0, 0);
        }
    }
}
