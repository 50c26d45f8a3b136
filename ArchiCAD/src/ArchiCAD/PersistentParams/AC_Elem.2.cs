using Grasshopper.Kernel;
using ArchiCAD.Base;
using ArchiCAD.Params;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using Types = ArchiCAD.Types;
using Resources = ArchiCAD.Resources.Resources;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// If you require any further hints about the development of Grasshopper components within the Rhino3D framework, refer to the following example components:
    /// https://github.com/mcneel/grasshopper/blob/5c77fba3fba230a0b7e9eea2bd9c36da6da25a41/Grasshopper.ExampleComponents
    /// </summary>
    public sealed class AC_Elem : AC_PersistentGeometryParam<Types.IAC_Elem>
    {
        /// <summary>
        /// Generic element parameter typed on the element interface, so any element type can be
        /// held.
        /// </summary>
        public AC_Elem() : base("Tdodo", "Tdodo", "Tdodo", Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
        }

        protected override Bitmap Icon => null; //Alle componenten worden overridden, dus de Icon getter wordt nooit aangesproken.
        /// <summary>
        /// A stable id that saved definitions rely on; keep it fixed.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{7C52268A-9D7A-4781-A8BF-6DC44340FBDA}");
        /// <summary>
        /// Reports the generic element kind rather than a specific one.
        /// </summary>
        public override AC_Elem_Type ParamType => AC_Elem_Type.AC_Generic;
    }
}
