/*
 * Represents a rail connection as a library-part element that round-trips through its settings
 * type. Reading Settings creates a new object with the favorite, the library part and a new
 * property manager around the current property settings. The setter and the implicit operator copy
 * the library part and favorite back in.
 */
using System;
using System.Runtime.Serialization;

namespace ArchiCAD.Base
{
    [Serializable]
    [DataContract]
    public sealed class AC_Railing_RailConnection : AC_Elem_GDL
    {
        private readonly Version mVersion;

        public AC_Railing_RailConnection_Settings Settings
        {
            get
            {
                var settings = new AC_Railing_RailConnection_Settings
                {
                    Favorite = mFavorite,
                    LibPart = mLibPart,
                    PropertySettingsManager = new AC_PropertySettingsManager { PropertySettings = mPropertySettings }
                };

                return settings;
            }
            set
            {
                // Null is ignored, and property settings are left untouched.
                if (value != null)
                {
                    mLibPart = value.LibPart;
                    mFavorite = value.Favorite;
                }
            }
        }
        
        public Version Version => mVersion;


        public AC_Railing_RailConnection()
        {
            mType = AC_Elem_Type.AC_Railing_RailConnection;
            mVersion = new Version(1, 0, 0);
        }


        public static implicit operator AC_Railing_RailConnection(AC_Railing_RailConnection_Settings settings)
        {
            // A null input yields null, not a default element.
            if (settings != null)
            {
                var aC_Railing_RailConnection = new AC_Railing_RailConnection { Settings = settings };
                return aC_Railing_RailConnection;
            }
            return null;
        }
    }
}
