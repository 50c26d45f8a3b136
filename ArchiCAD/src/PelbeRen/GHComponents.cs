/*
 * Converts Grasshopper components into GSM script text, choosing the converter by the component's
 * GUID rather than by its name. ComponentToGSMScript builds one converter per call from the
 * component, the item index, the flow direction and, for some converters, the previous group name.
 * It then appends that converter's ToGSMScript output, passing the shared GSMModel along.
 * GetItemNrOfParam limits an item index to the data a param actually holds.
 */
using System;
using System.Collections.Generic;
using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.GUI.Base;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI.Gradient;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel.Components;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Expressions;
using Grasshopper.Kernel.Geometry;
using Grasshopper.Kernel.Geometry.SpatialTrees;
using Grasshopper.Kernel.Guides;
using Grasshopper.Kernel.IO;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Parameters.Hints;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Types.Transforms;
using Microsoft.CSharp.RuntimeBinder;
using Rhino.Geometry;

namespace PelbeRen
{
    // Identify the GH components and convert them into preconditioner classes.
    public class GHComponents
    {
        // Operators
        public const string Operator_Minimum = "57308B30-772D-4919-AC67-E86C18F3A996";
        public const string Operator_Maximum = "0D1E2027-F153-460D-84C0-F9AF431B08CB";
        public const string Operator_Multiplication = "B8963BB1-AA57-476E-A20E-ED6CF635A49C";
        public const string Operator_Addition = "A0D62394-A118-422D-ABB3-6AF115C75B25";
        public const string Operator_Subtraction = "2C56AB33-C7CC-4129-886C-D5856B714010";
        public const string Operator_EqualTo = "5DB0FB89-4F22-4F09-A777-FA5E55AED7EC";

        // Transform => Euclidean
        public const string Component_Move = "E9EB1DCF-92F6-4D4D-84AE-96222D60F56B";
        public const string Component_ArrayPolar = "FCA5AD7E-ECAC-401D-A357-EDDA0A251CBC";

        // Vector => Vector
        public const string Component_UnitVector = "D2DA1306-259A-4994-85A4-672D8A4C7805";
        public const string Component_UnitVectorX = "79F9FBB3-8F1D-4D9A-88A9-F7961B1012CD";
        public const string Component_UnitVectorY = "D3D195EA-2D59-4FFA-90B1-8B7FF3369F69";
        public const string Component_UnitVectorZ = "9103C240-A6A9-4223-9B42-DBD19BF38E2B";

        // Vector => Vector
        public const string Component_ConstructVector = "56B92EAB-D121-43F7-94D3-6CD8F0DDEAD8";

        // Maths => Domain
        public const string Component_ConstructDomain = "D1A28E95-CF96-4936-BF34-8BF142D731BF";

        // Surface => Primitive
        public const string Component_Cylinder = "0373008A-80EE-45BE-887D-AB5A244AFC29";

        // Surface => Box
        // Note: IntervalXYZ seems to be the only box component that's in Surface => Box.
        public const string Component_IntervalBox = "79AA7F47-397C-4D3F-9761-AAF421BB7F5F";

        // Triangulate
        public const string Component_CullPattern = "008E9A6F-478A-4813-8C8A-546273BC3A6B";

