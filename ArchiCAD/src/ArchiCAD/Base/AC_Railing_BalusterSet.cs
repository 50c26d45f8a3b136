/*
 * Wraps a baluster part as a railing element and converts it to and from a settings object.
 * Reading Settings builds a fresh settings object holding the baluster's own settings, the
 * favorite and a new property manager around the current property settings. Writing Settings, or
 * converting implicitly, fills the element back from such an object.
 */
using System;
using System.Runtime.Serialization;

namespace ArchiCAD.Base
{
    [Serializable]
    [DataContract]
    public sealed class AC_Railing_BalusterSet : AC_Elem
    {
        [DataMember(Name = "Baluster")]
        private AC_Railing_Baluster mBaluster;

        private readonly Version mVersion;


        public AC_Railing_BalusterSet_Settings Settings
        {
            get
            {
                // A null baluster gives a null Baluster in the result instead of throwing.
                var settings = new AC_Railing_BalusterSet_Settings
                {
                    Baluster = mBaluster != null ? mBaluster.Settings : null,
                    Favorite = mFavorite,
                    PropertySettingsManager = new AC_PropertySettingsManager { PropertySettings = mPropertySettings }
                };

                return settings;
            }
            set
            {
                // A null value is ignored, and property settings are not taken from the value, so
                // they keep their current contents.
                if (value != null)
                {
                    mBaluster = value.Baluster;
                    mFavorite = value.Favorite;
                }
            }
        }

        public Version Version => mVersion;


        public AC_Railing_BalusterSet()
        {
            mType = AC_Elem_Type.AC_Railing_BalusterSet;
            mVersion = new Version(1, 0, 0);
        }


        public static implicit operator AC_Railing_BalusterSet(AC_Railing_BalusterSet_Settings settings)
        {
            if (settings != null)
            {
                var aC_Railing_BalusterSet = new AC_Railing_BalusterSet { Settings = settings };
                return aC_Railing_BalusterSet;
            }
            return null;
        }
    }
}
