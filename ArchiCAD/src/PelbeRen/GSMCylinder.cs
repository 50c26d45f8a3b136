/*
 * Writes one GSM group for each output surface of the wrapped cylinder component. For each output
 * item it traces the plane input upstream for the placement, writes a cylind line from the height
 * and radius inputs, then closes and places the group. It then passes output 0 downstream through
 * GSMSurface under the new group name.
 */
using System;

namespace PelbeRen
{
    public class GSMCYlinder
    {
        private Grasshopper.Kernel.GH_Component ghCylinder;

        public GSMCYlinder(Grasshopper.Kernel.GH_Component component)
        {
            this.ghCylinder = component;
        }

        ~GSMCYlinder() { }

        #region Functions
        public string ToGSMScript(GSMModel model)
        {
            string script = string.Empty;

            if (ghCylinder.Params.Output[0].VolatileDataCount > 0)
            {
                int item = 0;
                foreach (Grasshopper.Kernel.Types.IGH_Goo planeGoo in ghCylinder.Params.Output[0].VolatileData.AllData(true))
                {
                    try
                    {
                        string groupName = "Cylinder" + item.ToString() + "_" + this.ghCylinder.InstanceGuid.ToString();
                        script += "GROUP \"" + groupName + "\"\n";
                        GSMPlane plane = new GSMPlane(this.ghCylinder.Params.Input[0] as Grasshopper.Kernel.Parameters.Param_Plane, GHComponents.GetItemNrOfParam(this.ghCylinder.Params.Input, 0, item), true);
                        script += plane.ToGSMScript(model);

                        GSMNumber radius = new GSMNumber(this.ghCylinder.Params.Input[1] as Grasshopper.Kernel.Parameters.Param_Number, GHComponents.GetItemNrOfParam(this.ghCylinder.Params.Input, 1, item), true);
                        GSMNumber height = new GSMNumber(this.ghCylinder.Params.Input[2] as Grasshopper.Kernel.Parameters.Param_Number, GHComponents.GetItemNrOfParam(this.ghCylinder.Params.Input, 2, item), true);

                        // GDL cylind takes the height before the radius, so the two inputs are
                        // written in that order rather than in input order.
                        script += "\tcylind\t" + height.ToGSMScript(model) + ",\t" + radius.ToGSMScript(model) + "\n";

                        script += "ENDGROUP\n";
                        // A leading ! turns the PLACEGROUP line into a GDL comment, so a hidden
                        // component's group is defined but not placed.
                        script += this.ghCylinder.Hidden ? "!" : "";
                        script += "PLACEGROUP \"" + groupName + "\"\n\n";

                        GSMSurface cylinder = new GSMSurface(this.ghCylinder.Params.Output[0] as Grasshopper.Kernel.Parameters.Param_Surface, item, groupName, false);
                        script += cylinder.ToGSMScript(model);

                    }
                    catch (System.Exception)
                    {
                        // On any exception the loop ends and the text built so far is returned,
                        // including lines already written for the failing item.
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
