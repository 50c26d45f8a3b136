/*
 * Renders Grasshopper math components as GSM script expressions, one class per operator, each
 * reading the single item chosen by Item. The minimum, maximum and arithmetic classes share one
 * pattern. The component's first output must hold more than Item non-null items. Inputs 0 and 1
 * are then wrapped in GSMGenericObject, each with its own item number from
 * GHComponents.GetItemNrOfParam, and their rendered text is joined into a MIN, MAX or
 * parenthesised arithmetic expression that is returned. The equality class instead writes variable
 * assignments and an IF block straight into model.Script3DPart and returns an empty string, so its
 * text reaches the script only through the model.
 */
using GrasshopperPreview = Grasshopper.Kernel;
using MathOperator = MathComponents.OperatorComponents;

namespace PelbeRen
{
    #region GH_OPERATOR_MINIMUM
    /// <summary>
    /// Emits MIN (a,\tb) for item Item of an Operator_Minimum component. The component is stored by
    /// an as-cast, so the field is null when another component type is passed in.
    /// </summary>
    public class GSMOperatorMinimum : GHComponent
    {
        private MathOperator.Operator_Minimum ghOperatorMinimum;
        public GSMOperatorMinimum(GrasshopperPreview.GH_Component component, int itm, bool upwd) : base(itm, upwd)
        {
            ghOperatorMinimum = component as MathOperator.Operator_Minimum;
        }

        ~GSMOperatorMinimum()
        {

        }

        /// <summary>
        /// Item and Upward come from the base class, and Upward is forwarded to both operands so
        /// they resolve in the same direction.
        /// </summary>
        public string ToGSMScript(GSMModel model)
        {
            string scriptString = string.Empty;
            // With no output data the result stays empty and the inputs are never read.
            if (ghOperatorMinimum.Params.Output[0].VolatileDataCount > 0)
            {
                int index = 0;
                // The loop only locates position Item among the non-null output items. If Item is
                // out of range, it ends without writing anything.
                foreach (GrasshopperPreview.Types.IGH_Goo gh_goo in ghOperatorMinimum.Params.Output[0].VolatileData.AllData(true))
                {
                    if (index == Item)
                    {
                        // get the first object
                        GSMGenericObject gsm_generic_obj_1 = new GSMGenericObject(ghOperatorMinimum.Params.Input[0] as GrasshopperPreview.Parameters.Param_GenericObject, // current of type generic
                            GHComponents.GetItemNrOfParam(ghOperatorMinimum.Params.Input, 0, Item),
                            null, Upward);
                        // Each operand gets its own item number from GetItemNrOfParam, computed
                        // from the input list, the input position and Item, so the two operands
                        // need not use the same index.
                        GSMGenericObject gsm_generic_obj_2 = new GSMGenericObject(ghOperatorMinimum.Params.Input[1] as GrasshopperPreview.Parameters.Param_GenericObject,
                            GHComponents.GetItemNrOfParam(ghOperatorMinimum.Params.Input, 1, Item),
                            null, Upward);

                        // The tab after the comma is only layout: operands x and 3 give MIN
                        // (x,\t3).
                        scriptString += "MIN (" + gsm_generic_obj_1.ToGSMScript(model) + ",\t" + gsm_generic_obj_2.ToGSMScript(model) + ")";
                        break;
                    }
                    index++;
                } // for
            }
            return scriptString;
        }

    }
    #endregion
    #region GH_OPERATOR_MAXIMUM
    /// <summary>
    /// Same steps as the minimum class, emitting MAX (a,\tb) for an Operator_Maximum component.
    /// </summary>
    public class GSMOperatorMaximum : GHComponent
    {
        private MathOperator.Operator_Maximum ghOperatorMaximum;
        public GSMOperatorMaximum(GrasshopperPreview.GH_Component component, int itm, bool upwd) : base(itm, upwd)
        {
            ghOperatorMaximum = component as MathOperator.Operator_Maximum;
        }

        ~GSMOperatorMaximum()
        {

        }

