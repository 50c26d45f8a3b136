/*
 * Converts an integer parameter into GSM script text for one item position.
 * ParamIntegerToGSMScript tries three routes in order. With Upward set and wired sources, it
 * follows the source at the item position, recursing through integer parameters and handing
 * sliders to GSMUtils and booleans to GSMBoolean. For a component output it scripts the owning
 * component through GHComponents; otherwise it writes the stored integer value. ToGSMScript starts
 * the walk from the wrapped parameter and Item.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Attributes;



namespace PelbeRen
{
    public class GSMInteger : GHParam
    {
        private Param_Integer paramInteger;

        public GSMInteger(Param_Integer number, int itm, bool upwd) : base(itm, upwd)
        {
            paramInteger = number;
        }

        ~GSMInteger()
        {
        }

        private string ParamIntegerToGSMScript(GSMModel model, Param_Integer pInteger, int itm)
        {
            string str = string.Empty;

            // Sources are followed only while walking upward; otherwise the parameter's owning
            // component or its own data is used.
            if (Upward && pInteger.SourceCount != 0)
            {
                // An index past the last source falls back to the last one, e.g. itm 3 with two
                // sources uses Sources[1]; a source of any other type adds nothing.
                if (itm >= pInteger.SourceCount)
                {
                    var param = pInteger.Sources[pInteger.SourceCount - 1];
                    if (param is Param_Integer)
                    {
                        str += ParamIntegerToGSMScript(model, param as Param_Integer, itm);
                    }
                    else if (param is GH_NumberSlider)
                    {
                        GH_NumberSlider numSlider = param as GH_NumberSlider;
                        str += GSMUtils.GHNumberSliderToGSMString(model, numSlider);
                    }
                    else if (param is Param_Boolean)
                    {
                        GSMBoolean bVar = new GSMBoolean(param as Param_Boolean, itm, Upward);
                        str += bVar.ToGSMScript(model);
                    }
                }
                else
                {
                    int no = 0;
                    // Only the source at position itm is converted, and the loop stops there; itm
                    // is passed on unchanged into the recursion.
                    foreach (IGH_Param param in pInteger.Sources)
                    {
                        if (no == itm)
                        {
                            if (param is Param_Integer)
                            {
                                str += ParamIntegerToGSMScript(model, param as Param_Integer, itm);
                            }
                            else if (param is GH_NumberSlider)
                            {
                                GH_NumberSlider numSlider = param as GH_NumberSlider;
                                str += GSMUtils.GHNumberSliderToGSMString(model, numSlider);
                            }
                            else if (param is Param_Boolean)
                            {
                                GSMBoolean bVar = new GSMBoolean(param as Param_Boolean, itm, Upward);
                                str += bVar.ToGSMScript(model);
                            }

                            break;
                        }

                        no++;
                    }
                }

            }
            else if (pInteger.Attributes.Parent is GH_ComponentAttributes && Upward && pInteger.Kind == GH_ParamKind.output)
            {
                // An output parameter of a component is scripted as that whole component for item
                // itm.
                GH_ComponentAttributes comAttr = pInteger.Attributes.Parent as GH_ComponentAttributes;
                GH_Component gComp = comAttr.Owner as GH_Component;
                str += GHComponents.ComponentToGSMScript(gComp, itm, model);
            }

            else if (pInteger.VolatileDataCount != 0)
            {
                // An index past the end repeats the last value, e.g. itm 5 with two values writes
                // the second one.
                if (itm >= pInteger.VolatileDataCount)
                {
                    GH_Structure<GH_Integer> intGoo = pInteger.VolatileData as GH_Structure<GH_Integer>;
                    GH_Integer pData = intGoo.get_DataItem(pInteger.VolatileDataCount - 1);
                    str += pData.Value.ToString();
                }
                else
                {
                    int no = 0;
                    // AllData(true) flattens all branches in order and skips nulls; only the item
                    // at flattened position itm is written, and the loop still runs to the end.
                    foreach (IGH_Goo goo in pInteger.VolatileData.AllData(true))
                    {
                        if (no == itm)
                        {
                            GH_Integer pData = goo as GH_Integer;
                            str += pData.Value.ToString();
                        }

                        ++no;
                    }
                }
            }

            return str;
        }

        public string ToGSMScript(GSMModel model)
        {
            string str = string.Empty;
            string ret = ParamIntegerToGSMScript(model, paramInteger, Item);
            str += ret;
            return str;
        }
    }
    
}
