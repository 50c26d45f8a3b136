/*
 * Produces GSM script for the lower or upper end of a domain made by a construct-domain component,
 * by converting the matching number input. InputNumberToGSMScript walks the component's first
 * output only to check that an item at position Item exists. It then hands input inputIndex to
 * GSMNumber, walking upward, with the item number that GetItemNrOfParam maps Item to.
 * MinToGSMScript uses input 0 and MaxToGSMScript uses input 1.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using MathComponents.DomainComponents;



namespace PelbeRen
{
    public class GSMConstructDomain : GHComponent
    {
        private Component_ConstructDomain ghComponentConstructDomain;

        public GSMConstructDomain(GH_Component component, int itm, bool upwd) : base(itm, upwd)
        {
            ghComponentConstructDomain = component as Component_ConstructDomain;
        }

        ~GSMConstructDomain()
        {
        }

        private string InputNumberToGSMScript(GSMModel model, int inputIndex)
        {
            string str = string.Empty;

            // An empty output, or one with Item or fewer items, yields an empty string.
            if (ghComponentConstructDomain.Params.Output[0].VolatileDataCount != 0)
            {
                int no = 0;
                foreach (IGH_Goo goo in ghComponentConstructDomain.Params.Output[0].VolatileData.AllData(true))
                {
                    if (no == Item)
                    {
                        GSMNumber num = new GSMNumber(ghComponentConstructDomain.Params.Input[inputIndex] as Param_Number, GHComponents.GetItemNrOfParam(ghComponentConstructDomain.Params.Input, inputIndex, Item), true);
                        str += num.ToGSMScript(model);
                        break;
                    }

                    ++no;
                }
            }

            return str;
        }

        public string MinToGSMScript(GSMModel model)
        {
            return InputNumberToGSMScript(model, 0);
        }

        public string MaxToGSMScript(GSMModel model)
        {
            return InputNumberToGSMScript(model, 1);
        }
    }
}