        public string ToGSMScript(GSMModel model)
        {
            string scriptString = string.Empty;
            if (ghOperatorMaximum.Params.Output[0].VolatileDataCount > 0)
            {
                int index = 0;
                foreach (GrasshopperPreview.Types.IGH_Goo gh_goo in ghOperatorMaximum.Params.Output[0].VolatileData.AllData(true))
                {
                    if (index == Item)
                    {
                        // get the first object
                        GSMGenericObject gsm_generic_obj_1 = new GSMGenericObject(ghOperatorMaximum.Params.Input[0] as GrasshopperPreview.Parameters.Param_GenericObject, // current of type generic
                            GHComponents.GetItemNrOfParam(ghOperatorMaximum.Params.Input, 0, Item),
                            null, Upward);
                        GSMGenericObject gsm_generic_obj_2 = new GSMGenericObject(ghOperatorMaximum.Params.Input[1] as GrasshopperPreview.Parameters.Param_GenericObject,
                            GHComponents.GetItemNrOfParam(ghOperatorMaximum.Params.Input, 1, Item),
                            null, Upward);

                        scriptString += "MAX (" + gsm_generic_obj_1.ToGSMScript(model) + ",\t" + gsm_generic_obj_2.ToGSMScript(model) + ")";
                        break;
                    }
                    index++;
                } // for
            }
            return scriptString;
        }

    }
    #endregion
    #region GH_OPERATOR_MULTIPLICATION
    /// <summary>
    /// Same steps as the minimum class, emitting a product of the first two inputs.
    /// </summary>
    public class GSMOperatorMultiplication : GHComponent
    {
        private MathOperator.Operator_Multiplication ghOperatorMultiplication;
        public GSMOperatorMultiplication(GrasshopperPreview.GH_Component component, int itm, bool upwd) : base(itm, upwd)
        {
            ghOperatorMultiplication = component as MathOperator.Operator_Multiplication;
        }

        ~GSMOperatorMultiplication()
        {

        }

        public string ToGSMScript(GSMModel model)
        {
            string scriptString = string.Empty;
            if (ghOperatorMultiplication.Params.Output[0].VolatileDataCount > 0)
            {
                int index = 0;
                foreach (GrasshopperPreview.Types.IGH_Goo gh_goo in ghOperatorMultiplication.Params.Output[0].VolatileData.AllData(true))
                {
                    if (index == Item)
                    {
                        // get the first object
                        GSMGenericObject gsm_generic_obj_1 = new GSMGenericObject(ghOperatorMultiplication.Params.Input[0] as GrasshopperPreview.Parameters.Param_GenericObject, // current of type generic
                            GHComponents.GetItemNrOfParam(ghOperatorMultiplication.Params.Input, 0, Item),
                            null, Upward);
                        GSMGenericObject gsm_generic_obj_2 = new GSMGenericObject(ghOperatorMultiplication.Params.Input[1] as GrasshopperPreview.Parameters.Param_GenericObject,
                            GHComponents.GetItemNrOfParam(ghOperatorMultiplication.Params.Input, 1, Item),
                            null, Upward);

                        // Each operand is wrapped in parentheses so its own expression keeps its
                        // grouping: operands a + b and c give (a + b)\t* (c), which is (a+b)*c
                        // rather than a+b*c.
                        scriptString += "(" + gsm_generic_obj_1.ToGSMScript(model) + ")\t* (" + gsm_generic_obj_2.ToGSMScript(model) + ")";
                        break;
                    }
                    index++;
                } // for
            }
            return scriptString;
        }

    }
    #endregion
    #region GH_OPERATOR_SUBTRACTION
    /// <summary>
    /// Same steps as the minimum class, emitting the first input minus the second.
    /// </summary>
    public class GSMOperatorSubtraction : GHComponent
    {
        private MathOperator.Operator_Subtraction ghOperatorSubtraction;
        public GSMOperatorSubtraction(GrasshopperPreview.GH_Component component, int itm, bool upwd) : base(itm, upwd)
        {
            ghOperatorSubtraction = component as MathOperator.Operator_Subtraction;
        }

        ~GSMOperatorSubtraction()
        {

        }