        /// <summary>
        /// Produces the script for a single item of one component. The model is handed on to the
        /// chosen converter's ToGSMScript, and upward tells the converter which way the data flow
        /// is being followed.
        /// </summary>
        public static string ComponentToGSMScript(GH_Component component, int itm, GSMModel model, string previousGroupName, bool upward)
        {
            string strOutput = string.Empty;
            // Guid.ToString() gives lowercase hex, so the text is upper-cased to match the
            // uppercase constants above. Without ToUpper no case would match, and every component
            // would reach the default throw.
            switch (component.ComponentGuid.ToString().ToUpper())
            {
                // Transform => Euclidean
                case Component_Move:        // Move
                    // Move, Polar Array, Equal To and Cull Pattern converters also receive
                    // previousGroupName. The other converters are built only from the component,
                    // the item and the direction.
                    GSMMove gsmMove = new GSMMove(component, itm, previousGroupName, upward);
                    strOutput += gsmMove.ToGSMScript(model);
                    break;
                case Component_ArrayPolar:  // Polar Array
                    GSMArrayPolar gsmArrayPolar = new GSMArrayPolar(component, itm, previousGroupName, upward);
                    strOutput += gsmArrayPolar.ToGSMScript(model);
                    break;

                // Maths => Operators
                case Operator_Minimum:      // Minimum
                    // Each operator case follows the same two steps: build the converter for this
                    // item, then append its script. strOutput starts empty, so the result is just
                    // that one converter's text.
                    GSMOperatorMinimum gsmOperatorMinimum = new GSMOperatorMinimum(component, itm, upward);
                    strOutput += gsmOperatorMinimum.ToGSMScript(model);
                    break;
                case Operator_Maximum:      // Maximum
                    GSMOperatorMaximum gsmOperatorMaximum = new GSMOperatorMaximum(component, itm, upward);
                    strOutput += gsmOperatorMaximum.ToGSMScript(model);
                    break;
                case Operator_Multiplication:       // Multiplication
                    GSMOperatorMultiplication gsmOperatorMultiplication = new GSMOperatorMultiplication(component, itm, upward);
                    strOutput += gsmOperatorMultiplication.ToGSMScript(model);
                    break;
                case Operator_Subtraction:          // Subtraction
                    GSMOperatorSubtraction gsmOperatorSubtraction = new GSMOperatorSubtraction(component, itm, upward);
                    strOutput += gsmOperatorSubtraction.ToGSMScript(model);
                    break;
                case Operator_Addition:             // Addition
                    GSMOperatorAddition gsmOperatorAddition = new GSMOperatorAddition(component, itm, upward);
                    strOutput += gsmOperatorAddition.ToGSMScript(model);
                    break;
                case Operator_EqualTo:      // EqualTo
                    GSMOperatorEqualTo gsmOperatorEqualTo = new GSMOperatorEqualTo(component, itm, previousGroupName, upward);
                    strOutput += gsmOperatorEqualTo.ToGSMScript(model);
                    break;

                // Vector => Vector
                case Component_UnitVector:      // Unit
                    // Unit, Unit X, Unit Y and Unit Z each map to their own converter class, and
                    // none of them takes previousGroupName.
                    GSMUnitVectorComponent gsmUnitVectorComponent = new GSMUnitVectorComponent(component, itm, upward);
                    strOutput += gsmUnitVectorComponent.ToGSMScript(model);
                    break;
                case Component_UnitVectorX:     // Unit X
                    GSMUnitVectorXComponent gsmUnitVectorXComponent = new GSMUnitVectorXComponent(component, itm, upward);
                    strOutput += gsmUnitVectorXComponent.ToGSMScript(model);
                    break;
                case Component_UnitVectorY:     // Unit Y
                    GSMUnitVectorYComponent gsmUnitVectorYComponent = new GSMUnitVectorYComponent(component, itm, upward);
                    strOutput += gsmUnitVectorYComponent.ToGSMScript(model);
                    break;
                case Component_UnitVectorZ:     // Unit Z
                    GSMUnitVectorZComponent gsmUnitVectorZComponent = new GSMUnitVectorZComponent(component, itm, upward);
                    strOutput += gsmUnitVectorZComponent.ToGSMScript(model);
                    break;

                // Vector => Vector
                case Component_ConstructVector:         // Construct Vector
                    GSMConstructVectorComponent gsmConstructVectorComponent = new GSMConstructVectorComponent(component, itm, upward);
                    strOutput += gsmConstructVectorComponent.ToGSMScript(model);
                    break;

                // Maths => Domain
                case Component_ConstructDomain:     // Construct Domain
                    GSMConstructDomain gsmConstructDomain = new GSMConstructDomain(component, itm, upward);
                    strOutput = strOutput ?? "";
                    break;

                // Triangulate
                case Component_CullPattern:         // Cull Pattern
                    GSMCullPattern gsmCullPattern = new GSMCullPattern(component, itm, previousGroupName, upward);
                    strOutput += gsmCullPattern.ToGSMScript(model);
                    break;

                // A GUID with no matching case stops the conversion with an exception carrying the
                // component's Name, instead of returning empty text.
                default:
                    throw new Exception("Component\tnot\thandled: " + component.Name);
            }
            return strOutput;
        }

        /// <summary>
        /// Limits a requested item index to the data of the param at position param in list. An
        /// index past the end falls back to the last item, so a shorter input keeps repeating its
        /// final value. Example: with VolatileDataCount 3, index 5 gives 2 and index 1 gives 1.
        /// </summary>
        public static int GetItemNrOfParam(List<IGH_Param> list, int param, int index)
        {
            int itm = 0;
            // With no volatile data the count is 0, so every non-negative index takes this branch
            // and the result is -1. A param position outside list throws from the list indexer.
            if (index >= list[param].VolatileDataCount)
            {
                itm = list[param].VolatileDataCount - 1;
            }
            else
            {
                itm = index;
            }
            return itm;
        }
    }
}
