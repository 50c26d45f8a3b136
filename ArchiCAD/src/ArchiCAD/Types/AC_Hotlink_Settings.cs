using Grasshopper.Kernel.Types;
using Base = ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
    /// <summary>
    /// A wrapper that describes ArchiCAD hotlink settings
    /// </summary>
    public sealed class AC_Hotlink_Settings : AC_Settings<Base.AC_Hotlink_Settings>
    {
        /// <summary>
        /// Gets the type description.
        /// </summary>
        public override string TypeDescription => Resources.Resources.AC_Settings_Hotlink_Type_Description;

        /// <summary>
        /// Gets the type name.
        /// </summary>
        public override string TypeName => Resources.Resources.AC_Settings_Hotlink_Type_Name;

        /// <summary>
        /// Initializes a new instance of the <see cref="AC_Hotlink_Settings" /> class.
        /// </summary>
        public AC_Hotlink_Settings()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AC_Hotlink_Settings" /> class.
        /// </summary>
        public AC_Hotlink_Settings(Base.AC_Hotlink_Settings settings)
            : base(settings)
        {
        }

        /// <summary>
        /// A hotlink casts by handing over its settings, so it can feed any hotlink settings input;
        /// every other source falls through to the base cast.
        /// </summary>
        public override bool CastFrom(object source)
        {
            if (source is AC_Hotlink)
            {
                Value = ((AC_Hotlink)source).Value.Settings;
                return true;
            }
            return base.CastFrom(source);
        }

        public override IGH_Goo Duplicate()
        {
            // Duplicate builds a new wrapper around CloneValue() rather than returning this
            // instance.
            return new AC_Hotlink_Settings(CloneValue());
        }
    }
}
