/*
 * Turns a Grasshopper number slider into a GSM parameter. The slider is registered in the model's
 * variable map. An Integer or RealNum entry is appended to the model's parameter text, and a
 * VALUES RANGE line to its script text. The generated variable name is returned. A slider already
 * in the map only returns its stored name.
 */
using Grasshopper;
using System.Globalization;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Types.Transforms;
using System;
using Grasshopper.GUI.Base;
using System.Security.Policy;

namespace PelbeRen
{
    public class GSMUtils
    {
        // Number Slider => Script Variable
        public static string GHNumberSliderToGSMString(GSMModel model, GH_NumberSlider ghNumberSlider)
        {
            string variableName = string.Empty;

            // Only the Float accuracy produces a RealNum parameter; every other accuracy type
            // produces an Integer parameter.
            GH_SliderAccuracy sliderAccuracy = ghNumberSlider.Slider.Type;
            decimal minimum = ghNumberSlider.Slider.Minimum;
            decimal maximum = ghNumberSlider.Slider.Maximum;
            float value = ghNumberSlider.Slider.ValueF;
            // The value is converted to the target units before it is written. The minimum and
            // maximum of the range are converted the same way when they are written.
            value = UnitConverter.ConvertFromGrassHopper2AC(value);

            // Names are numbered from the current size of the map: with two variables already
            // registered, this slider becomes Variable_3. The name is built before the lookup but
            // is used only when the slider is new.
            int varNr = model.Variables.Count + 1;
            string varName = "Variable_" + varNr.ToString();
            // Keyword = "Description" in the script part of the XML file.
            string slideName = ghNumberSlider.NickName;

            // The map is keyed by InstanceGuid, so each slider instance adds its parameter and
            // range text once. Later calls return the stored name and append nothing to the model.
            if (model.Variables.ContainsKey(ghNumberSlider.InstanceGuid))
            {
                if (model.Variables.TryGetValue(ghNumberSlider.InstanceGuid, out variableName))
                {
                    return variableName;
                }
            }
            else
            {
                model.Variables.Add(ghNumberSlider.InstanceGuid, varName);
            }

            // variableName is still empty at this point, so this sets it to varName.
            variableName += varName;
            string strOutputParamPart = string.Empty;

            // Generate GSM Param part
            if (sliderAccuracy != GH_SliderAccuracy.Float)
            {
                strOutputParamPart += "<Integer Name=\"" + varName + "\">\n";
            }
            else if (sliderAccuracy == GH_SliderAccuracy.Float)
            {
                strOutputParamPart += "<RealNum Name=\"" + varName + "\">\n";
            }

            strOutputParamPart += "\t<Description><![CDATA[\"" + slideName + "\"]]></Description>\n";
            strOutputParamPart += "\t<Flags>\n";
            strOutputParamPart += "\t\t<ParFlg_Child/>\n";
            strOutputParamPart += "\t</Flags>\n";
            if (sliderAccuracy != GH_SliderAccuracy.Float)
            {
                // The cast truncates toward zero after unit conversion: 3.9 becomes 3 and -1.5
                // becomes -1.
                strOutputParamPart += "\t<Value>" + (int)value + "</Value>\n";
            }
            else if (sliderAccuracy == GH_SliderAccuracy.Float)
            {
                // The invariant culture keeps a dot as the decimal separator whatever the
                // machine's locale, so 0.25 is never written as 0,25.
                strOutputParamPart += "\t<Value>" + value.ToString(CultureInfo.InvariantCulture) + "</Value>\n";
            }

            if (sliderAccuracy != GH_SliderAccuracy.Float)
            {
                strOutputParamPart += "</Integer>\n";
            }
            else if (sliderAccuracy == GH_SliderAccuracy.Float)
            {
                strOutputParamPart += "</RealNum>\n";
            }

            // The text is appended, not replaced, so parameter entries build up across all sliders
            // converted into the same model.
            model.ScriptParamPart += strOutputParamPart;

            // Generate GSM Script part
            model.ScriptParamScriptPart += "VALUES \"" + varName + "\" RANGE ["
                                           + UnitConverter.ConvertFromGrassHopper2AC((float)minimum).ToString(CultureInfo.InvariantCulture) + ", "
                                           + UnitConverter.ConvertFromGrassHopper2AC((float)maximum).ToString(CultureInfo.InvariantCulture) + "]\n";

            return variableName;
        }
    }
}
