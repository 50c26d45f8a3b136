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
    public sealed class AC_Profile : AC_Attr<Types.AC_Profile>
    {
        /// <summary>
        /// Profile input with item access; this one keeps its sources, unlike the persistent
        /// profile parameter.
        /// </summary>
        public AC_Profile() : base(Resources.Resources.AC_Profile_Param_Name, Resources.Resources.AC_Profile_Param_Nickname, Resources.Resources.AC_Profile_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Input, GH_ParamAccess.item)
        {
            // Message the base shows when the supplied profile cannot be resolved.
            InvalidErrorMessage = Resources.Resources.Missing_Attribute_Param_Warning_Profile;
        }

        /// <summary>
        /// Icon shown on the canvas and in the toolbar for this input.
        /// </summary>
        protected override Bitmap Icon => Resources.ImageResources.Input_Param_Profile;

        /// <summary>
        /// Grasshopper uses this id to restore saved definitions, so it must never change.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{A282EE1E-1CFA-4134-9C32-88E724B7DC6F}");
    }
}
