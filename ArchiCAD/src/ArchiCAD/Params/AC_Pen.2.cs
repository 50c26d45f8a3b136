using Grasshopper.Kernel;
using System;
using System.Drawing;

using Resources = ArchiCAD.Resources.Resources;
using Types = ArchiCAD.Types;

namespace ArchiCAD.Params
{
    /// <summary>
    /// If you require any further hints about the development of Grasshopper components within the Rhino3D framework, refer to the following example components:
    /// https://github.com/mcneel/grasshopper/blob/5c77fba3fba230a0b7e9eea2bd9c36da6da25a41/Grasshopper.ExampleComponents
    /// </summary>
    public sealed class AC_Pen : AC_Attr<Types.AC_Pen>
    {
        /// <summary>
        /// Pen input with item access; it is constructed with every source removed.
        /// </summary>
        public AC_Pen() : base(Resources.Resources.AC_Pen_Param_Name, Resources.Resources.AC_Pen_Param_NickName, Resources.Resources.AC_Pen_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Input, GH_ParamAccess.item)
        {
            // de 1000 pennen too list afhandelen is bijzonder lastig
            RemoveAllSources();
            // Message the base shows when the supplied pen cannot be resolved.
            InvalidErrorMessage = Resources.Resources.Missing_Attribute_Param_Warning_Pen;
        }

        /// <summary>
        /// Icon shown on the canvas and in the toolbar for this input.
        /// </summary>
        protected override Bitmap Icon => Resources.ImageResources.Input_Param_Pen;

        /// <summary>
        /// Grasshopper uses this id to restore saved definitions, so it must never change.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{3ACCC4D6-DBE5-451C-A8AD-BA5ED68FE815}");
    }
}
