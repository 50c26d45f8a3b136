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
    public sealed class AC_Slab : AC_PersistentGeometryParam<Types.AC_Slab>
    {
        /// <summary>
        /// Slab parameter; the base handles geometry, and this class supplies only its identity and
        /// resources.
        /// </summary>
        public AC_Slab() : base(Resources.Resources.AC_Slab_PersistentParam_Name, Resources.Resources.AC_Slab_PersistentParam_NickName, Resources.Resources.AC_Slab_PersistentParam_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
        }

        protected override Bitmap Icon => Resources.ImageResources.AC_Slab_PersistentParam_Icon; //Bmp
        /// <summary>
        /// A stable id that saved definitions rely on; changing it breaks existing files.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{49743F63-B7CD-4BDB-93C3-41F40605DA35}");
        /// <summary>
        /// Element kind the base uses to tell this parameter apart from other kinds.
        /// </summary>
        public override AC_Elem_Type ParamType => AC_Elem_Type.AC_Slab;
    }
}
