/*
 * Represents a top rail connection as a library-part element mapped to and from its settings. Each
 * read of Settings yields a new settings object with the favorite, the library part and a new
 * property manager around the current property settings. The setter and the implicit operator copy
 * the library part and favorite back.
 */
using System;
using System.Runtime.Serialization;

namespace ArchiCAD.Base
{
    [Serializable]
    [DataContract]
    public sealed class AC_Railing_ToprailConnection : AC_Elem_GDL
    {
        private readonly Version mVersion;

        public AC_Railing_ToprailConnection_Settings Settings
        {
            get
            {
                var settings = new AC_Railing_ToprailConnection_Settings
                {
                    Favorite = mFavorite,
                    LibPart = mLibPart,
                    PropertySettingsManager = new AC_PropertySettingsManager { PropertySettings = mPropertySettings }
                };

                return settings;
            }
            set
            {
                // Null is ignored, and this setter does not change the property settings.
                if (value != null)
                {
                    mLibPart = value.LibPart;
                    mFavorite = value.Favorite;
                }
            }
        }

        public Version Version => mVersion;


        /// <summary>
        /// Sets the top rail connection type tag and a fixed 1.0.0 version.
        /// </summary>
        public AC_Railing_ToprailConnection()
        {
            mType = AC_Elem_Type.AC_Railing_ToprailConnection;
            mVersion = new Version(1, 0, 0);
        }


        public static implicit operator AC_Railing_ToprailConnection(AC_Railing_ToprailConnection_Settings settings)
        {
            // Null converts to null.
            if (settings != null)
            {
                var aC_Railing_ToprailConnection = new AC_Railing_ToprailConnection { Settings = settings };
                return aC_Railing_ToprailConnection;
            }
            return null;
        }
    }
}
