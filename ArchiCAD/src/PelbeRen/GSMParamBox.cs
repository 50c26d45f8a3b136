/*
 * Continues a GSM export downstream from a box parameter. Starting from the wrapped Param_Box, it
 * follows recipients only when Upward is false, recursing through further box parameters and
 * handing geometry parameters to GSMGeometry with the same item and group name. Write separately
 * exports the owning component of a geometry parameter that is a component input.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelbeRen
{
    public class GSMParamBox : GHParam
    {
        private Grasshopper.Kernel.Parameters.Param_Box paramBox;
        private string previousGroupName = string.Empty;

        public GSMParamBox(Grasshopper.Kernel.Parameters.Param_Box pBox, int itm, string prevGroupName, bool upwd) : base (itm, upwd)
        {
            this.paramBox = pBox;
            this.previousGroupName = prevGroupName;
        }

        ~GSMParamBox() { }
        #region Functions

        /// <summary>
        /// Only an input parameter of a component produces text; anything else gives an empty
        /// string.
        /// </summary>
        public string Write(GSMModel model, Grasshopper.Kernel.Parameters.Param_Geometry pGeometry)
        {
            string txt = string.Empty;

            if (pGeometry.Attributes.Parent is Grasshopper.Kernel.Attributes.GH_ComponentAttributes)
            {
                if (pGeometry.Kind == Grasshopper.Kernel.GH_ParamKind.input)
                {
                    Grasshopper.Kernel.Attributes.GH_ComponentAttributes componentAttributes = pGeometry.Attributes.Parent as Grasshopper.Kernel.Attributes.GH_ComponentAttributes;
                    Grasshopper.Kernel.GH_Component ghComponent = componentAttributes.Owner as Grasshopper.Kernel.GH_Component;
                    txt += GHComponents.ComponentToGSMScript(ghComponent, this.Item, model, this.previousGroupName, this.Upward);
                }
            }

            return txt;
        }

        public string ParamBoxToGSMScript(GSMModel model, Grasshopper.Kernel.Parameters.Param_Box pBox)
        {
            string script = string.Empty;
            // An Upward instance, or a box with no recipients, gives an empty string; only the
            // downward direction is handled here.
            if (!(this.Upward) && pBox.Recipients.Count > 0)
            {                     
                List<Grasshopper.Kernel.IGH_Param> recipients = pBox.Recipients.ToList();
                foreach (Grasshopper.Kernel.IGH_Param iGHParam in recipients)
                {
                    if (iGHParam is Grasshopper.Kernel.Parameters.Param_Box)
                    {
                        // Box-to-box chains recurse with this instance's Item and
                        // previousGroupName until they reach parameters of other types.
                        script += ParamBoxToGSMScript(model, (iGHParam as Grasshopper.Kernel.Parameters.Param_Box));
                    }
                    else if (iGHParam is Grasshopper.Kernel.Parameters.Param_Geometry)
                    {
                        // this.Upward is false on this path, so GSMGeometry also walks downstream.
                        GSMGeometry geometry = new GSMGeometry(iGHParam as Grasshopper.Kernel.Parameters.Param_Geometry, Item, previousGroupName, this.Upward);
                        script += geometry.ToGSMScript(model);
                    }
                }
            }
            return script;
        }

        /// <summary>
        /// Used by the interval-box export and by GSMGenericObject for box recipients; the walk
        /// starts at the wrapped box.
        /// </summary>
        public string ToGSMScript(GSMModel model)
        {
            string script = string.Empty;

            script += ParamBoxToGSMScript(model, this.paramBox);

            return script;
        }
        #endregion
    }
}
