using Grasshopper.Kernel;
using ArchiCAD.Params;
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
    public sealed class AC_Composite : AC_Attr<Types.AC_Composite>
    {
        /// <summary>
        /// Composite input with item access, built from resource strings under the input
        /// subcategory.
        /// </summary>
        public AC_Composite() : base(Resources.Resources.AC_Composite_Param_Name, Resources.Resources.AC_Composite_Param_Nickname, Resources.Resources.AC_Composite_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Input, GH_ParamAccess.item)
        {
            // Message the base shows when the supplied composite cannot be resolved.
            InvalidErrorMessage = Resources.Resources.Missing_Attribute_Param_Warning_Composite;
        }

        /// <summary>
        /// Icon shown on the canvas and in the toolbar for this input.
        /// </summary>
        protected override Bitmap Icon => Resources.ImageResources.Input_Param_Composite;

        /// <summary>
        /// Grasshopper uses this id to restore saved definitions, so it must never change.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{28FC0876-748F-41A1-B682-12E3DF9B94DC}");
    }
}
