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
    public sealed class AC_Mesh : AC_PersistentGeometryParam<Types.AC_Mesh>
    {
        /// <summary>
        /// Mesh parameter; the base handles geometry, and this class supplies only its identity and
        /// resources.
        /// </summary>
        public AC_Mesh() : base(Resources.Resources.AC_Mesh_PersistentParam_Name, Resources.Resources.AC_Mesh_PersistentParam_NickName, Resources.Resources.AC_Mesh_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
        }

        protected override Bitmap Icon => Resources.ImageResources.AC_Mesh_PersistentParam_Icon; //Bmp
        /// <summary>
        /// A stable id that saved definitions rely on; changing it breaks existing files.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{F088CCCB-BC79-4EDE-98BE-3C238899EEB9}");
        /// <summary>
        /// Element kind the base uses to tell this parameter apart from other element kinds.
        /// </summary>
        public override AC_Elem_Type ParamType => AC_Elem_Type.AC_Mesh;
    }
}