        public string ToGSMScript(GSMModel model)
        {
            string scriptString = string.Empty;
            if (ghOperatorSubtraction.Params.Output[0].VolatileDataCount > 0)
            {
                int index = 0;
                foreach (GrasshopperPreview.Types.IGH_Goo gh_goo in ghOperatorSubtraction.Params.Output[0].VolatileData.AllData(true))
                {
                    if (index == Item)
                    {
                        // get the first object
                        GSMGenericObject gsm_generic_obj_1 = new GSMGenericObject(ghOperatorSubtraction.Params.Input[0] as GrasshopperPreview.Parameters.Param_GenericObject, // current of type generic
                            GHComponents.GetItemNrOfParam(ghOperatorSubtraction.Params.Input, 0, Item),
                            null, Upward);
                        GSMGenericObject gsm_generic_obj_2 = new GSMGenericObject(ghOperatorSubtraction.Params.Input[1] as GrasshopperPreview.Parameters.Param_GenericObject,
                            GHComponents.GetItemNrOfParam(ghOperatorSubtraction.Params.Input, 1, Item),
                            null, Upward);

                        // Parentheses matter most here: operands x and y - z give (x)\t- (y - z),
                        // which is x - y + z rather than x - y - z.
                        scriptString += "(" + gsm_generic_obj_1.ToGSMScript(model) + ")\t- (" + gsm_generic_obj_2.ToGSMScript(model) + ")";
                        break;
                    }
                    index++;
                } // for
            }
            return scriptString;
        }

    }
    #endregion
    #region GH_OPERATOR_ADDITION
    /// <summary>
    /// Same steps as the minimum class for a Component_VariableAddition, and only its first two
    /// inputs are read.
    /// </summary>
    public class GSMOperatorAddition : GHComponent
    {
        private MathOperator.Component_VariableAddition ghOperatorAddition;
        public GSMOperatorAddition(GrasshopperPreview.GH_Component component, int itm, bool upwd) : base(itm, upwd)
        {
            ghOperatorAddition = component as MathOperator.Component_VariableAddition;
        }

        ~GSMOperatorAddition()
        {

        }

        public string ToGSMScript(GSMModel model)
        {
            string scriptString = string.Empty;
            if (ghOperatorAddition.Params.Output[0].VolatileDataCount > 0)
            {
                int index = 0;
                foreach (GrasshopperPreview.Types.IGH_Goo gh_goo in ghOperatorAddition.Params.Output[0].VolatileData.AllData(true))
                {
                    if (index == Item)
                    {
                        // get the first object
                        GSMGenericObject gsm_generic_obj_1 = new GSMGenericObject(ghOperatorAddition.Params.Input[0] as GrasshopperPreview.Parameters.Param_GenericObject, // current of type generic
                            GHComponents.GetItemNrOfParam(ghOperatorAddition.Params.Input, 0, Item),
                            null, Upward);
                        GSMGenericObject gsm_generic_obj_2 = new GSMGenericObject(ghOperatorAddition.Params.Input[1] as GrasshopperPreview.Parameters.Param_GenericObject,
                            GHComponents.GetItemNrOfParam(ghOperatorAddition.Params.Input, 1, Item),
                            null, Upward);

                        scriptString += "(" + gsm_generic_obj_1.ToGSMScript(model) + ")\t+ (" + gsm_generic_obj_2.ToGSMScript(model) + ")";
                        break;
                    }
                    index++;
                } // for
            }
            return scriptString;
        }

    }
    #endregion
    #region GH_OPERATOR_EQUAL_TO
    /// <summary>
    /// Turns an equality test of two numbers into GSM variables EQ&lt;Item&gt; and IQ&lt;Item&gt;.
    /// They are set to 1 and 0 when the values match and to 0 and 1 when they don't, and are
    /// written into the model's 3D script.
    /// </summary>
    public class GSMOperatorEqualTo : GHComponent
    {
        private MathOperator.Component_EqualTo ghOperatorEqualTo;
        string previousGroupName;
        public GSMOperatorEqualTo(GrasshopperPreview.GH_Component component, int itm, string pGroupName, bool upwd) : base(itm, upwd)
        {
            ghOperatorEqualTo = component as MathOperator.Component_EqualTo;
            previousGroupName = pGroupName;
        }

        ~GSMOperatorEqualTo()
        {

        }

