/*
 * Non-abstract base for the stair structure settings wrappers, holding any
 * IAC_Stair_Structure_Settings value; the derived kinds supply their own resource names, casting
 * and persistence.
 */
using ArchiCAD.Base;

using Grasshopper.Kernel.Types;

namespace ArchiCAD.Types
{
    public class AC_Stair_Structure_Settings : AC_Settings<Base.IAC_Stair_Structure_Settings>
    {
        public override string TypeDescription => Resources.Resources.AC_Stair_Structure_Settings_Type_Description;
        public override string TypeName => Resources.Resources.AC_Stair_Structure_Settings_Type_Name;

        protected AC_Stair_Structure_Settings() { }
        protected AC_Stair_Structure_Settings(Base.IAC_Stair_Structure_Settings settings) : base(settings) { }

        public override IGH_Goo Duplicate()
        {
            return new AC_Stair_Structure_Settings(CloneValue());
        }
    }
}
