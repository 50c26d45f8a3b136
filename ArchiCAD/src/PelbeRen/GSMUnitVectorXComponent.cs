/*
 * Writes GSM script for a Grasshopper X unit vector component. The number on its first input
 * becomes the X entry of Unit_V, while Y and Z are fixed at 0. The number text comes from a
 * GSMNumber built for the item GetItemNrOfParam picks, so an input of 2.5 yields Unit_V values
 * 2.5, 0 and 0.
 */
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Attributes;
using System.Windows.Forms;
using PelbeRen.Components;
using Grasshopper.Kernel.Components;
using VectorComponents;

namespace PelbeRen
{
    public class GSMUnitVectorXComponent : GHComponent
    {
        // Data members
        VectorComponents.VectorComponents.Component_UnitVectorX ghUnitVectorX;

        // The constructor requires the GH_Component and the GSM item to find the right StateIndex
        public GSMUnitVectorXComponent(GH_Component component, int itm, bool upwd)
            : base(itm, upwd)
        {
            ghUnitVectorX = component as VectorComponents.VectorComponents.Component_UnitVectorX;
        }

        // Destructor
        ~GSMUnitVectorXComponent()
        {
            
        }

        // Create the GSM script from the given component
        public string ToGSMScript(GSMModel model)
        {
            string script = string.Empty;

            // Only a component that produced output emits anything; otherwise the empty string is
            // returned.
            if (ghUnitVectorX.Params.Output[0].VolatileDataCount != 0)
            {
                // Input 0 carries the factor; its script text is computed once and placed in the
                // first slot.
                GSMNumber numberHandler = new GSMNumber(ghUnitVectorX.Params.Input[0] as Param_Number, GHComponents.GetItemNrOfParam(ghUnitVectorX.Params.Input, 0, this.Item), true);
                string xUnitVValueStr = numberHandler.ToGSMScript(model);

                script += "	DIM Unit_V[3] " + "\n";
                script += "	Unit_V[1] = " + xUnitVValueStr.ToString() + "\n";
                script += "	Unit_V[2] = " + "0" + "\n";
                script += "	Unit_V[3] = " + "0" + "\n";
            }

            return script;
        }
    }
}
