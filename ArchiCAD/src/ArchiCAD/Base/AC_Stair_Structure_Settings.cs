/*
 * Defines an abstract base for stair structure settings, holding a nullable structure type and a
 * stair part role, plus four sealed variants that preset them in their constructors. Both
 * underside variants set only the role, to Landing or Flight, and leave the structure type null.
 * Both stringers variants also set the type to AC_Stair_Stringers. StructureTypeName turns the
 * structure type into a display string from the resources. Each variant declares its own Version,
 * which hides the base one.
 */
using ArchiCAD.Resources;
using System;

namespace ArchiCAD.Base
{
    [Serializable]
    public abstract class AC_Stair_Structure_Settings : AC_GDL_Settings, IAC_Stair_Structure_Settings
    {
        #region Members
        /// <summary>
        /// Null until a caller or a variant constructor sets it; it is protected so the variants
        /// can preset it without going through the property.
        /// </summary>
        protected Nullable<AC_Stair_Structure_Type> mStairStructureType;
        protected AC_StairPartRole mRole;
        #endregion

        #region InterfaceProperties
        public AC_Stair_Structure_Type? StructureType
        {
            get
            {
                return (mStairStructureType);
            }
            set
            {
                mStairStructureType = value;
            }
        }

        public string StructureTypeName
        {
            get
            {
                // Each of the five listed types maps to its resource string; null or any other
                // value gives an empty string, never null. For example, an underside variant whose
                // type was never set returns the empty string.
                switch(mStairStructureType)
                {
                    case AC_Stair_Structure_Type.AC_Stair_Beam:
                        {
                            return ArchiCAD.Resources.Resources.AC_Decons_Stair_Setting_Comp_Structure_Beam;
                        }
                    case AC_Stair_Structure_Type.AC_Stair_Cantilevered:
                        {
                            return ArchiCAD.Resources.Resources.AC_Decons_Stair_Setting_Comp_Structure_Cantilevered;
                        }
                    case AC_Stair_Structure_Type.AC_Stair_Monolithic:
                        {
                            return ArchiCAD.Resources.Resources.AC_Decons_Stair_Setting_Comp_Structure_Monolithic;
                        }
                    case AC_Stair_Structure_Type.AC_Stair_No_Structure:
                        {
                            return ArchiCAD.Resources.Resources.AC_Decons_Stair_Setting_Comp_Structure_No_Structure;
                        }
                    case AC_Stair_Structure_Type.AC_Stair_Stringers:
                        {
                            return ArchiCAD.Resources.Resources.AC_Decons_Stair_Setting_Comp_Structure_Stringers;
                        }
                    default:
                        return string.Empty;
                }
            }
        }

        public AC_StairPartRole Role
        {
            get
            {
                return (mRole);
            }
            set
            {
                mRole = value;
            }
        }
        #endregion

        #region Properties
        private readonly Version mVersion;

        public Version Version
        {
            get { return this.mVersion; }
        }
        #endregion

        /// <summary>
        /// Protected so that only derived classes construct it; it sets the base version to 1.0.0
        /// and leaves the structure type null and the role at its default value.
        /// </summary>
        protected AC_Stair_Structure_Settings()
            : base()
        {
            this.mVersion = new Version(1, 0, 0);
        }
    }


    #region AC_Stair_Structure_UnderSide_Landing_Settings
    [Serializable]
    public sealed class AC_Stair_Structure_UnderSide_Landing_Settings : AC_Stair_Structure_Settings
    {
        #region Properties
        /// <summary>
        /// Hides the base mVersion and Version; through a reference typed as the base class, the
        /// base value is read instead, though both are 1.0.0 here.
        /// </summary>
        private readonly Version mVersion;

        public Version Version
        {
            get { return this.mVersion; }
        }
        #endregion

        public AC_Stair_Structure_UnderSide_Landing_Settings()
            : base()
        {
            this.mVersion = new Version(1, 0, 0);
            // Only the role is preset; StructureType stays null, so StructureTypeName is empty
            // until a type is assigned.
            mRole = AC_StairPartRole.Landing;
        }
    }
    #endregion

    #region AC_Stair_Structure_UnderSide_Flight_Settings
    [Serializable]
    public sealed class AC_Stair_Structure_UnderSide_Flight_Settings : AC_Stair_Structure_Settings
    {
        #region Properties
        private readonly Version mVersion;

        public Version Version
        {
            get { return this.mVersion; }
        }
        #endregion

        public AC_Stair_Structure_UnderSide_Flight_Settings()
            : base()
        {
            this.mVersion = new Version(1, 0, 0);
            // Flight counterpart of the landing underside variant, likewise leaving the structure
            // type open.
            mRole = AC_StairPartRole.Flight;
        }
    }
    #endregion

    #region AC_Stair_Structure_Stringers_Landing_Settings
    [Serializable]
    public sealed class AC_Stair_Structure_Stringers_Landing_Settings : AC_Stair_Structure_Settings
    {
        #region Properties
        private readonly Version mVersion;

        public Version Version
        {
            get { return this.mVersion; }
        }
        #endregion

        public AC_Stair_Structure_Stringers_Landing_Settings()
            : base()
        {
            this.mVersion = new Version(1, 0, 0);
            mRole = AC_StairPartRole.Landing;
            // Stringers variants preset both role and structure type, so StructureTypeName returns
            // the stringers name right after construction.
            mStairStructureType = AC_Stair_Structure_Type.AC_Stair_Stringers;
        }
    }
    #endregion

    #region AC_Stair_Structure_Stringers_Flight_Settings
    [Serializable]
    public sealed class AC_Stair_Structure_Stringers_Flight_Settings : AC_Stair_Structure_Settings
    {
        #region Properties
        private readonly Version mVersion;

        public Version Version
        {
            get { return this.mVersion; }
        }
        #endregion

        public AC_Stair_Structure_Stringers_Flight_Settings()
            : base()
        {
            this.mVersion = new Version(1, 0, 0);
            mRole = AC_StairPartRole.Flight;
            // Same as the landing stringers variant but with the Flight role.
            mStairStructureType = AC_Stair_Structure_Type.AC_Stair_Stringers;
        }
    }
    #endregion
}
