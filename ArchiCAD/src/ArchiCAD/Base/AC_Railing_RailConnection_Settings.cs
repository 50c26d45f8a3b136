/*
 * Settings for a rail connection; AC_GDL_Settings supplies the parameters, and the constructor
 * fixes the added Version at 1.0.0.
 */
using System;


namespace ArchiCAD.Base
{
    [Serializable]
    
    public sealed class AC_Railing_RailConnection_Settings : AC_GDL_Settings
    {
        private readonly System.Version mVersion;
        public System.Version Version
        {
            get { return mVersion; }
        }

        public AC_Railing_RailConnection_Settings()
        {
            mVersion = new System.Version(1, 0, 0);
        }
    }
}
