/*
 * Turns one item of a Grasshopper number parameter into GSM script text and returns it as a
 * string. ToGSMScript passes the wrapped parameter and the Item index to ParamNumberToGSMScript,
 * which tries three routes in order. It follows a wired source when Upward is set, asks the owning
 * component when the parameter is a component output, or else formats the stored value itself.
 * Wired number parameters recurse with the same item index, while sliders, generic objects and
 * components are handed on to GSMUtils, GSMGenericObject and GHComponents. When no route applies,
 * the result is an empty string.
 */
using GrasshopperPreview = Grasshopper.Kernel;
using System.Globalization;

namespace PelbeRen
{
    public class GSMNumber : GHParam
    {
        /// <summary>
        /// Parameter wrapped by this instance. Its AngleParameter flag decides the unit conversion
        /// below even while the recursion is reading some other parameter.
        /// </summary>
        private GrasshopperPreview.Parameters.Param_Number paramNumber;
        public GSMNumber(GrasshopperPreview.Parameters.Param_Number number, int itm, bool upwd) : base(itm, upwd)
        {
            this.paramNumber = number;
        }

        ~GSMNumber()
        {

        }

        /// <summary>
        /// Resolves item itm of pNumber, and only the first matching branch runs. Sources are
        /// followed only when Upward is set, so with Upward false a component output falls to the
        /// second branch and a free parameter falls to its stored data.
        /// </summary>
        private string ParamNumberToGSMScript(GSMModel model, GrasshopperPreview.Parameters.Param_Number pNumber, int itm)
        {
            string scriptString = string.Empty;
            if (Upward && pNumber.SourceCount > 0)
            {
                // An index past the wired sources falls back to the last source, still asking it
                // for item itm: with 2 sources and itm 5, Sources[1] is read at item 5.
                if (itm >= pNumber.SourceCount)
                {
                    // maybe it's a sequence of param_generics, representing a math function
                    GrasshopperPreview.IGH_Param param = pNumber.Sources[pNumber.SourceCount - 1];
                    if (param is GrasshopperPreview.Parameters.Param_Number)
                    {
                        // The recursion keeps itm unchanged, so a chain of number parameters is
                        // followed with one item index.
                        scriptString += ParamNumberToGSMScript(model, param as GrasshopperPreview.Parameters.Param_Number, itm);
                    }
                    else if (param is GrasshopperPreview.Special.GH_NumberSlider)
                    {
                        GrasshopperPreview.Special.GH_NumberSlider gh_number_slider = param as GrasshopperPreview.Special.GH_NumberSlider;
                        scriptString += GSMUtils.GHNumberSliderToGSMString(model, gh_number_slider);
                    }
                    else if (param is GrasshopperPreview.Parameters.Param_GenericObject)
                    {
                        GSMGenericObject gh_generic_param = new GSMGenericObject(param as GrasshopperPreview.Parameters.Param_GenericObject, itm, null, Upward);
                        scriptString += gh_generic_param.ToGSMScript(model);
                    }
                }
                else
                {
                    int index = 0;
                    // Counts source positions to reach the one at itm. A source of any other type
                    // stops the loop and leaves the result empty.
                    foreach (GrasshopperPreview.IGH_Param source in pNumber.Sources)
                    {
                        if (index == itm)
                        {
                            if (source is GrasshopperPreview.Parameters.Param_Number)
                            {   // loading preceding Number parameter
                                scriptString += ParamNumberToGSMScript(model, source as GrasshopperPreview.Parameters.Param_Number, itm);
                                break;
                            }
                            else if (source is GrasshopperPreview.Special.GH_NumberSlider)
                            {
                                GrasshopperPreview.Special.GH_NumberSlider gh_number_slider = source as GrasshopperPreview.Special.GH_NumberSlider;
                                scriptString += GSMUtils.GHNumberSliderToGSMString(model, gh_number_slider);
                                break;
                            }
                            else if (source is GrasshopperPreview.Parameters.Param_GenericObject)
                            {
                                GSMGenericObject gh_generic_param = new GSMGenericObject(source as GrasshopperPreview.Parameters.Param_GenericObject, itm, null, Upward);
                                scriptString += gh_generic_param.ToGSMScript(model);
                                break;
                            }
                            break;
                        }
                        index++;
                    }
                }

            }
            // has component as parent
            else if (pNumber.Attributes.Parent is GrasshopperPreview.Attributes.GH_ComponentAttributes && pNumber.Kind == GrasshopperPreview.GH_ParamKind.output)
            {
                // Reached only when the sources weren't followed. The owning component renders
                // item itm itself, and Upward is passed through unchanged.
                GrasshopperPreview.GH_Component component = (pNumber.Attributes.Parent as GrasshopperPreview.Attributes.GH_ComponentAttributes).Owner as GrasshopperPreview.GH_Component;
                scriptString += GHComponents.ComponentToGSMScript(component, itm, model, null, Upward);
            }
            // not connected, items are stored as volatile data
            else if (pNumber.VolatileDataCount > 0)
            {
                // An item index beyond the stored values reuses the last value, the same fallback
                // as for sources.
                if (itm >= pNumber.VolatileDataCount)
                {
                    GrasshopperPreview.Data.GH_Structure<GrasshopperPreview.Types.GH_Number> structure = pNumber.VolatileData as GrasshopperPreview.Data.GH_Structure<GrasshopperPreview.Types.GH_Number>;
                    // VolatileDataCount - 1 is the flat index of the last item across all branches
                    // of the data tree.
                    GrasshopperPreview.Types.IGH_Goo gh_goo = structure.get_DataItem(pNumber.VolatileDataCount - 1);
                    GrasshopperPreview.Types.GH_Number number = gh_goo as GrasshopperPreview.Types.GH_Number;

                    double nr = number.Value;

                    // ToDegrees turns a radian value into degrees, e.g. 1.5708 becomes about 90.
                    // Non-angle numbers go through UnitConverter instead.
                    if (paramNumber.AngleParameter)
                    {
                        nr = Rhino.RhinoMath.ToDegrees(nr);
                    }
                    else
                    {
                        nr = UnitConverter.ConvertFromGrassHopper2AC(nr);
                    }

                    // Invariant culture keeps a point as the decimal separator in the script text.
                    scriptString += nr.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    int index = 0;
                    // AllData(true) skips null entries, so index counts only non-null items and
                    // can differ from the flat index used in the fallback above.
                    foreach (GrasshopperPreview.Types.IGH_Goo gh_goo in pNumber.VolatileData.AllData(true))
                    {
                        if (index == itm)
                        {
                            GrasshopperPreview.Types.GH_Number number = gh_goo as GrasshopperPreview.Types.GH_Number;
                            // A non-number item ends the search with an empty result.
                            if (number == null)
                                break;

                            double nr = number.Value;

                            if (paramNumber.AngleParameter)
                            {
                                nr = Rhino.RhinoMath.ToDegrees(nr);
                            }
                            else
                            {
                                nr = UnitConverter.ConvertFromGrassHopper2AC(nr);
                            }

                            scriptString += nr.ToString(CultureInfo.InvariantCulture);
                            break;
                        } // if
                        index++;
                    }
                }
            }
            return scriptString;
        }

        /// <summary>
        /// Entry point that resolves this wrapper's own parameter at its Item index.
        /// </summary>
        public string ToGSMScript(GSMModel model)
        {
            string scriptString = string.Empty;
            scriptString += ParamNumberToGSMScript(model, paramNumber, Item);
            return scriptString;
        }
    }
}
