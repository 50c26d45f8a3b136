/*
 * Produces GSM script text for one item of a generic-object parameter by walking the Grasshopper
 * wiring in the direction set by Upward. Going up, it takes the source wire matching the item
 * index; if there are no wires it exports the owning component when the parameter is a component
 * output, and otherwise it writes the parameter's own stored number. Going down, it visits every
 * recipient and hands each one to the class for its parameter type. GSMGeometry also creates
 * instances of this class, so a single export can move back and forth between the two while
 * carrying previousGroupName along unchanged.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace PelbeRen
{
    public class GSMGenericObject : GHParam
    {
        private Grasshopper.Kernel.Parameters.Param_GenericObject paramGenericObject;
        /// <summary>
        /// Group name passed unchanged to every nested GSMGeometry, GSMParamBox, GSMSurface and
        /// component call.
        /// </summary>
        private string previousGroupName;

        public GSMGenericObject(Grasshopper.Kernel.Parameters.Param_GenericObject obj, int itm, string pGroupName, bool upwd) : base (itm, upwd)
        {
            this.paramGenericObject = obj;
            this.previousGroupName = pGroupName;
        }

        ~GSMGenericObject() { }

        #region Functions

        /// <summary>
        /// This method is recursive. itm is the item index being traced, and nested generic-object
        /// parameters receive it unchanged, but the downward box and surface branches use the
        /// instance's Item instead.
        /// </summary>
        private string ParamGenericObjectToGSMScript(GSMModel model, Grasshopper.Kernel.Parameters.Param_GenericObject pGenericObject, int itm)
        {
            string script = string.Empty;

            if (Upward)
            {
                // A wired input takes priority over the owning-component and stored-data branches
                // below.
                if (pGenericObject.SourceCount != 0)
                {
                    int i = 0;
                    // An item index past the last wire falls back to the last source: with two
                    // sources and itm 5, Sources[1] is used.
                    if (itm >= pGenericObject.SourceCount)
                    {
                        Grasshopper.Kernel.IGH_Param latestSource = pGenericObject.Sources[pGenericObject.SourceCount - 1];
                        if (latestSource is Grasshopper.Kernel.Parameters.Param_GenericObject)
                        {
                            // Chained generic-object parameters are followed with the same item
                            // index until a typed source is reached.
                            script += ParamGenericObjectToGSMScript(model, latestSource as Grasshopper.Kernel.Parameters.Param_GenericObject, itm);
                        }
                        else if (latestSource is Grasshopper.Kernel.Parameters.Param_Number)
                        {
                            // Number sources are resolved by GSMNumber with the same item and
                            // direction.
                            GSMNumber number = new GSMNumber(latestSource as Grasshopper.Kernel.Parameters.Param_Number, itm, Upward);
                            script += number.ToGSMScript(model);
                        }
                        else if (latestSource is Grasshopper.Kernel.Special.GH_NumberSlider)
                        {
                            Grasshopper.Kernel.Special.GH_NumberSlider slider = latestSource as Grasshopper.Kernel.Special.GH_NumberSlider;
                            // The slider branch does not use itm, because GSMUtils receives only
                            // the slider.
                            script += GSMUtils.GHNumberSliderToGSMString(model, slider);    
                        }
                        else if (latestSource is Grasshopper.Kernel.Parameters.Param_Geometry)
                        {
                            GSMGeometry geometry = new GSMGeometry(latestSource as Grasshopper.Kernel.Parameters.Param_Geometry, itm, previousGroupName, Upward);
                            script += geometry.ToGSMScript(model);
                        }
                    }
                    else
                    {
                        // Walks all the sources, counting with i, and converts only the one at
                        // position itm. A source of an unhandled type adds nothing.
                        foreach (Grasshopper.Kernel.IGH_Param source in pGenericObject.Sources)
                        {
                            if (i == itm)
                            {
                                if (source is Grasshopper.Kernel.Parameters.Param_GenericObject)
                                {
                                    script += ParamGenericObjectToGSMScript(model, source as Grasshopper.Kernel.Parameters.Param_GenericObject, itm);
                                }
                                else if (source is Grasshopper.Kernel.Parameters.Param_Number)
                                {
                                    GSMNumber number = new GSMNumber(source as Grasshopper.Kernel.Parameters.Param_Number, itm, Upward);
                                    script += number.ToGSMScript(model);
                                }
                                else if (source is Grasshopper.Kernel.Special.GH_NumberSlider)
                                {
                                    Grasshopper.Kernel.Special.GH_NumberSlider slider = source as Grasshopper.Kernel.Special.GH_NumberSlider;
                                    script += GSMUtils.GHNumberSliderToGSMString(model, slider);
                                }
                                else if (source is Grasshopper.Kernel.Parameters.Param_Geometry)
                                {
                                    GSMGeometry geometry = new GSMGeometry(source as Grasshopper.Kernel.Parameters.Param_Geometry, itm, previousGroupName, Upward);
                                    script += geometry.ToGSMScript(model);
                                }
                            }
                            i++;
                        }
                    }
                }
                else if (pGenericObject.Attributes.Parent is Grasshopper.Kernel.Attributes.GH_ComponentAttributes && pGenericObject.Kind == Grasshopper.Kernel.GH_ParamKind.output)
                {
                    // With no wires, an output parameter of a component is resolved by exporting
                    // that component for the same item and group name.
                    Grasshopper.Kernel.Attributes.GH_ComponentAttributes componentAttributes = pGenericObject.Attributes.Parent as Grasshopper.Kernel.Attributes.GH_ComponentAttributes;
                    Grasshopper.Kernel.GH_Component ghComponent = componentAttributes.Owner as Grasshopper.Kernel.GH_Component;
                    script += GHComponents.ComponentToGSMScript(ghComponent, itm, model, previousGroupName, Upward);
                }
                else if (pGenericObject.VolatileDataCount != 0)
                {
                    // This is the last resort, used when the parameter has no wires and is not a
                    // component output; its stored values are written as literals. An index past
                    // the end reuses the last value: with 3 values and itm 4, the value at flat
                    // index 2 is written.
                    if (itm >= pGenericObject.VolatileDataCount)
                    {
                        Grasshopper.Kernel.Data.GH_Structure<Grasshopper.Kernel.Types.IGH_Goo> goo = pGenericObject.VolatileData as Grasshopper.Kernel.Data.GH_Structure<Grasshopper.Kernel.Types.IGH_Goo>;
                        // Reads the last item by flat index across all branches of the structure.
                        Grasshopper.Kernel.Types.IGH_Goo latestSource = goo.get_DataItem(pGenericObject.VolatileDataCount -1);
                        if (latestSource is Grasshopper.Kernel.Types.GH_Number)
                        {
                            Grasshopper.Kernel.Types.GH_Number number = latestSource as Grasshopper.Kernel.Types.GH_Number;
                            // The number is written with invariant culture formatting.
                            script += number.Value.ToString(CultureInfo.InvariantCulture);
                        }
                        else if (latestSource is Grasshopper.Kernel.Types.GH_Integer)
                        {
                            Grasshopper.Kernel.Types.GH_Integer integer = latestSource as Grasshopper.Kernel.Types.GH_Integer;
                            script += integer.Value.ToString();
                        }
                    }
                    else
                    {
                        int i = 0;
                        // AllData(true) flattens every branch and skips nulls, so itm counts only
                        // non-null items in branch order.
                        foreach (Grasshopper.Kernel.Types.IGH_Goo goo in pGenericObject.VolatileData.AllData(true))
                        {
                            if (i == itm)
                            {
                                if (goo is Grasshopper.Kernel.Types.GH_Number)
                                {
                                    Grasshopper.Kernel.Types.GH_Number number = goo as Grasshopper.Kernel.Types.GH_Number;
                                    // Invariant formatting keeps a dot as the decimal separator:
                                    // 0.5 stays 0.5 even where the current culture would write
                                    // 0,5.
                                    script += number.Value.ToString(CultureInfo.InvariantCulture);
                                    break;
                                }
                                else if (goo is Grasshopper.Kernel.Types.GH_Integer)
                                {
                                    Grasshopper.Kernel.Types.GH_Integer integer = goo as Grasshopper.Kernel.Types.GH_Integer;
                                    script += integer.Value.ToString();
                                    break;
                                }
                            }
                            i++;
                        }
                    }
                }
            }
            else
            {
                // In the downward direction every recipient is exported, so a parameter wired to
                // several inputs produces one script block for each of them.
                if (pGenericObject.Recipients.Count != 0)
                {
                    List<Grasshopper.Kernel.IGH_Param> recipients = pGenericObject.Recipients.ToList();
                    foreach (Grasshopper.Kernel.IGH_Param iGHParam in recipients)
                    {
                        if (iGHParam is Grasshopper.Kernel.Parameters.Param_Box)
                        {
                            // Box and surface recipients get the instance's Item and an Upward of
                            // false, whatever itm is.
                            GSMParamBox paramBox = new GSMParamBox(iGHParam as Grasshopper.Kernel.Parameters.Param_Box, Item, previousGroupName, false);
                            script += paramBox.ToGSMScript(model);
                        }
                        else if (iGHParam is Grasshopper.Kernel.Parameters.Param_Surface)
                        {
                            GSMSurface surface = new GSMSurface(iGHParam as Grasshopper.Kernel.Parameters.Param_Surface, Item, previousGroupName, false);
                            script += surface.ToGSMScript(model);
                        }
                        else if (iGHParam is Grasshopper.Kernel.Parameters.Param_GenericObject)
                        {
                            // Nested generic-object recipients recurse with the same itm and stay
                            // in the downward direction.
                            script += ParamGenericObjectToGSMScript(model, iGHParam as Grasshopper.Kernel.Parameters.Param_GenericObject, itm);
                        }
                        else if (iGHParam is Grasshopper.Kernel.Parameters.Param_Geometry)
                        {
                            // Upward is false on this path, so the GSMGeometry also continues
                            // downstream.
                            GSMGeometry geometry = new GSMGeometry(iGHParam as Grasshopper.Kernel.Parameters.Param_Geometry, itm, previousGroupName, Upward);
                            script += geometry.ToGSMScript(model);
                        }
                    }
                }
                else if (pGenericObject.Attributes.Parent is Grasshopper.Kernel.Attributes.GH_ComponentAttributes && pGenericObject.Kind == Grasshopper.Kernel.GH_ParamKind.input)
                {
                    // When there are no recipients, an input parameter of a component exports its
                    // owning component, so the walk continues through that component.
                    Grasshopper.Kernel.Attributes.GH_ComponentAttributes componentAttributes = pGenericObject.Attributes.Parent as Grasshopper.Kernel.Attributes.GH_ComponentAttributes;
                    Grasshopper.Kernel.GH_Component ghComponent = componentAttributes.Owner as Grasshopper.Kernel.GH_Component;
                    script += GHComponents.ComponentToGSMScript(ghComponent, itm, model, previousGroupName, Upward);
                }
                else if (pGenericObject.VolatileDataCount != 0)
                {
                    // Unlike the upward branch, there is no fallback here: if itm is not below the
                    // number of non-null items, nothing is written.
                    int i = 0;
                    foreach (Grasshopper.Kernel.Types.IGH_Goo goo in pGenericObject.VolatileData.AllData(true))
                    {
                        if (i == itm)
                        {
                            if (goo is Grasshopper.Kernel.Types.GH_Number)
                            {
                                Grasshopper.Kernel.Types.GH_Number number = goo as Grasshopper.Kernel.Types.GH_Number;
                                script += number.Value.ToString(CultureInfo.InvariantCulture);
                                break;
                            }
                            else if (goo is Grasshopper.Kernel.Types.GH_Integer)
                            {
                                Grasshopper.Kernel.Types.GH_Integer integer = goo as Grasshopper.Kernel.Types.GH_Integer;
                                script += integer.Value.ToString();
                                break;
                            }
                        }
                        i++;
                    }
                }
            }

            
            return script;
        }

        /// <summary>
        /// Starts the walk at the wrapped parameter for this instance's Item. An empty string means
        /// nothing matched on the chosen path.
        /// </summary>
        public string ToGSMScript(GSMModel model)
        {
            string script = string.Empty;

            script += ParamGenericObjectToGSMScript(model, this.paramGenericObject, this.Item);

            return script;
        }
        #endregion
    }
}
