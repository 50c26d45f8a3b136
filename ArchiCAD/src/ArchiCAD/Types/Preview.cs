/*
 * Wraps a 3D model preview as Grasshopper data. It is valid whenever a model is held and prints as
 * its type name.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
    using Model=ArchiCAD.Model.Geometry;
    public sealed class Preview : Grasshopper.Kernel.Types.GH_Goo<Model.Model3D>
    {
        public override bool IsValid => Value != null;

        /// <summary>
        /// Names come from resources rather than from attributes on the model type.
        /// </summary>
        public override string TypeDescription => Resources.Resources.AC_Preview_Type_Description;
        public override string TypeName => Resources.Resources.AC_Preview_Type_Name;

        public Preview() : base()
        {
        }

        public Preview(Model.Model3D preview) : base(preview)
        {

        }

        /// <summary>
        /// Returns a Preview holding the same model.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Preview(Value);
        }

        public override string ToString()
        {
            return TypeName;
        }
    }
}
