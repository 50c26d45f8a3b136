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
    /// <summary>
    /// Exports a unit vector component by reusing the Unit_V lines produced for its vector input,
    /// then scaling Unit_V to length one as the component does.
    /// </summary>
    public class GSMUnitVectorComponent : GHComponent
    {
        // Data members
        VectorComponents.VectorComponents.Component_UnitVector ghUnitVector;

        // The constructor requires the GH_Component and the GSM item to find the right StateIndex
        public GSMUnitVectorComponent(GH_Component component, int itm, bool upwd)
            : base(itm, upwd)
        {
            ghUnitVector = component as VectorComponents.VectorComponents.Component_UnitVector;
        }

        // Destructor
        ~GSMUnitVectorComponent()
        {
            
        }

        // Create the GSM script from the given component
        public string ToGSMScript(GSMModel model)
        {
            string script = string.Empty;

            // Nothing is emitted until the component has computed output.
            if (ghUnitVector.Params.Output[0].VolatileDataCount != 0)
            {
                // Maps this component's item to the matching item of input 0 before following it
                // upstream.
                GSMVector vectorHandler = new GSMVector(ghUnitVector.Params.Input[0] as Param_Vector, GHComponents.GetItemNrOfParam(ghUnitVector.Params.Input, 0, this.Item), true);
                script += vectorHandler.ToGSMScript(model);
                script += "	Unit_L = SQR(Unit_V[1] * Unit_V[1] + Unit_V[2] * Unit_V[2] + Unit_V[3] * Unit_V[3])" + "\n";
                script += "	IF Unit_L > 0 THEN" + "\n";
                script += "		Unit_V[1] = Unit_V[1] / Unit_L" + "\n";
                script += "		Unit_V[2] = Unit_V[2] / Unit_L" + "\n";
                script += "		Unit_V[3] = Unit_V[3] / Unit_L" + "\n";
                script += "	ENDIF" + "\n";
            }

            return script;
        }
    }
}
