/*
 * Represents a handrail connection as a library-part element that maps to and from its settings
 * type. The getter copies the favorite and library part into a new settings object, with a new
 * property manager wrapping the current property settings. The setter and the implicit operator go
 * the other way.
 */
using System;
using System.Runtime.Serialization;

namespace ArchiCAD.Base
{
    [Serializable]
    [DataContract]
    public sealed class AC_Railing_HandrailConnection : AC_Elem_GDL
    {
        private readonly Version mVersion;

        public AC_Railing_HandrailConnection_Settings Settings
        {
            get
            {
                var settings = new AC_Railing_HandrailConnection_Settings
                {
                    Favorite = mFavorite,
                    LibPart = mLibPart,
                    PropertySettingsManager = new AC_PropertySettingsManager { PropertySettings = mPropertySettings }
                };

                return settings;
            }
            set
            {
                // Null leaves the element unchanged, and only LibPart and Favorite are copied
                // back.
                if (value != null)
                {
                    mLibPart = value.LibPart;
                    mFavorite = value.Favorite;
                }
            }
        }

        public Version Version => mVersion;


        public AC_Railing_HandrailConnection()
        {
            mType = AC_Elem_Type.AC_Railing_HandrailConnection;
            mVersion = new Version(1, 0, 0);
        }


        public static implicit operator AC_Railing_HandrailConnection(AC_Railing_HandrailConnection_Settings settings)
        {
            // Null settings convert to a null element.
            if (settings != null)
            {
                var aC__Railing_HandrailConnection = new AC_Railing_HandrailConnection { Settings = settings };
                return aC__Railing_HandrailConnection;
            }
            return null;
        }
    }
}
