/*
 * Represents a handrail end as a library-part element that converts to and from its settings. Each
 * Settings read returns a new object carrying the favorite, the library part and a new property
 * manager around the element's property settings. Assigning Settings or converting implicitly
 * writes the library part and favorite back.
 */
using System;
using System.Runtime.Serialization;

namespace ArchiCAD.Base
{
    [Serializable]
    [DataContract]
    public sealed class AC_Railing_HandrailEnd : AC_Elem_GDL
    {
        private readonly Version mVersion;

        public AC_Railing_HandrailEnd_Settings Settings
        {
            get
            {
                var settings = new AC_Railing_HandrailEnd_Settings
                {
                    Favorite = mFavorite,
                    LibPart = mLibPart,
                    PropertySettingsManager = new AC_PropertySettingsManager { PropertySettings = mPropertySettings }
                };

                return settings;
            }
            set
            {
                // A null value does nothing, and property settings are never overwritten by this
                // setter.
                if (value != null)
                {
                    mLibPart = value.LibPart;
                    mFavorite = value.Favorite;
                }
            }
        }

        public Version Version => mVersion;


        public AC_Railing_HandrailEnd()
        {
            mType = AC_Elem_Type.AC_Railing_HandrailEnd;
            mVersion = new Version(1, 0, 0);
        }


        public static implicit operator AC_Railing_HandrailEnd(AC_Railing_HandrailEnd_Settings settings)
        {
            // Null maps to null instead of an empty element.
            if (settings != null)
            {
                var aC__Railing_HandrailEnd = new AC_Railing_HandrailEnd { Settings = settings };
                return aC__Railing_HandrailEnd;
            }
            return null;
        }
    }
}
