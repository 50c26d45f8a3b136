/*
 * Turns a Grasshopper construct-vector component into GSM script lines that fill a three-element
 * array Unit_V from its X, Y and Z number inputs. Each input is handed to a GSMNumber, which
 * writes the script text for the item GetItemNrOfParam picks for this component's Item. The result
 * is stored under the fixed name Unit_V, the same array GSMVector writes for a vector value.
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
	public class GSMConstructVectorComponent : GHComponent
	{
		// Data members
		VectorComponents.VectorComponents.Component_ConstructVector ghConstructVector;

	    // The constructor requires the GH_Component and the GSM item to find the right StateIndex
	    public GSMConstructVectorComponent(GH_Component component, int itm, bool upwd)
	        : base(itm, upwd)
	    {
	    	ghConstructVector = component as VectorComponents.VectorComponents.Component_ConstructVector;
	    }

	    // Destructor
	    ~GSMConstructVectorComponent()
	    {
	        
	    }
	
	    // Create the GSM script from the given component
	    public string ToGSMScript(GSMModel model)
	    {
	        string script = string.Empty;
	
	        // Nothing is written when the component produced no output, so the caller gets an
	        // empty string.
	        if (ghConstructVector.Params.Output[0].VolatileDataCount != 0)
	        {
	        	// Slots 0, 1 and 2 are the X, Y and Z inputs, each resolved for the item index of
	        	// this export.
	        	GSMNumber xHandler = new GSMNumber(ghConstructVector.Params.Input[0] as Param_Number, GHComponents.GetItemNrOfParam(ghConstructVector.Params.Input, 0, this.Item), true);
	        	GSMNumber yHandler = new GSMNumber(ghConstructVector.Params.Input[1] as Param_Number, GHComponents.GetItemNrOfParam(ghConstructVector.Params.Input, 1, this.Item), true);
	        	GSMNumber zHandler = new GSMNumber(ghConstructVector.Params.Input[2] as Param_Number, GHComponents.GetItemNrOfParam(ghConstructVector.Params.Input, 2, this.Item), true);
	        	
	        	// GSM arrays start at 1, so the components go to Unit_V[1] to Unit_V[3]. Each line
	        	// starts with a tab and ends with a newline so the pieces can be concatenated.
	        	script += "	DIM Unit_V[3] " + "\n";
	        	script += "	Unit_V[1] = " + xHandler.ToGSMScript(model) + "\n";
	        	script += "	Unit_V[2] = " + yHandler.ToGSMScript(model) + "\n";
	        	script += "	Unit_V[3] = " + zHandler.ToGSMScript(model) + "\n";
	        }
	
	        return script;
	    } 
	}
}
