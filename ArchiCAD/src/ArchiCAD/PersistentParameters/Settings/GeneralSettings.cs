/*
 * A base class for hidden parameters that carry Settings values for one element settings type. The
 * default menu entries are suppressed, and both prompt methods report success without changing the
 * value. When the parameter is an output, it reads every valid settings item after its data is
 * collected and raises each item's runtime messages on itself, then redraws. Concrete subclasses
 * supply only their GUID, icon and localized strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ArchiCAD.Base;
using ArchiCAD.Environment;
using ArchiCAD.Model.Settings;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Attributes;
using ArchiCAD.PersistentParams;

namespace ArchiCAD.PersistentParameters.Settings
{
    public abstract class GeneralSettings<T> : AC_PersistentParam<Settings<T>> where T : class, ISettings
    {
        protected override Bitmap Icon => ImageResources.Settings_Param_General;

        /// <summary>
        /// Every concrete subclass shown here overrides this with its own GUID, so Guid.Empty is
        /// reached only through a type that does not override it.
        /// </summary>
        public override Guid ComponentGuid => Guid.Empty;
        public override GH_Exposure Exposure => GH_Exposure.hidden;


        protected GeneralSettings(string name, string nickname, string description, string category, string subcategory) : base(new GH_InstanceDescription(name, nickname, description, category, subcategory))
        {

        }


        protected override void Menu_AppendManageCollection(ToolStripDropDown menu)
        {
        }


        protected override void Menu_AppendPromptMore(ToolStripDropDown menu)
        {
        }


        protected override void Menu_AppendPromptOne(ToolStripDropDown menu)
        {

        }


        /// <summary>
        /// Both prompt overrides return success without touching the ref argument, so a prompt
        /// leaves the existing value unchanged.
        /// </summary>
        protected override GH_GetterResult Prompt_Plural(ref List<Settings<T>> values)
        {
            return GH_GetterResult.success;
        }


        protected override GH_GetterResult Prompt_Singular(ref Settings<T> value)
        {
            return GH_GetterResult.success;
        }


        /// <summary>
        /// The method is sealed so that no subclass can drop the forwarding of runtime messages.
        /// </summary>
        protected sealed override void OnVolatileDataCollected()
        {
            base.OnVolatileDataCollected();

            // Input parameters skip this step, so only outputs show the messages carried by the
            // settings they produce.
            if (Kind == GH_ParamKind.output)
            {
                // AllData(true) skips null entries, and OfType keeps only Settings<T> items.
                var data = VolatileData.AllData(true).OfType<Settings<T>>();
                foreach (var item in data)
                {
                    if (item.IsValid)
                    {
                        var msgs = item.Value.RuntimeMessages;
                        foreach (var msg in msgs)
                        {
                            // A message of type Error is shown as an Error, and every other
                            // message type is shown as a Warning.
                            GH_RuntimeMessageLevel level = msg.Type == AC_Elem_RuntimeMessage_Type.Error ? GH_RuntimeMessageLevel.Error : GH_RuntimeMessageLevel.Warning;
                            AddRuntimeMessage(level, msg.Message);
                        }
                    }
                }
                // The redraw makes the newly added runtime messages visible on the canvas.
                OnDisplayExpired(true);
            }
        }
    }
}
