/*
 * Converts each output box of the wrapped component into a GSM group. For each item it traces the
 * plane input upstream, builds the X, Y and Z intervals from inputs 1 to 3, and moves to the lower
 * end of each interval with add. It then writes a BLOCK whose sizes are difference expressions,
 * closes and places the group, and passes output 0 downstream through GSMParamBox with the new
 * group name.
 */
using System;
using System.Linq;

namespace PelbeRen
{
    public class GSMIntervalBox
    {
        private Grasshopper.Kernel.GH_Component ghIntervalBox;

        public GSMIntervalBox(Grasshopper.Kernel.GH_Component component)
        {
            this.ghIntervalBox = component;
        }

        ~GSMIntervalBox() { }

        #region Functions
        public string ToGSMScript(GSMModel model)
        {
            string script = string.Empty;

            if (ghIntervalBox.Params.Output[0].VolatileDataCount > 0)
            {
                int item = 0;
                // Loops once per non-null output item; the goo itself is never read, only counted
                // through item.
                foreach (Grasshopper.Kernel.Types.IGH_Goo planeGoo in ghIntervalBox.Params.Output[0].VolatileData.AllData(true))
                {
                    try
                    {
                        string groupName = "Box" + item.ToString() + "_" + this.ghIntervalBox.InstanceGuid.ToString();
                        script += "GROUP \"" + groupName + "\"\n";
                        GSMPlane plane = new GSMPlane(this.ghIntervalBox.Params.Input[0] as Grasshopper.Kernel.Parameters.Param_Plane, GHComponents.GetItemNrOfParam(this.ghIntervalBox.Params.Input, 0, item), true);
                        script += plane.ToGSMScript(model);

                        GSMInterval intervalX = new GSMInterval(this.ghIntervalBox.Params.Input[1] as Grasshopper.Kernel.Parameters.Param_Interval, GHComponents.GetItemNrOfParam(this.ghIntervalBox.Params.Input, 1, item), true);
                        GSMInterval intervalY = new GSMInterval(this.ghIntervalBox.Params.Input[2] as Grasshopper.Kernel.Parameters.Param_Interval, GHComponents.GetItemNrOfParam(this.ghIntervalBox.Params.Input, 2, item), true);
                        GSMInterval intervalZ = new GSMInterval(this.ghIntervalBox.Params.Input[3] as Grasshopper.Kernel.Parameters.Param_Interval, GHComponents.GetItemNrOfParam(this.ghIntervalBox.Params.Input, 3, item), true);

                        // The text of both ends is taken before the Min and Max comparison below,
                        // which only decides which text goes where.
                        string minX = intervalX.MinToGSMScript(model);
                        string minY = intervalY.MinToGSMScript(model);
                        string minZ = intervalZ.MinToGSMScript(model);

                        string maxX = intervalX.MaxToGSMScript(model);
                        string maxY = intervalY.MaxToGSMScript(model);
                        string maxZ = intervalZ.MaxToGSMScript(model);

                        // Picks the lower end of each interval. For an interval from 5 to 2, Min 5
                        // is above Max 2, so maxX, the 2, is used.
                        string X = intervalX.Min <= intervalX.Max ? minX : maxX;
                        string Y = intervalY.Min <= intervalY.Max ? minY : maxY;
                        string Z = intervalZ.Min <= intervalZ.Max ? minZ : maxZ;

                        script += "\tadd " + X + ", " + Y + ", " + Z + "\n";

                        // The sizes are written as text expressions for the script to evaluate;
                        // for Min 5 and Max 2 this gives (5) - (2), a length of 3.
                        X = intervalX.Min <= intervalX.Max ? "(" + maxX + ") - (" + minX + ")" : "(" + minX + ") - (" + maxX + ")";
                        Y = intervalY.Min <= intervalY.Max ? "(" + maxY + ") - (" + minY + ")" : "(" + minY + ") - (" + maxY + ")";
                        Z = intervalZ.Min <= intervalZ.Max ? "(" + maxZ + ") - (" + minZ + ")" : "(" + minZ + ") - (" + maxZ + ")";

                        // BLOCK gets the length of each interval, measured from the corner
                        // written by add.
                        script += "\tBLOCK " + X + ", " + Y + ", " + Z + "\n";

                        script += "ENDGROUP\n";
                        // A leading ! turns the PLACEGROUP line into a GDL comment, so a hidden
                        // component's group is defined but not placed.
                        script += this.ghIntervalBox.Hidden ? "!" : "";
                        script += "PLACEGROUP \"" + groupName + "\"\n\n";

                        GSMParamBox paramBox = new GSMParamBox(this.ghIntervalBox.Params.Output[0] as Grasshopper.Kernel.Parameters.Param_Box, item, groupName, false);
                        script += paramBox.ToGSMScript(model);

                    }
                    catch (System.Exception)
                    {
                        // Any exception ends the loop and returns the text collected so far,
                        // including lines written for the failing item.
                        return script;
                    }
                    item++;
                }
            }

            return script;
        }

        #endregion
    }
}
