using Grasshopper.Kernel;
using System;
using ArchiCAD.Base;
using Types = ArchiCAD.Types;
using System.Drawing;
using Resources = ArchiCAD.Resources.Resources;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// If you require any further hints about the development of Grasshopper components within the Rhino3D framework, refer to the following example components:
    /// https://github.com/mcneel/grasshopper/blob/5c77fba3fba230a0b7e9eea2bd9c36da6da25a41/Grasshopper.ExampleComponents
    /// </summary>
    public sealed class AC_Object : AC_PersistentGeometryParam<Types.AC_Object>
    {
        /// <summary>
        /// No constructor is declared, so the base parameterless constructor supplies the names.
        /// </summary>
        protected override Bitmap Icon => Resources.ImageResources.ACObjectParam; //Bmp
        /// <summary>
        /// A stable id that saved definitions rely on; keep it fixed.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{90FA841A-27E7-437C-B6FE-DFD0A0C06D0C}");
        /// <summary>
        /// Element kind the base uses for this parameter.
        /// </summary>
        public override AC_Elem_Type ParamType => AC_Elem_Type.AC_Object;
    }
}
