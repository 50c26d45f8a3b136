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
    public sealed class AC_LineType : AC_Attr<Types.AC_LineType>
    {
        /// <summary>
        /// Line type input with item access; unlike the persistent line type parameter, it keeps
        /// its sources.
        /// </summary>
        public AC_LineType() : base(Resources.Resources.AC_LineType_Param_Name, Resources.Resources.AC_LineType_Param_Nickname, Resources.Resources.AC_LineType_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Input, GH_ParamAccess.item)
        {
            // Message the base shows when the supplied line type cannot be resolved.
            InvalidErrorMessage = Resources.Resources.Missing_Attribute_Param_Warning_Line_Type;
        }

        /// <summary>
        /// Icon shown on the canvas and in the toolbar for this input.
        /// </summary>
        protected override Bitmap Icon => Resources.ImageResources.Input_Param_LineType;

        /// <summary>
        /// Grasshopper uses this id to restore saved definitions, so it must never change.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{C8965A8F-9230-4BEC-A043-88BBCB5CADC2}");
    }
}
