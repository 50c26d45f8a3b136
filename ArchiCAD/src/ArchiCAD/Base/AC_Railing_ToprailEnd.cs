/*
 * Represents a top rail end as a library-part element that converts to and from its settings. The
 * getter packs the favorite, the library part and a new property manager around the current
 * property settings into a fresh object. The setter and the implicit conversion write the library
 * part and favorite only.
 */
using System;
using System.Runtime.Serialization;

namespace ArchiCAD.Base
{
    [Serializable]
    [DataContract]
    public sealed class AC_Railing_ToprailEnd : AC_Elem_GDL
    {
        private readonly Version mVersion;

        public AC_Railing_ToprailEnd_Settings Settings
        {
            get
            {
                var settings = new AC_Railing_ToprailEnd_Settings
                {
                    Favorite = mFavorite,
                    LibPart = mLibPart,
                    PropertySettingsManager = new AC_PropertySettingsManager { PropertySettings = mPropertySettings }
                };

                return settings;
            }
            set
            {
                // A null value leaves the element as it is, including its property settings.
                if (value != null)
                {
                    mLibPart = value.LibPart;
                    mFavorite = value.Favorite;
                }
            }
        }

        public Version Version => mVersion;


        public AC_Railing_ToprailEnd()
        {
            mType = AC_Elem_Type.AC_Railing_ToprailEnd;
            mVersion = new Version(1, 0, 0);
        }


        public static implicit operator AC_Railing_ToprailEnd(AC_Railing_ToprailEnd_Settings settings)
        {
            // Null settings give a null element instead of an empty one.
            if (settings != null)
            {
                var aC_Railing_ToprailEnd = new AC_Railing_ToprailEnd { Settings = settings };
                return aC_Railing_ToprailEnd;
            }
            return null;
        }
    }
}
