/*
 * Converts an interval parameter into GSM script for its lower or upper end at one item position,
 * and also caches that item's numeric ends at construction. The Min and Max script methods mirror
 * each other. With Upward set they follow wired sources, recursing through interval parameters.
 * For a component output they script the owning component, falling back to GSMConstructDomain for
 * one component GUID; otherwise they print the stored interval end in invariant culture. The two
 * differ for sliders and generic objects, where the lower end is written as a literal 0.
 */
using Grasshopper.Kernel;
using System.Globalization;
using Grasshopper.Kernel.Parameters;
using MathComponents.DomainComponents;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel.Geometry;



namespace PelbeRen
{
    public class GSMInterval : GHParam
    {
        private Param_Interval paramInterval;
        /// <summary>
        /// Both ends stay 0 when the parameter has no data or the chosen item is not an interval.
        /// </summary>
        private double intervalMin;
        private double intervalMax;

        /// <summary>
        /// Cached ends from the constructor; for a decreasing item they hold the swapped pair, and
        /// for an index past the end the raw Min and Max.
        /// </summary>
        public double Min { get { return intervalMin; } }
        public double Max { get { return intervalMax; } }

        public GSMInterval(Param_Interval number, int itm, bool upwd) : base(itm, upwd)
        {
            paramInterval = number;

            if (paramInterval.VolatileDataCount != 0)
            {
                // An index past the end uses the last interval's Min and Max directly, without the
                // direction check applied below.
                if (itm >= paramInterval.VolatileDataCount)
                {
                    GH_Structure<GH_Interval> intGoo = paramInterval.VolatileData as GH_Structure<GH_Interval>;
                    GH_Interval pData = intGoo.get_DataItem(paramInterval.VolatileDataCount - 1);
                    intervalMin = pData.Value.Min;
                    intervalMax = pData.Value.Max;
                }
                else
                {
                    int no = 0;
                    // Counts flattened, non-null items up to position itm; the loop stops once
                    // that item is read or found not to be an interval.
                    foreach (IGH_Goo goo in paramInterval.VolatileData.AllData(true))
                    {
                        if (no == itm)
                        {
                            GH_Interval pData = goo as GH_Interval;
                            if (pData == null)
                                break;
                            if (pData.Value.IsIncreasing)
                            {
                                intervalMin = pData.Value.Min;
                                intervalMax = pData.Value.Max;
                            }
                            else
                            {
                                intervalMin = pData.Value.Max;
                                intervalMax = pData.Value.Min;
                            }
                            break;
                        }

                        ++no;
                    }
                }
            }
        }

        ~GSMInterval()
        {
        }

        /// <summary>
        /// Builds the script for the lower end through the same branches as
        /// ParamIntervalMaxToGSMScript, which keeps the slider's value and the generic object's
        /// script where this method writes 0.
        /// </summary>
        private string ParamIntervalMinToGSMScript(GSMModel model, Param_Interval pInterval, int itm)
        {
            string str = string.Empty;

            // Wired sources are followed only while walking upward; unlike the integer converter,
            // the component-output branch below does not need Upward.
            if (Upward && pInterval.SourceCount != 0)
            {
                // Past the last source, the last one stands in, e.g. itm 4 with three sources uses
                // Sources[2]; sources of other types add nothing.
                if (itm >= pInterval.SourceCount)
                {
                    var param = pInterval.Sources[pInterval.SourceCount - 1];
                    if (param is Param_Interval)
                    {
                        str += ParamIntervalMinToGSMScript(model, param as Param_Interval, itm);
                    }
                    else if (param is GH_NumberSlider)
                        str += "0";
                    else if (param is Param_GenericObject)
                    {
                        // The generic object wrapper is built, but the lower end is still written
                        // as 0.
                        GSMGenericObject impObj = new GSMGenericObject(param as Param_GenericObject, itm, null, Upward);
                        str += "0";
                    }
                }
                else
                {
                    int no = 0;
                    // There is no break here: the loop visits every source but converts only the
                    // one at position itm.
                    foreach (IGH_Param param in pInterval.Sources)
                    {
                        if (no == itm)
                        {
                            if (param is Param_Interval)
                            {
                                str += ParamIntervalMinToGSMScript(model, param as Param_Interval, itm);
                            }
                            else if (param is GH_NumberSlider)
                                str += "0";
                            else if (param is Param_GenericObject)
                            {
                                GSMGenericObject impObj = new GSMGenericObject(param as Param_GenericObject, itm, null, Upward);
                                str += "0";
                            }
                        }

                        ++no;
                    }

                }
            }
            else if (pInterval.Attributes.Parent is GH_ComponentAttributes && pInterval.Kind == GH_ParamKind.output)
            {
                // For a component output the component itself is scripted. Only if that gives
                // nothing and the component's GUID matches the constant is the construct-domain's
                // first input used as the lower end.
                GH_ComponentAttributes comAttr = pInterval.Attributes.Parent as GH_ComponentAttributes;
                GH_Component gComp = comAttr.Owner as GH_Component;
                str += GHComponents.ComponentToGSMScript(gComp, itm, model);
                if (str == string.Empty)
                {
                    // The GUID string is upper-cased so it compares equal to the upper-case
                    // constant.
                    if (gComp.ComponentGuid.ToString().ToUpper() == "D1A28E95-CF96-4936-BF34-8BF142D731BF")
                    {
                        GSMConstructDomain cd = new GSMConstructDomain(gComp, itm, Upward);
                        str += cd.MinToGSMScript(model);
                    }
                }

            }

            else if (pInterval.VolatileDataCount != 0)
            {
                if (itm >= pInterval.VolatileDataCount)
                {
                    GH_Structure<GH_Interval> intGoo = pInterval.VolatileData as GH_Structure<GH_Interval>;
                    GH_Interval pData = intGoo.get_DataItem(pInterval.VolatileDataCount - 1);
                    // Numbers are written with the invariant culture so the decimal separator is
                    // always a dot, e.g. 2.5 rather than 2,5.
                    str += pData.Value.Min.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    int no = 0;
                    // Counts flattened non-null items without stopping; only the one at position
                    // itm is written.
                    foreach (IGH_Goo goo in pInterval.VolatileData.AllData(true))
                    {
                        if (no == itm)
                        {
                            GH_Interval pData = goo as GH_Interval;
                            str += pData.Value.Min.ToString(CultureInfo.InvariantCulture);
                        }

                        ++no;
                    }
                }
            }

            return str;
        }

