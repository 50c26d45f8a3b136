/*
 * Represents a rail end as a library-part element tied to a settings object. The getter returns a
 * new settings object on each call, holding the favorite, the library part and a property manager
 * that wraps the current property settings. The setter and the implicit conversion restore the
 * library part and favorite only.
 */
using System;
using System.Runtime.Serialization;

namespace ArchiCAD.Base
{
    [Serializable]
    [DataContract]
    public sealed class AC_Railing_RailEnd : AC_Elem_GDL
    {
        private readonly Version mVersion;

        public AC_Railing_RailEnd_Settings Settings
        {
            get
            {
                var settings = new AC_Railing_RailEnd_Settings
                {
                    Favorite = mFavorite,
                    LibPart = mLibPart,
                    PropertySettingsManager = new AC_PropertySettingsManager { PropertySettings = mPropertySettings }
                };

                return settings;
            }
            set
            {
                // A null value is skipped, so the element keeps its state.
                if (value != null)
                {
                    mLibPart = value.LibPart;
                    mFavorite = value.Favorite;
                }
            }
        }

        public Version Version => mVersion;


        public AC_Railing_RailEnd()
        {
            mType = AC_Elem_Type.AC_Railing_RailEnd;
            mVersion = new Version(1, 0, 0);
        }


        public static implicit operator AC_Railing_RailEnd(AC_Railing_RailEnd_Settings settings)
        {
            // Converting null gives null.
            if (settings != null)
            {
                var aC_Railing_RailEnd = new AC_Railing_RailEnd { Settings = settings };
                return aC_Railing_RailEnd;
            }
            return null;
        }
    }
}
