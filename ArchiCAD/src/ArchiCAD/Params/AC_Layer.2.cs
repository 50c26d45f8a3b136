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
    public sealed class AC_Layer : AC_Attr<Types.AC_Layer>
    {
        /// <summary>
        /// Input parameter for a single layer, accessed per item; the base takes name, nickname,
        /// description, category and subcategory from resources.
        /// </summary>
        public AC_Layer() : base(Resources.Resources.AC_Layer_Param_Name, Resources.Resources.AC_Layer_Param_NickName, Resources.Resources.AC_Layer_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Input, GH_ParamAccess.item)
        {
            // Message the base shows when the supplied layer cannot be resolved.
            InvalidErrorMessage = Resources.Resources.Missing_Attribute_Param_Warning_Layer;
        }

        protected override Bitmap Icon => Resources.ImageResources.Input_Param_Layer;

        public override Guid ComponentGuid => new Guid("{C5D83526-A7F8-4E6D-AA59-5A11EFF99A16}");

        /// <summary>
        /// Runs the base collection first so AcAttribute is populated before the layer flags are
        /// read.
        /// </summary>
        protected override void CollectVolatileData_Custom()
        {
            base.CollectVolatileData_Custom();

            // Nothing resolved means there is nothing to warn about; the base has already reported
            // the problem.
            if (AcAttribute is null) return;

            // Voeg waarschuwingen toe bij verborgen en vergrendelde lagen
            if (AcAttribute.Value != null && AcAttribute.Value.IsHidden)
            {
                // A hidden layer still passes through; the user only gets a warning.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, Resources.Resources.AC_Layer_Param_Warning_Hidden);
            }

            if (AcAttribute.Value != null && AcAttribute.Value.IsLocked)
            {
                // Checked on its own, so a layer that is both hidden and locked raises two
                // warnings.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, Resources.Resources.AC_Layer_Param_Warning_Locked);
            }
        }
    }
}