        /// <summary>
        /// Upper-end counterpart: sliders go through GSMUtils and generic objects through
        /// GSMGenericObject's own script, and the construct-domain fallback reads its second input.
        /// </summary>
        private string ParamIntervalMaxToGSMScript(GSMModel model, Param_Interval pInterval, int itm)
        {
            string str = string.Empty;

            if (Upward && pInterval.SourceCount != 0)
            {
                if (itm >= pInterval.SourceCount)
                {
                    // As in the lower-end method, an index past the last source uses the last one.
                    IGH_Param param = pInterval.Sources[pInterval.SourceCount - 1];
                    if (param is Param_Interval)
                    {
                        str += ParamIntervalMaxToGSMScript(model, param as Param_Interval, itm);
                    }
                    else if (param is GH_NumberSlider)
                    {
                        GH_NumberSlider numSlider = param as GH_NumberSlider;
                        str += GSMUtils.GHNumberSliderToGSMString(model, numSlider);
                    }
                    else if (param is Param_GenericObject)
                    {
                        GSMGenericObject impObj = new GSMGenericObject(param as Param_GenericObject, itm, null, Upward);
                        str += impObj.ToGSMScript(model);
                    }
                }
                else
                {
                    int no = 0;
                    foreach (IGH_Param param in pInterval.Sources)
                    {
                        if (no == itm)
                        {
                            if (param is Param_Interval)
                            {
                                str += ParamIntervalMaxToGSMScript(model, param as Param_Interval, itm);
                            }
                            else if (param is GH_NumberSlider)
                            {
                                GH_NumberSlider numSlider = param as GH_NumberSlider;
                                str += GSMUtils.GHNumberSliderToGSMString(model, numSlider);
                            }
                            else if (param is Param_GenericObject)
                            {
                                GSMGenericObject impObj = new GSMGenericObject(param as Param_GenericObject, itm, null, Upward);
                                str += impObj.ToGSMScript(model);
                            }
                        }

                        ++no;
                    }
                }

            }
            else if (pInterval.Attributes.Parent is GH_ComponentAttributes && pInterval.Kind == GH_ParamKind.output)
            {
                GH_ComponentAttributes comAttr = pInterval.Attributes.Parent as GH_ComponentAttributes;
                GH_Component gComp = comAttr.Owner as GH_Component;
                str += GHComponents.ComponentToGSMScript(gComp, itm, model);
                // The fallback applies only when GHComponents produced no text for this component.
                if (str == string.Empty)
                {
                    if (gComp.ComponentGuid.ToString().ToUpper() == "D1A28E95-CF96-4936-BF34-8BF142D731BF")
                    {
                        GSMConstructDomain cd = new GSMConstructDomain(gComp, itm, Upward);
                        str += cd.MaxToGSMScript(model);
                    }
                }

            }

            else if (pInterval.VolatileDataCount != 0)
            {
                // Past the end, the last interval's upper end is repeated.
                if (itm >= pInterval.VolatileDataCount)
                {
                    GH_Structure<GH_Interval> intGoo = pInterval.VolatileData as GH_Structure<GH_Interval>;
                    GH_Interval pData = intGoo.get_DataItem(pInterval.VolatileDataCount - 1);
                    str += pData.Value.Max.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    int no = 0;
                    foreach (IGH_Goo goo in pInterval.VolatileData.AllData(true))
                    {
                        if (no == itm)
                        {
                            GH_Interval pData = goo as GH_Interval;
                            str += pData.Value.Max.ToString(CultureInfo.InvariantCulture);
                        }

                        ++no;
                    }
                }
            }

            return str;
        }


        /// <summary>
        /// Public entry points start from the wrapped parameter and Item; each returns an empty
        /// string when no branch produces text.
        /// </summary>
        public string MinToGSMScript(GSMModel model)
        {
            string str = string.Empty;
            string ret = ParamIntervalMinToGSMScript(model, paramInterval, Item);
            str += ret;
            
            return str;
        }

        public string MaxToGSMScript(GSMModel model)
        {
            string str = string.Empty;
            string ret = ParamIntervalMaxToGSMScript(model, paramInterval, Item);
            str += ret;

            return str;
        }
    }
}
