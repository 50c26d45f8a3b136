/*
 * Settings for a rail end, built on AC_GDL_Settings, with only a Version added and fixed at 1.0.0.
 */
using System;

namespace ArchiCAD.Base
{
    [Serializable]
    public sealed class AC_Railing_RailEnd_Settings : AC_GDL_Settings
    {
        private readonly System.Version mVersion;  
        public System.Version Version
        {
            get { return mVersion; }
        }
        public AC_Railing_RailEnd_Settings()
        {
            mVersion = new System.Version(1, 0, 0);
        }
    }
}
