/*
 * Writes GSM script for a Grasshopper Z unit vector component. The number on its first input
 * becomes the Z entry of Unit_V, with X and Y fixed at 0. A GSMNumber resolves that number for the
 * item GetItemNrOfParam picks, so an input of 4 yields Unit_V values 0, 0 and 4.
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
    public class GSMUnitVectorZComponent : GHComponent
    {
        // Data members
        VectorComponents.VectorComponents.Component_UnitVectorZ ghUnitVectorZ;

        // The constructor requires the GH_Component and the GSM item to find the right StateIndex
        public GSMUnitVectorZComponent(GH_Component component, int itm, bool upwd)
            : base(itm, upwd)
        {
            ghUnitVectorZ = component as VectorComponents.VectorComponents.Component_UnitVectorZ;
        }

        // Destructor
        ~GSMUnitVectorZComponent()
        {
            
        }

        // Create the GSM script from the given component
        public string ToGSMScript(GSMModel model)
        {
            string script = string.Empty;

            // Skipped entirely when the component has no output data, leaving the script empty.
            if (ghUnitVectorZ.Params.Output[0].VolatileDataCount != 0)
            {
                // Input 0 holds the factor; its text is placed in the third array slot.
                GSMNumber numberHandler = new GSMNumber(ghUnitVectorZ.Params.Input[0] as Param_Number, GHComponents.GetItemNrOfParam(ghUnitVectorZ.Params.Input, 0, this.Item), true);
                string zUnitVValueStr = numberHandler.ToGSMScript(model);

                script += "	DIM Unit_V[3] " + "\n";
                script += "	Unit_V[1] = " + "0" + "\n";
                script += "	Unit_V[2] = " + "0" + "\n";
                script += "	Unit_V[3] = " + zUnitVValueStr.ToString() + "\n";
            }

            return script;
        }
    }
}
