/*
 * Wraps stair structure settings in two levels. A general class holds an
 * IAC_Stair_Structure_Settings value and has only a protected constructor, so it is created
 * through one of four sealed subclasses: under-side or stringers structures, each for landings or
 * flights. Each subclass gives its own resource name and description and a CastFrom that stores a
 * matching base-layer settings object as the value. That assignment compiles only because each of
 * those base-layer types implements the shared interface. None of the subclasses takes settings in
 * a constructor, so values arrive after construction, for example through CastFrom, and unmatched
 * sources go to the AC_Settings casting.
 */
using ArchiCAD.Resources;
using ArchiCAD.Base;

namespace ArchiCAD.Types
{
    /// <summary>
    /// Wrapper for Stair Structure Settings.
    /// </summary>
    public class AC_Stair_Structure_Settings : AC_Settings<IAC_Stair_Structure_Settings>
    {
        /// <summary>
        /// Being protected, this constructor is never called on its own; the subclasses reach it
        /// implicitly through their parameterless constructors.
        /// </summary>
        protected AC_Stair_Structure_Settings()
        {
        }

        /// <inheritdoc />
        public override string TypeDescription => Resources.Resources.AC_Stair_Structure_Settings_Type_Description;

        /// <inheritdoc />
        public override string TypeName => Resources.Resources.AC_Stair_Structure_Settings_Type_Name;
    }

    /// <summary>
    /// Wrapper for Stair Structure 'Under-Side Landing' Settings
    /// </summary>
    public sealed class AC_Stair_Structure_UnderSide_Landing_Settings : AC_Stair_Structure_Settings
    {
        public AC_Stair_Structure_UnderSide_Landing_Settings()
        {
        }

        /// <inheritdoc />
        public override string TypeDescription => Resources.Resources.AC_Stair_Structure_UnderSide_Landing_Type_Description;

        /// <inheritdoc />
        public override string TypeName => Resources.Resources.AC_Stair_Structure_UnderSide_Landing_Type_Name;
        
        /// <inheritdoc />
        public override bool CastFrom(object source)
        {
            // Under-side landing settings implement the shared interface, so they can be stored
            // directly as the interface-typed value.
            if (source is ArchiCAD.Base.AC_Stair_Structure_UnderSide_Landing_Settings) {
                Value = (ArchiCAD.Base.AC_Stair_Structure_UnderSide_Landing_Settings)source;
                return true;
            }
            // Any other source, null included, is judged by the AC_Settings casting.
            return base.CastFrom(source);
        }
    }

    /// <summary>
    /// Wrapper for Stair Structure 'Under-Side Flight' Settings
    /// </summary>
    public sealed class AC_Stair_Structure_UnderSide_Flight_Settings : AC_Stair_Structure_Settings
    {
        public AC_Stair_Structure_UnderSide_Flight_Settings()
        {
        }

        /// <inheritdoc />
        public override string TypeDescription => Resources.Resources.AC_Stair_Structure_UnderSide_Flight_Type_Description;

        /// <inheritdoc />
        public override string TypeName => Resources.Resources.AC_Stair_Structure_UnderSide_Flight_Type_Name;
        
        /// <inheritdoc />
        public override bool CastFrom(object source)
        {
            // Under-side flight settings are assigned as the value and the cast succeeds.
            if (source is ArchiCAD.Base.AC_Stair_Structure_UnderSide_Flight_Settings) {
                Value = (ArchiCAD.Base.AC_Stair_Structure_UnderSide_Flight_Settings)source;
                return true;
            }
            // Sources that are not under-side flight settings go to the base class.
            return base.CastFrom(source);
        }
    }
    
    /// <summary>
    /// Wrapper for Stair Structure 'Stringers Landing' Settings
    /// </summary>
    public sealed class AC_Stair_Structure_Stringers_Landing_Settings : AC_Stair_Structure_Settings
    {
        public AC_Stair_Structure_Stringers_Landing_Settings()
        {
        }

        /// <inheritdoc />
        public override string TypeDescription => Resources.Resources.AC_Stair_Structure_Stringers_Landing_Type_Description;

        /// <inheritdoc />
        public override string TypeName => Resources.Resources.AC_Stair_Structure_Stringers_Landing_Type_Name;
        
        /// <inheritdoc />
        public override bool CastFrom(object source)
        {
            // Stringers landing settings become the value directly, and true is returned.
            if (source is ArchiCAD.Base.AC_Stair_Structure_Stringers_Landing_Settings) {
                Value = (ArchiCAD.Base.AC_Stair_Structure_Stringers_Landing_Settings)source;
                return true;
            }
            // Otherwise the base class's result is returned.
            return base.CastFrom(source);
        }
    }
    
    /// <summary>
    /// Wrapper for Stair Structure 'Stringers Flight' Settings
    /// </summary>
    public sealed class AC_Stair_Structure_Stringers_Flight_Settings : AC_Stair_Structure_Settings
    {
        public AC_Stair_Structure_Stringers_Flight_Settings()
        {
        }

        /// <inheritdoc />
        public override string TypeDescription => Resources.Resources.AC_Stair_Structure_Stringers_Flight_Type_Description;

        /// <inheritdoc />
        public override string TypeName => Resources.Resources.AC_Stair_Structure_Stringers_Flight_Type_Name;
        
        /// <inheritdoc />
        public override bool CastFrom(object source)
        {
            // Stringers flight settings, or a subclass of them, are stored as the value.
            if (source is ArchiCAD.Base.AC_Stair_Structure_Stringers_Flight_Settings) {
                Value = (ArchiCAD.Base.AC_Stair_Structure_Stringers_Flight_Settings)source;
                return true;
            }
            // All remaining sources fall back to the base class's casting.
            return base.CastFrom(source);
        }
    }
}
