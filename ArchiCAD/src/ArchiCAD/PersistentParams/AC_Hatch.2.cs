using Grasshopper.Kernel;
using System;
using ArchiCAD.Base;
using Types = ArchiCAD.Types;
using System.Drawing;
using Grasshopper.Kernel.Data;
using Resources = ArchiCAD.Resources.Resources;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// If you require any further hints about the development of Grasshopper components within the Rhino3D framework, refer to the following example components:
    /// https://github.com/mcneel/grasshopper/blob/5c77fba3fba230a0b7e9eea2bd9c36da6da25a41/Grasshopper.ExampleComponents
    /// </summary>
    public sealed class AC_Hatch : AC_PersistentGeometryParam<Types.AC_Hatch>
    {
        /// <summary>
        /// Hatch parameter; the base handles geometry, and this class supplies only its identity
        /// and resources.
        /// </summary>
        public AC_Hatch() : base(Resources.Resources.AC_Hatch_PersistentParam_Name, Resources.Resources.AC_Hatch_PersistentParam_NickName, Resources.Resources.AC_Hatch_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
        }

        protected override Bitmap Icon => Resources.ImageResources.AC_Hatch_PersistentParam_Icon; //Bmp
        /// <summary>
        /// A stable id that saved definitions rely on; changing it breaks existing files.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{20BD3401-B4BA-41CC-9152-EEE9E609B6A7}");
        /// <summary>
        /// Element kind the base uses to tell this parameter apart from other element kinds.
        /// </summary>
        public override AC_Elem_Type ParamType => AC_Elem_Type.AC_Hatch;
    }
}
