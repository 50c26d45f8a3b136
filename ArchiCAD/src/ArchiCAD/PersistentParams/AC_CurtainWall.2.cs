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
    public class AC_CurtainWall : AC_PersistentGeometryParam<Types.AC_CurtainWall>
    {
        /// <summary>
        /// Curtain wall parameter; not sealed, and its icon resource is named Curtain rather than
        /// CurtainWall.
        /// </summary>
        public AC_CurtainWall() : base(Resources.Resources.AC_CurtainWall_PersistentParam_Name, Resources.Resources.AC_CurtainWall_PersistentParam_NickName, Resources.Resources.AC_CurtainWall_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
        }

        protected override Bitmap Icon => Resources.ImageResources.AC_Curtain_PersistentParam_Icon;
        /// <summary>
        /// A stable id that saved definitions rely on; changing it breaks existing files.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{12569160-3014-4346-8055-3AF6595F40D7}");
        /// <summary>
        /// Element kind the base uses to tell this parameter apart from other element kinds.
        /// </summary>
        public override AC_Elem_Type ParamType => AC_Elem_Type.AC_CurtainWall;
    }
}
