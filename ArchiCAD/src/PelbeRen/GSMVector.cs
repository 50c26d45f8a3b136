/*
 * Resolves a Grasshopper vector parameter into GSM script lines that define Unit_V[1] to
 * Unit_V[3], choosing one data item by index. In upward mode it follows the parameter's sources
 * back recursively. When the parameter is a component output, it exports the owning component
 * through GHComponents.ComponentToGSMScript; otherwise it writes the stored vector values as
 * literals. In the other mode it exports the owning component directly with upward set to true, or
 * falls back to the stored values. An index past the end of the sources or data clamps to the last
 * one, and a path that reaches no vector yields an empty string.
 */
using System.Linq;
using System.Globalization;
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
  /// Item and Upward come from the GHParam base through the constructor's itm and upwd.
  /// </summary>
  public class GSMVector : GHParam
    {
        /// <summary>
        /// The parameter ToGSMScript exports; set once in the constructor.
        /// </summary>
        Param_Vector paramVector;

        // The constructor requires the GH_Vector and the GSM item to find the right StateIndex
        public GSMVector(Param_Vector pVector, int itm, bool upwd)
            : base(itm, upwd)
        {
            paramVector = pVector;
        }

        // Destructor
        ~GSMVector()
        {
            
        }

        // Create the GSM script from the given parameter
        public string ParamVectorToGSMScript(GSMModel model, Param_Vector pVector, int itm)
        {
            string script = string.Empty;

            // Upward mode walks from this parameter towards whatever feeds it, checking sources
            // first, then an owning component, then stored data.
            if (this.Upward)
            {
                /* ### Check the Sources of the parameter of the component.
                 * The Sources represent the parameters connected to the inputs
                 * of the component whose output is connected to this parameter. */

                if (pVector.SourceCount != 0)
                {
                    // An index past the source list clamps to the last source: with two sources,
                    // item 5 reads source 1 while item 0 reads source 0. The same item index is
                    // passed on into the recursion.
                    if (itm >= pVector.SourceCount)
                    {
                        // get the parameter data
                        IGH_Param param = pVector.Sources[pVector.SourceCount - 1];

                        // A source of any other parameter type adds nothing to the script.
                        if (param is Param_Vector)
                            script += ParamVectorToGSMScript(model, (param as Param_Vector), itm);
                    }
                    else
                    {
                        // Loop all the Sources
                        int i = 0;
                        foreach (IGH_Param param in pVector.Sources)
                        {
                            if (i == itm)
                            {
                                if (param is Param_Vector)
                                    script += ParamVectorToGSMScript(model, (param as Param_Vector), itm);
                            }

                            i++;
                        }
                    }
                }

                // Check if the parameter is an internal GH_Component
                else if (pVector.Attributes.Parent is GH_ComponentAttributes && pVector.Kind == GH_ParamKind.output)
                {
                    // Reached only by a parameter with no sources that is an output of a
                    // component. That component is exported for the same item, with upward kept
                    // true.
                    GH_ComponentAttributes cpAttr = pVector.Attributes.Parent as GH_ComponentAttributes;
                    GH_Component cp = (cpAttr as GH_ComponentAttributes).Owner as GH_Component;

                    script += GHComponents.ComponentToGSMScript(cp, itm, model, null, this.Upward);
                }

                // Check the current stored VolatileData of the parameter
                else if (pVector.VolatileDataCount != 0)
                {
                    // Stored data is the last resort. An index beyond it reads the final item, so
                    // item 3 of two stored vectors writes the second one.
                    if (itm >= pVector.VolatileDataCount)
                    {
                        // get the parameter data
                        GH_Structure<GH_Vector> treeValue = pVector.VolatileData as GH_Structure<GH_Vector>;
                        IGH_Goo goo = treeValue.get_DataItem(pVector.VolatileDataCount - 1);
                        
                        GH_Vector vector = goo as GH_Vector;

                        script += "	DIM Unit_V[3] " + "\n";
                        // Components are written with invariant culture number format.
                        script += "	Unit_V[1] = " + vector.Value.X.ToString(CultureInfo.InvariantCulture) + "\n";
                        script += "	Unit_V[2] = " + vector.Value.Y.ToString(CultureInfo.InvariantCulture) + "\n";
                        script += "	Unit_V[3] = " + vector.Value.Z.ToString(CultureInfo.InvariantCulture) + "\n";   
                    }
                    else
                    {
                        // Loop all the VolatileData items
                        int i = 0;
                        // AllData(true) flattens every branch of the tree into one sequence with
                        // nulls skipped, so itm counts across branches.
                        foreach (IGH_Goo param in pVector.VolatileData.AllData(true))
                        {
                            if (i == itm)
                            {
                                // A non-vector item at the index writes nothing, and the loop
                                // stops either way.
                                if (param is GH_Vector)
                                {
                                    GH_Vector vector = param as GH_Vector;

                                    script += "	DIM Unit_V[3] " + "\n";
                                    script += "	Unit_V[1] = " + vector.Value.X.ToString(CultureInfo.InvariantCulture) + "\n";
                                    script += "	Unit_V[2] = " + vector.Value.Y.ToString(CultureInfo.InvariantCulture) + "\n";
                                    script += "	Unit_V[3] = " + vector.Value.Z.ToString(CultureInfo.InvariantCulture) + "\n";   
                                }
                            
                                break;
                            }

                            i++;
                        }
                    }
                }
            }
            else
            {
                // Check if the parameter is an internal GH_Component
                if (pVector.Attributes.Parent is GH_ComponentAttributes)
                {
                    // In downward mode any parameter owned by a component, input or output,
                    // exports that component, and sources are not consulted. The call passes true
                    // for upward.
                    GH_ComponentAttributes cpAttr = pVector.Attributes.Parent as GH_ComponentAttributes;
                    GH_Component cp = (cpAttr as GH_ComponentAttributes).Owner as GH_Component;

                    script += GHComponents.ComponentToGSMScript(cp, itm, model, null, true);
                }
                // Check the current stored VolatileData of the parameter
                else if (pVector.VolatileDataCount != 0)
                {
                    // Same clamping and literal writing as in upward mode.
                    if (itm >= pVector.VolatileDataCount)
                    {
                        // get the parameter data
                        GH_Structure<GH_Vector> treeValue = pVector.VolatileData as GH_Structure<GH_Vector>;
                        IGH_Goo goo = treeValue.get_DataItem(pVector.VolatileDataCount - 1);

                        GH_Vector vector = goo as GH_Vector;

                        script += "	DIM Unit_V[3] " + "\n";
                        // Invariant culture keeps the decimal point, so 1.5 is written as 1.5 and
                        // not 1,5 under a locale that uses commas.
                        script += "	Unit_V[1] = " + vector.Value.X.ToString(CultureInfo.InvariantCulture) + "\n";
                        script += "	Unit_V[2] = " + vector.Value.Y.ToString(CultureInfo.InvariantCulture) + "\n";
                        script += "	Unit_V[3] = " + vector.Value.Z.ToString(CultureInfo.InvariantCulture) + "\n";   
                    }
                    else
                    {
                        // Loop all the VolatileData items
                        int i = 0;
                        foreach (IGH_Goo param in pVector.VolatileData.AllData(true))
                        {
                            if (i == itm)
                            {
                                if (param is GH_Vector)
                                {
                                    GH_Vector vector = param as GH_Vector;

                                    script += "	DIM Unit_V[3] " + "\n";
                                    script += "	Unit_V[1] = " + vector.Value.X.ToString(CultureInfo.InvariantCulture) + "\n";
                                    script += "	Unit_V[2] = " + vector.Value.Y.ToString(CultureInfo.InvariantCulture) + "\n";
                                    script += "	Unit_V[3] = " + vector.Value.Z.ToString(CultureInfo.InvariantCulture) + "\n";   
                                }
                            
                                break;
                            }

                            i++;
                        }
                    }
                }
            }

            // Empty when no branch produced a vector, for example a parameter outside a component
            // with no stored data.
            return script;
        }

        // Create the GSM script from the given parameter
        public string ToGSMScript(GSMModel model)
        {
            string script = string.Empty;

            // Entry point: exports the parameter and item fixed at construction.
            script += this.ParamVectorToGSMScript(model, this.paramVector, this.Item);

            return script;
        }
    }
}