        public string ToGSMScript(GSMModel model)
        {
            string scriptString = string.Empty;
            if (ghOperatorEqualTo.Params.Output[0].VolatileDataCount > 0)
            {
                // only one Number generated - all input have the same data
                if (ghOperatorEqualTo.Params.Output[0].VolatileDataCount == ghOperatorEqualTo.Params.Input[0].VolatileDataCount)
                {
                    // When the output and first input counts match, the block is written without
                    // locating Item in the output list. Both operands are GSMNumber with Upward
                    // true, so their values are traced back through wired sources.
                    GSMNumber gsm_number_1 = new GSMNumber(ghOperatorEqualTo.Params.Input[0] as GrasshopperPreview.Parameters.Param_Number, // current of type generic
                             GHComponents.GetItemNrOfParam(ghOperatorEqualTo.Params.Input, 0, Item),
                             true);
                    GSMNumber gsm_number_2 = new GSMNumber(ghOperatorEqualTo.Params.Input[1] as GrasshopperPreview.Parameters.Param_Number,
                             GHComponents.GetItemNrOfParam(ghOperatorEqualTo.Params.Input, 1, Item),
                             true);

                    // write true
                    model.Script3DPart += "EQ" + Item + " =\t1\n";
                    // write false
                    model.Script3DPart += "IQ" + Item + " =\t0\n";

                    // Suffixing every variable with Item keeps blocks for different items apart:
                    // for Item 2 the lines are FNr2 = ..., SNr2 = ..., then IF FNr2 =\tSNr2\tTHEN.
                    // Two calls with the same Item write the same names again.
                    model.Script3DPart += "FNr" + Item + " = " + gsm_number_1.ToGSMScript(model) + "\n";
                    model.Script3DPart += "SNr" + Item + " = " + gsm_number_2.ToGSMScript(model) + "\n";

                    // FNr and SNr have to be assigned before this IF reads them. The EQ and IQ
                    // defaults written above are overwritten in both branches.
                    model.Script3DPart += "IF FNr" + Item + " =\tSNr" + Item + "\tTHEN\n";
                    model.Script3DPart += "\tEQ" + Item + "\t= 1\n";
                    model.Script3DPart += "\tIQ" + Item + "\t= 0\n";
                    model.Script3DPart += "ELSE\n";
                    model.Script3DPart += "\tEQ" + Item + "\t= 0\n";
                    model.Script3DPart += "\tIQ" + Item + "\t= 1\n";
                    model.Script3DPart += "ENDIF\n";
                }
                // input has different data than the output --- should be all the same
                else
                {
                    // Otherwise the block is written only if Item falls within the non-null output
                    // items, and its text is the same as above.
                    int index = 0;
                    foreach (GrasshopperPreview.Types.IGH_Goo gh_goo in ghOperatorEqualTo.Params.Output[0].VolatileData.AllData(true))
                    {
                        if (index == Item)
                        {
                            // get the first object
                            GSMNumber gsm_number_1 = new GSMNumber(ghOperatorEqualTo.Params.Input[0] as GrasshopperPreview.Parameters.Param_Number, // current of type generic
                                GHComponents.GetItemNrOfParam(ghOperatorEqualTo.Params.Input, 0, Item),
                                true);
                            GSMNumber gsm_number_2 = new GSMNumber(ghOperatorEqualTo.Params.Input[1] as GrasshopperPreview.Parameters.Param_Number,
                                GHComponents.GetItemNrOfParam(ghOperatorEqualTo.Params.Input, 1, Item),
                                true);

                            // write true
                            scriptString += "EQ" + Item + " =\t1\n";
                            // write false
                            scriptString += "IQ" + Item + " =\t0\n";

                            scriptString += "FNr" + Item + " = " + gsm_number_1.ToGSMScript(model) + "\n";
                            scriptString += "SNr" + Item + " = " + gsm_number_2.ToGSMScript(model) + "\n";

                            scriptString += "IF FNr" + Item + " =\tSNr" + Item + "\tTHEN\n";
                            scriptString += "\tEQ" + Item + "\t= 1\n";
                            scriptString += "\tIQ" + Item + "\t= 0\n";
                            scriptString += "ELSE\n";
                            scriptString += "\tEQ" + Item + "\t= 0\n";
                            scriptString += "\tIQ" + Item + "\t= 1\n";
                            scriptString += "ENDIF\n";
                            // The text is appended to the model once and then cleared, so this
                            // path also returns an empty string, matching the first branch.
                            model.Script3DPart += scriptString;
                            scriptString = string.Empty;
                            break;
                        }
                        index++;
                    }
                }
            }
            // Every path returns an empty string.
            return scriptString;
        }
    }
    #endregion
}
